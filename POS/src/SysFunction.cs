/*
 * Helper routines for the POS forms. They play a sound, check how many decimals a quantity has,
 * and number bills and items from counter rows in the local AutoNumber and AutoItemID tables. They
 * also build timestamps and paging SQL, round amounts by the SysVar settings, validate EAN-13
 * barcodes, and redeem member points through remote services. Other members keep an encoded usage
 * record in the Parameter table and write web-service log rows. Much of the behaviour is driven by
 * shared SysVar statics such as the user ID, rounding modes and bill-number prefix and length.
 * SetVerification must run before the other verification methods, because they all decode
 * SysVar.sVerification.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using System.Data;
using POS.Models;
using KSSecurity;
using System.Drawing.Imaging;
using System.Threading;

namespace POS
{
    public class SysFunction
    {
        /// <summary>
        /// Win32 PlaySound from winmm; hmod is passed as 0 because sounds are played from a file,
        /// not a module resource.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "PlaySound")]
        public static extern bool PlaySound(string pszSound, int hmod, int fdwSound);
        //播放声音
        public static void sound()
        {
            try
            {
                // 0x00020001 combines SND_FILENAME and SND_ASYNC, so "Ding.wav" is resolved as a
                // file path relative to the working directory and the call returns without waiting
                // for playback; a missing file or any exception is swallowed so a sale is never
                // interrupted.
                SysFunction.PlaySound("Ding.wav", 0, 0x00020001);
                System.Threading.Thread.Sleep(0);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only price type 0 is limited: with SysVar.iDcPointQtyUn = 2, a quantity of 1.125 has 3
        /// decimals and fails, while 1.12 passes; any other price type always passes.
        /// </summary>
        public static bool VerifyQtyScale(double mQty, int FPriceType)
        {
            int i = GetNumberOfDecimalPlaces(mQty);
            if (FPriceType == 0 && i > SysVar.iDcPointQtyUn)
                return false;
            return true;

        }

        /// <summary>
        /// Counts significant decimal places from the double's string form, ignoring trailing
        /// zeros, and also handles exponent notation. For example, 0.125 gives 3, 1E-05 gives 5,
        /// 1.5E-05 gives 6, and a whole number such as 3 gives 0.
        /// </summary>
        public static int GetNumberOfDecimalPlaces(double decimalV)
        {
            int i = 0;
            string st = decimalV.ToString();// "数量:0.1000001";
            string[] sArr;
            int j;
            string sv;
            //判断0.00000001 ，科学技术法,
            sArr = st.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            // Fixed-point form with a fractional part, e.g. "0.125" splits into "0" and "125".
            if ((sArr.Length == 2 && sArr[1].Length > 0) && (!sArr[1].ToUpper().Contains("E")))
            {
                // Walks back from the last digit past trailing zeros; if every digit is '0', j
                // ends at -1 and the count is 0.
                j = sArr[1].Length - 1;
                while (sArr[1][j] == '0' && j-- > 0) ;
                i = j + 1;
            }
            else
            {
                // Exponent form such as "1.5E-05": the text after '-' is the negative exponent, so
                // i starts at 5; a number with no '-' (e.g. "3" or "2E+20") leaves i at 0.
                sArr = decimalV.ToString().Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                if (sArr.Length == 2 && sArr[1].Length > 0)
                {
                    i = int.Parse(sArr[1]);
                }
                // Drops the last character of the mantissa ("1.5E" becomes "1.5", "3" becomes ""),
                // so only digits before the exponent are inspected.
                sv = sArr[0].Substring(0, sArr[0].Length - 1);
                sArr = sv.Split('.');
                if (sArr.Length == 2 && sArr[1].Length > 0)
                {
                    j = sArr[1].Length - 1;
                    while (sArr[1][j] == '0' && j-- > 0) ;
                    // Each mantissa decimal pushes the value one more place right: 1.5E-05 is 5 +
                    // 1 = 6 places (0.000015).
                    i = i + j + 1;
                }
            }
            return i;
        }

        /// <summary>
        /// Produces a daily bill number: yyyyMMdd, then the last two digits of SysVar.iUserID, then
        /// FLastID cut to FLengh digits. For example, user 7 with counter 12 and width 4 gives the
        /// date followed by "07" and "0012". Every failure path returns an 18-character
        /// yyyyMMddHHmmssffff timestamp instead.
        /// </summary>
        public string GetBillNo(string hbillName, string htbname, string hfieldname)
        {
            //计算流水号:yyyyMMdd+FUserID+序号(递增)
            string sBillNo = "";
            DateTime dt = System.DateTime.Now;
            try
            {
                string sql = string.Format("update AutoNumber set FLastID = FLastID+1 where FName = '{0}'", EscapeSql(hbillName));
                // The increment and the SELECT run as one batch, so the row read back already
                // carries the incremented FLastID.
                sql = string.Format("update AutoNumber set FLastID = FLastID+1 where FName = '{0}';Select * from AutoNumber where FName = '{0}'", EscapeSql(hbillName));
                DataTable dbdata = DataHelperLocal.GetDataTable(sql);
                string sql2 = string.Format("Select * from AutoNumber where FName = '{0}'", EscapeSql(hbillName));
                if (dbdata.Rows.Count == 0)
                {
                    // A missing counter is created at 1 with width 4. Its fixed FDate is not
                    // today, so the date check below immediately resets it to 1 with today's date.
                    sql = "Insert into AutoNumber(FName,FLastID,FDate,FDataType,FBeginStr,FEndStr,FLengh)values('{0}',1,'2017-11-21','YMDX','','',4)";
                    sql = string.Format(sql, EscapeSql(hbillName));
                    DataHelperLocal.ExecuteSQL(sql);
                    dbdata = DataHelperLocal.GetDataTable(sql2);                    
                }
                // If the row still cannot be read after inserting, the timestamp form is used
                // instead.
                if (dbdata.Rows.Count == 0)
                {
                    sBillNo = dt.ToString("yyyyMMddHHmmssffff");
                    return sBillNo;
                }
                DataRow dr0 = dbdata.Rows[0];
                DateTime dFDate = CommFunc.ConvertDBNullToDateTime(dr0["FDate"]);
                // The counter restarts at 1 on the first bill of each new day, judged by comparing
                // the stored FDate with today.
                if (dFDate.ToString("yyyyMMdd") != dt.ToString("yyyyMMdd"))
                {//是否是前一天，或更早,
                    try
                    {
                        sql = string.Format("Update AutoNumber set FLastID = 1,FDate ='{0}' where FName = '{1}'", dt.ToString("yyyy-MM-dd"), EscapeSql(hbillName));
                        DataHelperLocal.ExecuteSQL(sql);
                        // The in-memory row is updated as well, so the number built below uses 1
                        // rather than the stale value.
                        dr0.BeginEdit();
                        dr0["FLastID"] = 1;
                        dr0["FDate"] = dt.ToString("yyyy-MM-dd");
                        dr0.EndEdit();
                    }
                    catch
                    {
                        sBillNo = dt.ToString("yyyyMMddHHmmssffff");
                        return sBillNo;
                    }
                }
                string sTime = dt.ToString("yyyyMMdd");
                string sUserID = "000000" + CommFunc.ConvertDBNullToString(SysVar.iUserID);
                // Keeps only the last two digits: user 123 becomes "23", user 5 becomes "05".
                sUserID = sUserID.Substring(sUserID.Length - 2);
                string sLastID = "000000" + CommFunc.ConvertDBNullToString(dr0["FLastID"]);
                // Keeps the low FLengh digits, so 12345 with width 4 gives "2345". A width larger
                // than the padded string makes Substring throw, which lands in the outer catch and
                // yields the timestamp.
                sLastID = sLastID.Substring(sLastID.Length - CommFunc.ConvertDBNullToInt32(dr0["FLengh"]));
                sBillNo = sTime + sUserID + sLastID;
                return sBillNo;
            }
            catch
            {
                sBillNo = dt.ToString("yyyyMMddHHmmssffff");
                return sBillNo;
            }
        }

        /// <summary>
        /// Prefix-based bill number built from SysVar.mFPosBillNoLeft, SysVar.mFPosBillNoLen and
        /// SysVar.mFPosBillNoType. The counter is advanced in the table first and then re-read, so
        /// the returned number reflects the stored value. Type 3 embeds the date and restarts
        /// daily; other types count on without a date.
        /// </summary>
        public string GetBillNoEx(string hbillName)
        {

            string sBillNo = ""; ;
            DateTime dt = System.DateTime.Now;
            try
            {
                //判断表中名称是否存在,不存在则建立:
                string sql2 = string.Format("Select * from AutoNumber where FName = '{0}'", EscapeSql(hbillName));
                DataTable dbdata = DataHelperLocal.GetDataTable(sql2);
                // The SELECT text is kept because sql2 is reused for the INSERT and UPDATE
                // statements.
                string sqlDt = sql2;
                if (dbdata.Rows.Count == 0)
                {
                    // A new counter starts at 0 dated now, so the increment below makes the first
                    // number 1.
                    sql2 = "Insert into AutoNumber(FName,FLastID,FDate,FDataType,FBeginStr,FEndStr,FLengh)values('{0}',0,'{1}','YMDX','','',{2})";
                    sql2 = String.Format(sql2, EscapeSql(hbillName), dt, SysVar.mFPosBillNoLen);
                    DataHelperLocal.ExecuteSQL(sql2);
                    dbdata = DataHelperLocal.GetDataTable(sqlDt);
                }
                if (dbdata.Rows.Count == 0)
                {
                    sBillNo = dt.ToString("yyyyMMddHHmmssffff");
                    return sBillNo;
                }
                DataRow dr0 = dbdata.Rows[0];

                DateTime dFDate = CommFunc.ConvertDBNullToDateTime(dr0["FDate"]);
                try
                {
                    // A daily reset only happens for type 3; on the reset path FDate is rewritten,
                    // whereas the plain increment leaves FDate untouched.
                    if (dFDate.ToString("yyyyMMdd") != dt.ToString("yyyyMMdd") &&
                        SysVar.mFPosBillNoType == 3)
                    {
                        sql2 = string.Format("Update AutoNumber set FLastID = 1,FDate ='{0}' where FName = '{1}'", dt.ToString("yyyy-MM-dd"), EscapeSql(hbillName));
                    }
                    else
                    {
                        sql2 = string.Format("Update AutoNumber set FLastID = FLastID + 1 where FName = '{0}'",
                                    EscapeSql(hbillName));
                    }
                    DataHelperLocal.ExecuteSQL(sql2);
                }
                catch
                {
                    sBillNo = dt.ToString("yyyyMMddHHmmssffff");
                    return sBillNo;
                }
                // Re-reads the counter after the update; an empty table makes Rows[0] throw into
                // the outer catch.
                DataTable dt1 = DataHelperLocal.GetDataTable(sqlDt);
                DataRow dr1 = dt1.Rows[0];
                // Pads the counter so prefix and counter together fill mFPosBillNoLen. For
                // example, prefix "P" with length 6 pads 42 to "00042". Longer counters are not
                // cut, and a prefix longer than the length gives a negative width, which throws
                // into the outer catch.
                string sLastID = CommFunc.ConvertDBNullToString(dr1["FLastID"]).PadLeft(
                    SysVar.mFPosBillNoLen - SysVar.mFPosBillNoLeft.Trim().Length, '0');
                string sTime = dt.ToString("yyyyMMdd");
                if (SysVar.mFPosBillNoType == 3)
                {
                    // Type 3 gives prefix + yyyyMMdd + counter (e.g. "P" + date + "00042"); other
                    // types give "P00042".
                    sBillNo = SysVar.mFPosBillNoLeft.Trim() + sTime.Trim() + sLastID.Trim();
                }
                else
                {
                    sBillNo = SysVar.mFPosBillNoLeft.Trim()  + sLastID.Trim();
                }
                return sBillNo;

            }
            catch
            {
                sBillNo = dt.ToString("yyyyMMddHHmmssffff");
                return sBillNo;
            }
        }

        /// <summary>
        /// Widens goods buttons to fill the row. The number of buttons that fit is floor(width /
        /// minWidth), at least 1, and each button reserves minWidth + 5. With 500 and 90, five fit,
        /// 500 - 95·5 = 25 is left, and each button gets 90 + 5 = 95. With 180 and 90, the spare
        /// width is negative, so 90 is kept.
        /// </summary>
        public static int GetGoodsBtnWidth(int pcGoodsWidth, int minWidth)
        {
            int rowWidth = minWidth;
            int minMargin = minWidth + 5;
            int itemCount = SysFunction.ConvertToInt(Math.Floor(Convert.ToDecimal(pcGoodsWidth) / Convert.ToDecimal(minWidth)));
            if (itemCount == 0) itemCount = 1;
            if (itemCount > 1)
            {
                int addWidth = pcGoodsWidth - minMargin * itemCount;
                int addPerWidth = SysFunction.ConvertToInt(Math.Floor(Convert.ToDecimal(addWidth) / Convert.ToDecimal(itemCount)));
                if (addPerWidth > 0) rowWidth = minWidth + addPerWidth;
            }
            return rowWidth;
        }
        //得到Timestamp
        public static string GetTimeStamp2000()
        {
            // Convert.ToInt64 rounds the elapsed seconds to the nearest whole number (ties to
            // even) rather than truncating.
            TimeSpan ts = DateTime.UtcNow - new DateTime(2000, 1, 1, 0, 0, 0, 0);
            string st = Convert.ToInt64(ts.TotalSeconds).ToString();
            return st;
        }

        //得到Timestamp数字
        public static long GetTimeStampInt2000()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(2000, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalSeconds);
        }

        //得到Timestamp
        public static string GetTimeStamp()
        {
            // Unix time in seconds, returned as a decimal string.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            string st = Convert.ToInt64(ts.TotalSeconds).ToString();
            return st;
        }

        //得到Timestamp数字
        public static long GetTimeStampMS()
        {
            // Unix time in milliseconds.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalMilliseconds);
        }

        //银商客户端交易唯一码   内部单号+Timestamp
        public static string GetMobilePayClientSn(string sBillNo)
        {
            // When bill number plus timestamp exceeds 32 characters, only the last 32 are kept, so
            // characters are dropped from the front of the bill number and the timestamp survives
            // whole.
            string clientSn = sBillNo + GetTimeStamp();
            if (clientSn.Length > 32)
            {
                clientSn = clientSn.Substring(clientSn.Length - 32);
            }
            return clientSn;
        }


        public static string GetPageSQL(string sPrimary, string sFieldList, string sql)
        {
            string s = "Declare @RowCount int \r\n" +
                    "Declare @StartRecord int\r\n" +
                    "Declare @EndRecord int \r\n" +
                    "if (@PageSize = 0) Set @PageSize = 2\r\n" +
                    "set @StartRecord = @PageIndex*@PageSize\r\n" +
                    " set @EndRecord = @StartRecord + @PageSize\r\n" +
                    "Select @RowCount=Count({0}) {2}\r\n" +
                    "select *,@RowCount as FRowCount from (select row_number() over (order by {0}) as FRowId,\r\n" +
                    "{1} {2}) as t where FRowId between @StartRecord and @EndRecord";
            string sSql = string.Format(s, sPrimary, sFieldList, sql);
            return sSql;
        }
        /// <summary>
        /// null and DBNull both become "", so database values can be concatenated without checks.
        /// </summary>
        public static string ConvertToString(object obj)
        {
            if (obj == null)
            {
                return "";
            }
            else if (obj == DBNull.Value)
            {
                return "";
            }
            return Convert.ToString(obj);
        }

        /// <summary>
        /// null and DBNull become 0; other values are passed on to CommFunc.ConvertDBNullToDecimal.
        /// </summary>
        public static decimal ConvertToDecimal(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            else if (obj == DBNull.Value)
            {
                return 0;
            }
            return CommFunc.ConvertDBNullToDecimal(obj);
        }

        /// <summary>
        /// null and DBNull become 0; Convert.ToInt32 rounds fractional numbers to the nearest even
        /// integer and throws on non-numeric text.
        /// </summary>
        public static int ConvertToInt(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            else if (obj == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, e.g. O'Neil becomes
        /// O''Neil; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the next item ID for a table, kept in step with the table's real maximum. The
        /// AutoItemID counter is incremented first, or created at 1 if missing, and then compared
        /// with MAX(hfieldname). If the table already holds an ID greater than or equal to the
        /// counter, the counter jumps to max + 1 and that value is returned. Any exception yields
        /// 0.
        /// </summary>
        public int GetMaxID(string htbname, string hfieldname)
        {
            //计算流水号:
            int MaxID = 0;
            try
            {
                //先累计,后查询:
                string sql = string.Format("Update AutoItemID set FLastID = FLastID+1 where FName = '{0}'", EscapeSql(htbname));
                DataHelperLocal.ExecuteSQL(sql);

                string sql2 = string.Format("Select * from AutoItemID where FName = '{0}'", EscapeSql(htbname));
                DataTable dbdata = DataHelperLocal.GetDataTable(sql2);
                if (dbdata.Rows.Count == 0)
                {
                    sql = string.Format("Insert into AutoItemID(FName,FLastID)values('{0}',1)", EscapeSql(htbname));
                    DataHelperLocal.ExecuteSQL(sql);
                    dbdata = DataHelperLocal.GetDataTable(sql2);
                }
                //取最大数:
                sql = string.Format("SELECT Max({1}) as FLastID FROM {0}", htbname, hfieldname);
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (dt.Rows.Count > 0 && dbdata.Rows.Count > 0)
                {
                    int iMax = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["FLastID"]);
                    int iAuto = CommFunc.ConvertDBNullToInt32(dbdata.Rows[0]["FLastID"]);
                    // Example: counter 8 with table max 10 stores and returns 11; counter 12 with
                    // max 10 skips this branch and returns 12.
                    if (iMax >= iAuto)
                    {
                        sql = string.Format("Update AutoItemID set FLastID = {1}+1 where FName = '{0}'", EscapeSql(htbname), iMax);
                        DataHelperLocal.ExecuteSQL(sql);
                        return iMax + 1;
                    }
                }
                if (dbdata.Rows.Count > 0)
                {
                    DataRow dr0 = dbdata.Rows[0];
                    MaxID = CommFunc.ConvertDBNullToBtInt(dr0["FLastID"]);
                }
            }
            catch
            {
            }
            return MaxID;
        }
        //得到总部细类ID:
        public static int GetHeaQClassID(int mClassID)
        {
            // Returns 0 when the class has no mapping row.
            string sql = string.Format("SELECT FHeaQ_InterID FROM Pr_PosClass WHERE (KInterID = {0})", mClassID);
            DataTable dbdata = DataHelperLocal.GetDataTable(sql);
            if (dbdata.Rows.Count > 0)
            {
                return CommFunc.ConvertDBNullToInt32(dbdata.Rows[0]["FHeaQ_InterID"]);
            }
            return 0;
        }
        public static string GetDateDayName()
        {
            // Days 1–9 get a trailing comma ("5,"), while two-digit days are bare ("15").
            int day = System.DateTime.Now.Day;
            string sDayName = day.ToString();
            if (day < 10)
                sDayName = day.ToString() + ",";
            return sDayName;
        }
        public static string GetWeekFieldName()
        {
            // DayOfWeek.ToString yields the English enum name regardless of culture, so the cases
            // always match; the FMonday initial value is only a fallback.
            string sDay = System.DateTime.Now.DayOfWeek.ToString();
            string sw = "FMonday";
            switch (sDay)
            {
                case "Monday":
                    sw = "FMonday";
                    break;
                case "Tuesday":
                    sw = "FTuesday";
                    break;
                case "Wednesday":
                    sw = "FWednesday";
                    break;
                case "Thursday":
                    sw = "FThursday";
                    break;
                case "Friday":
                    sw = "FFriday";
                    break;
                case "Saturday":
                    sw = "FSaturday";
                    break;
                case "Sunday":
                    sw = "FSunday";
                    break;
            }
            return sw;
        }
        /// <summary>
        /// Shows frmOther modally and returns its txtKey as an integer when confirmed, or 0 when
        /// cancelled. Non-numeric text makes Convert.ToInt32 throw to the caller.
        /// </summary>
        public int SetOtherID(Form frmMain)
        {
            int iKeyID = 0;
            frmOther frmc = new frmOther();
            frmc.Owner = frmMain;
            if (frmc.ShowDialog() == DialogResult.OK)
            {
                iKeyID = Convert.ToInt32(frmc.txtKey.Text);
            }
            frmc.Dispose();
            return iKeyID;
        }
        //取新订单数量:
        public string GetNewBillCount()
        {
            // COUNT always returns exactly one row, so Rows[0] is safe even when there are no
            // orders.
            string str = "SELECT Count(KInterID) as FNewBill FROM y_Mall_Master where FSendFlag = 0";
            DataTable dtCount = DataHelperLocal.GetDataTable(str);
            if (CommFunc.ConvertDBNullToInt32(dtCount.Rows[0]["FNewBill"]) > 0)
            {
                str = "新订单数("+ CommFunc.ConvertDBNullToInt32(dtCount.Rows[0]["FNewBill"]).ToString() +")";
                return str;
            }
            // An empty string means there are no unsent orders, so callers can show the text
            // directly.
            return "";
        }


        /// <summary>
        /// Adjusts a total by SysVar.iCustShowSpec. Cases 0–2 floor to 2 decimals, 1 decimal or
        /// whole units. Cases 3–5 round half away from zero to 1, 0 or 2 decimals. For example,
        /// 12.36 becomes 12.3 under case 1 and 12.4 under case 3. Flooring moves negatives down, so
        /// -12.36 under case 1 gives -12.4. Any other setting returns the amount unchanged.
        /// </summary>
        public decimal GetRealAmount(decimal hAmount)
        {
            decimal realAmount = 0;
            switch (SysVar.iCustShowSpec)
            {
                case 0:
                    realAmount = Math.Floor(hAmount * 100) / 100;
                    return realAmount;
                case 1:
                    //角
                    realAmount = Math.Floor(hAmount * 10) / 10;
                    return realAmount;
                case 2:
                    //元
                    realAmount = Math.Floor(hAmount);
                    return realAmount;
                case 3:
                    realAmount = ChinaRound(hAmount, 1);
                    return realAmount;
                case 4:
                    realAmount = ChinaRound(hAmount, 0);
                    return realAmount;
                case 5:
                    realAmount = ChinaRound(hAmount, 2);
                    return realAmount;
                default:
                    return hAmount;
            }
        }
        /// <summary>
        /// Same idea for row amounts, keyed by SysVar.iPrDecimal. Case 0 rounds to 3 decimals.
        /// Cases 1–3 floor to 2, 1 or 0 decimals. Cases 4–6 round half away from zero to 2, 1 or 0
        /// decimals. Any other value returns the amount unchanged.
        /// </summary>
        public decimal GetRealAmountRow(decimal hAmount)
        {
            decimal realAmount = 0;
            switch (SysVar.iPrDecimal)
            {
                case 0:
                    return ChinaRound(hAmount, 3);
                case 1:
                    //分
                    realAmount = Math.Floor(hAmount * 100) / 100;
                    return realAmount;
                case 2:
                    //角
                    realAmount = Math.Floor(hAmount * 10) / 10;
                    return realAmount;
                case 3:
                    //元
                    realAmount = Math.Floor(hAmount);
                    return realAmount;
                case 4:
                    realAmount = ChinaRound(hAmount, 2);
                    return realAmount;
                case 5:
                    realAmount = ChinaRound(hAmount, 1);
                    return realAmount;
                case 6:
                    realAmount = ChinaRound(hAmount, 0);
                    return realAmount;
                default:
                    return hAmount;
            }
        }

        /// <summary>
        /// Rounds half away from zero, so 2.345 to 2 decimals gives 2.35 and 2.5 to 0 gives 3.
        /// Negative values are rounded as doubles and converted back, while non-negative values
        /// stay in decimal arithmetic.
        /// </summary>
        public decimal ChinaRound(decimal value, int decimals)
        {
            double dvalue = Convert.ToDouble(value);
            if (value < 0)
            {
                decimal newAmount = CommFunc.ConvertDBNullToDecimal(Math.Round(dvalue, decimals, MidpointRounding.AwayFromZero));
                return newAmount;
            }
            else
            {
                return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Toggles a button caption and reports the state. If the text equals Text0, it switches to
        /// Text1 and returns Int0; otherwise it switches to Text0 and returns Int1. For example,
        /// ("Start", 1, "Stop", 0) on a button showing "Start" shows "Stop" and returns 1. Matching
        /// is on the exact runtime type name, so any other type, including subclasses, returns -1.
        /// </summary>
        public static int ShowTextReInt(object control, string Text0, int Int0, string Text1, int Int1)
        {
            string sFlag = control.GetType().Name;
            switch (sFlag)
            {
                case "ToolStripButton":
                    if ((control as ToolStripButton).Text == Text0)
                    {
                        (control as ToolStripButton).Text = Text1;
                        return Int0;
                    }
                    else
                    {
                        (control as ToolStripButton).Text = Text0;
                        return Int1;
                    }
                case "Button":
                    if ((control as Button).Text == Text0)
                    {
                        (control as Button).Text = Text1;
                        return Int0;
                    }
                    else
                    {
                        (control as Button).Text = Text0;
                        return Int1;
                    }
            }
            return -1;
        }


        /// <summary>
        /// EAN-13 check-digit test: digits at odd indexes 1–11 are weighted 3 and even indexes 0–10
        /// are weighted 1. The check digit is 10 minus (sum mod 10), or 0 when the remainder is 0.
        /// For "4006381333931": 3·23 + 20 = 89, remainder 9, check digit 1, which matches the last
        /// digit. A null argument throws before the try; any conversion error returns false.
        /// </summary>
        public static bool GetCodeBarVerify(string sCodeBar)
        {
            if (sCodeBar.Length != 13) return false;

            try
            {

                int jishu = CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(11, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(9, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(7, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(5, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(3, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(1, 1));
                jishu = jishu * 3;

                int oushu = CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(10, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(8, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(6, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(4, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(2, 1)) +
                            CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(0, 1));

                //相加:
                int HeQty = jishu + oushu;

                //取余数:
                int iYuShu = HeQty % 10;

                int iPJ = 0;    //验证码不能超过9
                // A remainder of 0 needs check digit 0; otherwise 10 - remainder keeps the digit
                // within 1–9.
                if (iYuShu > 0) //小于10的余数
                {
                    iPJ = 10 - iYuShu;
                }

                int iYZM = CommFunc.ConvertDBNullToInt32(sCodeBar.Substring(12, 1));
                if (iYZM == iPJ)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Copies the raw UTF-16 code units, two bytes per char in memory order, with no text
        /// encoding. GetString reverses it, so GetString(GetBytes(s)) == s.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            byte[] bytes = new byte[str.Length * sizeof(char)];            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
        public static string GetString(byte[] bytes)
        {
            // An odd-length array makes BlockCopy throw, because the byte count exceeds the char
            // buffer.
            char[] chars = new char[bytes.Length / sizeof(char)];            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }


        #region 使用支付易会员机(无卡)

        //会员充值专用
        public int SetMemberInt_Amt(int hMemberID, decimal hContAmount, decimal hIntegral, decimal dBillAmount, string hBillNumber)
        {
                     
            // Pays with member points through the remote services. The bill number and entry ID
            // come from the service, a recharge record with the points negated is submitted, and
            // the returned balances are saved locally. The method returns iEntryID on success, or
            // 0 after showing a message on any failure.
            DataTable dtBillNo = SysWcfSevice.GetBillOrderNo();//获取会员充值的流水号  
            if (dtBillNo == null || dtBillNo.Rows.Count == 0)
            {
                MessageBox.Show("会员积分失败，可能是远程服务器无法连接!");
                return 0;
            }
            DataRow dr = dtBillNo.Rows[0];
            string sBillNo = CommFunc.ConvertDBNullToString(dr["FBillNo"]);
            int iEntryID = CommFunc.ConvertDBNullToInt32(dr["FEntryID"]);
            //充值方式0:现金;1:微信，2:支付宝，9:会员抵现
            MemberRechargeModel hModel = new MemberRechargeModel(hMemberID
                , iEntryID       //iEntryID
                , -2
                , 0
                , -hIntegral       //FPoint
                , 0       //FQty
                , 0      //FCwAmount
                , 0       //FPreferential
                , 0        //FableInterID
                , 0        //FPersonID
                , SysVar.iClassID               //FClassID
                , 0        //FUserID
                , "前台会员积分抵现"       //FRemark
                , 0       //FStatus
                , 0       //FPaystatus
                , 0       //FSyncStatus
                , ""      //FClientSN
                , 0       //佣金创客
                );
            string msg = "";
            DataTable dt = SysWcfSeviceMember.SetMemberRecharge(hModel, ref msg, sBillNo);
            if (dt == null)
            {
                MessageBox.Show("会员积分无返回值，积分失败！", "提示：");
                return 0;
            }
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("会员积分无返回值，积分失败！", "提示：");
                return 0;
            }
            DataRow dr0 = dt.Rows[0];
            string sMessage = CommFunc.ConvertDBNullToString(dr0["FMessage"]);       //cwa为成功或失败提示

            int FItemID = CommFunc.ConvertDBNullToInt32(dr0["FItemID"]);   //充值单据KInterID > 0为成功，余为订单号
            //充值失败:
            if (FItemID != hMemberID || FItemID < 0)
            {
                MessageBox.Show(sMessage, "提示：");
                return 0;
            }
            decimal FAmount = CommFunc.ConvertDBNullToDecimal(dr0["FAmount"]);             //充值账户余额
            decimal FQty = CommFunc.ConvertDBNullToDecimal(dr0["FQty"]);             //冲值账户余额
            decimal FPoint = CommFunc.ConvertDBNullToDecimal(dr0["FPoint"]);             //充值积分
            //保存充值信息到本地
            SysMemberService service = new SysMemberService();
            // Only after the remote update succeeds are the returned amount, quantity and point
            // balances written to the local member record.
            service.SavePosBase_MemberAmount(FItemID, FAmount, FQty, FPoint);
            return iEntryID;
        }

        #endregion

        //验证参数
        //电脑名称，验证码
        public static void SetVerification()
        {
            // Loads the stored usage record: the byte blob is turned back into text, decoded with
            // Encry, and wrapped in braces to parse as a JSON object. If the machine name and
            // database creation time match the stored mHostname and mCrdate, the record is kept in
            // SysVar.sVerification. Otherwise a fresh record is written with today as
            // Start/First/Last and Times 1.
            string strSql = "select mFVerification from Parameter";
            Object objImage = DataHelperLocal.GetValue(strSql);
            string mFVerification = GetString((byte[])objImage);
            LitJson.JsonData jsonVer = LitJson.JsonMapper.ToObject("{"+Encry.Decode(mFVerification) + "}");
            //电脑名称
            strSql = "SELECT SERVERPROPERTY('MachineName')";
            objImage = DataHelperLocal.GetValue(strSql);
            string MachineName = Convert.ToString(objImage);
            //数据库创建时间
            strSql = "SELECT crdate FROM master.sysdatabases WHERE (name = 'DaltaDexPOS')";
            objImage = DataHelperLocal.GetValue(strSql);
            string sCrdate = Convert.ToString(objImage);
            if (MachineName == jsonVer["mHostname"].ToString() && sCrdate == jsonVer["mCrdate"].ToString())
            {
                //验证通过
                SysVar.sVerification = mFVerification;
            }
            else
            {
                string sDate= DateTime.Now.ToString("yyyy-MM-dd");
                // The record is stored without outer braces; every reader adds "{" and "}" before
                // parsing.
                mFVerification = string.Format("'mHostname':'{0}','mCrdate':'{1}','Start':'{2}','First':'{3}','Last':'{4}','Times':1", MachineName, sCrdate, sDate, sDate, sDate);
                mFVerification = Encry.Encode(mFVerification);
                strSql = "update Parameter set mFVerification=@image";
                Model.SqlParameterList pars = new Model.SqlParameterList();
                pars.Add(new SQLiteParameter("@image"), GetBytes(mFVerification));
                DataHelperLocal.ExecuteSQL(strSql, pars.Get_List());
                SysVar.sVerification = mFVerification;
            }
        }
        //读取验证参数
        public static string getVerification(string Key)
        {
            // Returns the named field, or "" when the key is missing; errors from decoding happen
            // before the try and are not caught.
            string str = Encry.Decode(SysVar.sVerification);
            LitJson.JsonData jsonVer = LitJson.JsonMapper.ToObject("{" + str + "}");
            try
            {
                return jsonVer[Key].ToString();
            }
            catch
            {
                return "";
            }
        }
        //验证使用次数
        public static int getVerificationTimes()
        {
            // A missing Times comes back as "", which Convert.ToInt32 rejects with a
            // FormatException.
            return  Convert.ToInt32(getVerification("Times"));
        }
            
        /// <summary>
        /// Saves first so today's use is counted. The check fails once Times exceeds 30: Times 30
        /// with Last on an earlier day is saved as 31 and returns false.
        /// </summary>
        public static bool checkVerificationTimes()
        {
            saveVerificationTimes();
            if(getVerificationTimes()>30)
            {
                return false;
            }
            return true;
        }
        //记录使用次数
        public static void saveVerificationTimes()
        {
            // Times grows by at most one per calendar day, only when Last is not today. The record
            // is re-encoded and written back on every call, even when nothing changed.
            string str = Encry.Decode(SysVar.sVerification);
            LitJson.JsonData jsonVer = LitJson.JsonMapper.ToObject("{" + str + "}");
            if (jsonVer["Last"].ToString() != DateTime.Now.ToString("yyyy-MM-dd"))
            {
                jsonVer["Times"] = Convert.ToInt32(jsonVer["Times"].ToString()) + 1;
                // Last only moves forward: if the stored Last is later than today, Times still
                // increments but Last keeps its later value.
                if (Convert.ToDateTime(jsonVer["Last"].ToString()) <= Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd")))
                {
                    jsonVer["Last"]= DateTime.Now.ToString("yyyy-MM-dd");
                }
            }
            string strT = LitJson.JsonMapper.ToJson(jsonVer);
            // Strips the outer braces from ToJson's output to keep the braceless stored form that
            // SetVerification writes.
            str = Encry.Encode( strT.Substring(1, strT.Length - 2));
            string strSql = "update Parameter set mFVerification=@image";
            Model.SqlParameterList pars = new Model.SqlParameterList();
            pars.Add(new SQLiteParameter("@image"), GetBytes(str));
            DataHelperLocal.ExecuteSQL(strSql, pars.Get_List());
            SysVar.sVerification = str;
        }

        /// <summary>
        /// 自动退出程序调用  
        /// </summary>
        public static void AutoOffWorkFlag()
        {
        }


        //写日志
        public static int WriteWxPayLog(string FSendStr, int iDataType, int hKInterID = 0, bool bResult = false)
        {
            // Two-phase log. A call with iDataType 0 inserts a pending row (type 1009, no result,
            // flag 0) and returns its new MEntryID, which is max + 1 or 1 for an empty table. A
            // call with any other type writes FSendStr as the result and bResult as flag 1 or 0
            // onto row hKInterID, and returns that ID.
            if (FSendStr == null) FSendStr = "";
            string sql = "";
            int newID = 0;
            Model.SqlParameterList pars = new Model.SqlParameterList();
            if (iDataType == 0)
            {
                sql = "select ifnull(Max(MEntryID),0) + 1 from t_WebServiceLog";
                newID = Convert.ToInt32(DataHelperLocal.GetValue(sql));

                sql = string.Format(@"INSERT INTO t_WebServiceLog	
                    (MEntryID,MInterID, FUserID, FDateTime, FDataType, FItemType, FSendStr, FResultStr,FResultFlag)
                VALUES  ({0} ,{0} ,{1}, datetime('now','localtime') ,1009 ,1009 ,@FSendStr ,null,0)",
                   newID, SysVar.iUserID);
                pars.Add(new SQLiteParameter("@FSendStr"), FSendStr);
            }
            else
            {
                newID = hKInterID;
                int iResult = 0;
                if (bResult) iResult = 1;

                sql = string.Format(@"Update t_WebServiceLog Set FResultStr =@FResultStr ,FResultFlag = {1} 
                        where MEntryID ={0}", hKInterID, iResult);
                // NUL characters are removed from the result text before it is stored.
                pars.Add(new SQLiteParameter("@FResultStr"), FSendStr.Replace("\0",""));
            }
            DataHelperLocal.ExecuteSQL(sql, pars.Get_List());
            return newID;
        }


        //写日志
        public static int WriteWxPayLogEx(string FSendStr, string result, int sResultFlag)
        {
            // Writes a finished log row (type 1088, MInterID 0) holding both request and result in
            // one insert on its own connection and transaction. The new ID is read before the
            // transaction opens. Errors are rolled back and swallowed, and 0 is returned in every
            // case.
            if (FSendStr == null) FSendStr = "";
            string sql = "";

            sql = "select ifnull(Max(MEntryID),0) + 1 from t_WebServiceLog";
            long newID = Convert.ToInt32(DataHelperLocal.GetValue(sql));

            SQLiteConnection conn = new SQLiteConnection(SysVar.sLocalCon);
            conn.Open();
            SQLiteTransaction tra = conn.BeginTransaction();

            try
            {
                sql = @"INSERT INTO t_WebServiceLog
                (MEntryID,MInterID, FUserID, FDateTime, FDataType, FItemType, FSendStr, FResultStr,FResultFlag)
            VALUES(@MEntryID ,0,@FUserID ,datetime('now','localtime') ,1088 ,1088 ,@FSendStr ,@FResultStr,@FResultFlag)";


                int iRet = 0;

                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.Transaction = tra;
                cmd.CommandText = sql;

                cmd.Parameters.Add("@MEntryID", DbType.Int64).Value = newID;
                cmd.Parameters.Add("@FUserID", DbType.Int64).Value = SysVar.iUserID;
                cmd.Parameters.Add("@FSendStr", DbType.String).Value = FSendStr;
                cmd.Parameters.Add("@FResultStr", DbType.String).Value = result;
                cmd.Parameters.Add("@FResultFlag", DbType.Int32).Value = sResultFlag;

                cmd.CommandTimeout = 0; //无限执行
                iRet = cmd.ExecuteNonQuery();
                tra.Commit();
            }
            catch (Exception)
            {
                tra.Rollback();
            }
            finally
            {
                conn.Close();
                conn = null;
            }
            return 0;
        }

        //条码输入
        public static string GetInpurCharKey(Form hForm, string sCaption, string msg, bool IsPassword)
        {
            // Shows frmInputCharKey modally with the given caption and prompt, masking input with
            // '*' when IsPassword is set. Returns the typed text on OK, or "" otherwise, and the
            // form is disposed on both paths.
            frmInputCharKey frmc = new frmInputCharKey();
            frmc.Owner = hForm;

            frmc.Text = sCaption;
            if(IsPassword) frmc.txtSendKey.PasswordChar = '*';
            frmc.lbFlag.Text = msg;
            if (frmc.ShowDialog() != DialogResult.OK)
            {
                frmc.Dispose();
                return "";
            }
            string sOutStr = frmc.txtSendKey.Text;
            frmc.Dispose();
            return sOutStr;
        }


        /// <summary>
        /// Prefixes the message with a local "yyyy-MM-dd HH:mm:ss_" timestamp and passes it to
        /// SysClass.HandlerErr; any exception is swallowed, so logging never breaks the caller.
        /// </summary>
        public static void A_AddLog(string text)
        {
            try
            {
                string rs = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Trim() + "_" + text;
                SysClass.HandlerErr(rs);
            }
            catch
            {

            }
        }



    }

}
