/*
 * Keeps the local SQLite store of the point-of-sale client in step with a remote web service and
 * builds return bills locally. Every method that writes opens its own connection from
 * SysVar.sLocalCon, runs its statements inside one transaction and closes the connection in a
 * finally block. Upload goes out as a zipped DataSet, and the zipped reply is written back to mark
 * rows as sent. Downloads take server rows and write them into local tables: parameters, report
 * files and price-adjustment details. Shared settings such as stock, user, class, corp, service
 * URL and timeout all come from the static SysVar values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.IO;
using POS.QualarexShopWebService;

namespace POS
{
    /// <summary>
    /// Has no instance state; instance methods and static methods both read only SysVar and their
    /// arguments.
    /// </summary>
    class SysDataService
    {
        //设置数据上下传时间,作业单类型(适用于在线数据及POS中断网后导入离线数据)
        public static bool SetDataExchange(DataTable dt2, DataTable dt0, int hDataType)
        {
            // Result is true only when the update reaches at least one row; every exception leaves
            // it false.
            Boolean BRet = false;
            SQLiteConnection sqlConn = new SQLiteConnection(SysVar.sLocalCon);
            sqlConn.Open();
            SQLiteTransaction tran = sqlConn.BeginTransaction();

            try
            {
                // Only updates an existing row keyed by FItemID = hDataType; if no such row
                // exists, nothing is inserted and the method returns false.
                String strSql = "Update t_DataExchange Set FLastID = @FLastID,FLastTime = @FLastTime,FDownTime = @FDownTime Where FItemID = @FItemID";

                int row = 0;
                Boolean blnOK = true;
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqlConn; cmd.Transaction = tran;
                cmd.CommandText = strSql;

                cmd.Parameters.Add("@FItemID", DbType.Int64).Value = hDataType;
                // Reads the first row of dt0 and of dt2, so both tables need at least one row; an
                // empty table throws here, and the catch rolls back and returns false.
                cmd.Parameters.Add("@FLastID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dt0.Rows[0]["FLastID"]);
                cmd.Parameters.Add("@FLastTime", DbType.Int64).Value = CommFunc.ConvertToBigInt(dt2.Rows[0]["FLastTime"]);
                // FDownTime is the local clock at the moment of the update, not a value sent by
                // the caller.
                cmd.Parameters.Add("@FDownTime", DbType.DateTime).Value = DateTime.Now;

                cmd.CommandTimeout = 0; row = cmd.ExecuteNonQuery();
                if (row <= 0) blnOK = false;
                tran.Commit();

                if (blnOK) BRet = true;
            }
            catch (Exception e)
            {
                // Rollback on any failure, including a missing column in dt0 or dt2; BRet stays
                // false.
                tran.Rollback();
            }
            finally
            {
                sqlConn.Close(); sqlConn = null;
            }

            return BRet;
        }

        //退货单处理,状态为负
        public static Int64 ReturnPosBill(Int64 KInterID)
        {
            // KInterID is an Int64, so the formatted SQL can only hold a number.
            string strWhere = string.Format("select * from Pr_PosK where KInterID={0}", KInterID);
            DataTable dataTable = DataHelperLocal.GetDataTable(strWhere);
            // A return value of 0 means no return bill was created; the catch below also returns
            // 0.
            if (dataTable.Rows.Count == 0)
                return 0;
            // The new bill number is the original with "RT" in front, e.g. "A1001" becomes
            // "RTA1001".
            dataTable.Rows[0]["PBillNo"] = "RT" + CommFunc.ConvertDBNullToString(dataTable.Rows[0]["PBillNo"]);
            // Header quantity is negated: 5 becomes -5, and -2 would become 2.
            dataTable.Rows[0]["FQty"] = 0 - CommFunc.ConvertDBNullToDecimal(dataTable.Rows[0]["FQty"]);

            strWhere = string.Format("select * from Pr_PosMx where mInterID={0}", KInterID);
            DataTable MxDataTable = DataHelperLocal.GetDataTable(strWhere);
            foreach (DataRow mxRow in MxDataTable.Rows)
            {
                // Lines are changed only in the in-memory table; the original bill's rows in the
                // database are not updated.
                mxRow["mFDataType"] = -1;
                mxRow["mFQty"] = 0 - CommFunc.ConvertDBNullToDecimal(mxRow["mFQty"]);
            }

            SysFunction sysFun = new SysFunction();
            // The value from GetMaxID becomes the KInterID of the new header and the MInterID of
            // all its lines and its payment row. It is read before the transaction opens.
            Int32 ret = sysFun.GetMaxID("Pr_PosK", "KInterID"); //获取POS销售单主表最大InterID

            SQLiteConnection sqlConn = new SQLiteConnection(SysVar.sLocalCon);
            sqlConn.Open();
            SQLiteTransaction tran = sqlConn.BeginTransaction();

            try
            {
                #region 插入销售单明细表
                // Line prices and amounts are bound to 0, so the return bill carries goods and
                // negated quantities but no money values.
                strWhere = @"Insert into Pr_PosMx(MInterID, mEntryNO, mFItemID, mF_Przdm, mFUnitID, mFQty, mFPrice, 
                        mFDiscount, mFDisAmount, mFActualPrice, mFAmount, mFActualAmount, 
                        mFReduceAmount, mFCostPrice, mFDiscount2, mFUnitXS, mFUpload, mFDis_Count, 
                        Mx_UpBz, mFPOSType, mFDataType, mlb_ID, minpfj, mFEmItemID) 
                        values(@MInterID, @mEntryNO, @mFItemID, @mF_Przdm, 0, @mFQty, @mFPrice, 
                        1, 0, @mFActualPrice, @mFAmount, @mFActualAmount, 0, 0, 0, @mFUnitXS, 0, 1, 0, 
                        1, -1, @mlb_ID, 0, 0)";

                Int32 row = 0;
                foreach (DataRow mxRow in MxDataTable.Rows)
                {
                    // Incremented before use, so entry numbers restart at 1 for the return bill
                    // whatever they were on the original.
                    row++;
                    SQLiteCommand cmdMx = new SQLiteCommand();
                    cmdMx.Connection = sqlConn; cmdMx.Transaction = tran;
                    cmdMx.CommandText = strWhere;

                    cmdMx.Parameters.Add("@MInterID", DbType.Int64).Value = ret;
                    cmdMx.Parameters.Add("@mEntryNO", DbType.Int64).Value = row;
                    cmdMx.Parameters.Add("@mFItemID", DbType.Int64).Value = CommFunc.ConvertToBigInt(mxRow["mFItemID"]);
                    cmdMx.Parameters.Add("@mF_Przdm", DbType.Int64).Value = CommFunc.ConvertToBigInt(mxRow["mF_Przdm"]);
                    // This is the negated quantity set in the loop above, e.g. an original line of
                    // 3 is written as -3.
                    cmdMx.Parameters.Add("@mFQty", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(mxRow["mFQty"]);
                    cmdMx.Parameters.Add("@mFPrice", DbType.Decimal).Value = 0;
                    cmdMx.Parameters.Add("@mFActualPrice", DbType.Decimal).Value = 0;
                    cmdMx.Parameters.Add("@mFAmount", DbType.Decimal).Value = 0;
                    cmdMx.Parameters.Add("@mFActualAmount", DbType.Decimal).Value = 0;
                    cmdMx.Parameters.Add("@mFUnitXS", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(mxRow["mFUnitXS"]);
                    cmdMx.Parameters.Add("@mlb_ID", DbType.Int64).Value = CommFunc.ConvertToBigInt(mxRow["mlb_ID"]);

                    cmdMx.CommandTimeout = 0; cmdMx.ExecuteNonQuery();
                }
                #endregion

                #region 插入销售单主表

                // PPayAmount reuses @PRealAmount, so it is also 0. The literal 1 for K_UpBz and 0
                // for FSourceInterID are written as they stand for every return bill.
                strWhere = @"Insert into Pr_PosK(KInterID, PBillNo, PAmount, PRealAmount, PDiscount, PDisAmount, 
                        PReduceAmount, PPayAmount, PChangeAmount, PPOSDate, PPOSTime, PStID, mczyID, mywyID, mposID, mVIP_ID, 
                        mClassID, mClassInfoID, mPayTypeID,POSreck_Year, POSreck_Month, POSreckon_bz, DayReckon_bz, VIP_Integral, 
                        FHeaQ_InterID, FSourceInterID,K_UpBz,FQty,FCorpID,FTimeStamp) values(@KInterID, @PBillNo, @PAmount, @PRealAmount, 1, 0, 
                        0, @PRealAmount, 0, @PPOSDate, @PPOSTime, @PStID, @mczyID, 0, 0, @mVIP_ID, 
                        @mClassID, 0, 0,@POSreck_Year, @POSreck_Month, 0, 0, 0, 1, 0, 1,@FQty,@FCorpID,@FTimeStamp)";

                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqlConn; cmd.Transaction = tran;
                cmd.CommandText = strWhere;

                cmd.Parameters.Add("@KInterID", DbType.Int64).Value = ret;
                // Takes the "RT"-prefixed number set earlier on the in-memory row.
                cmd.Parameters.Add("@PBillNo", DbType.String).Value = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["PBillNo"]);
                cmd.Parameters.Add("@PAmount", DbType.Decimal).Value = 0;
                cmd.Parameters.Add("@PRealAmount", DbType.Decimal).Value = 0;
                // The date is passed as today's date with no time part, while the
                // time is passed as a full DateTime.
                cmd.Parameters.Add("@PPOSDate", DbType.DateTime).Value = DateTime.Now.Date;
                cmd.Parameters.Add("@PPOSTime", DbType.DateTime).Value = DateTime.Now;
                // Stock, user, class and corp come from the current session settings, not from the
                // original bill; only the VIP and the quantity are copied from it.
                cmd.Parameters.Add("@PStID", DbType.Int64).Value = SysVar.iStockID;
                cmd.Parameters.Add("@mczyID", DbType.Int64).Value = SysVar.iUserID;
                cmd.Parameters.Add("@mVIP_ID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt64(dataTable.Rows[0]["mVIP_ID"]);
                cmd.Parameters.Add("@mClassID", DbType.Int64).Value = SysVar.iClassID;
                // Reckoning year and month are taken from the current date, so a bill returned in
                // a later month is booked to that month.
                cmd.Parameters.Add("@POSreck_Year", DbType.Int64).Value = DateTime.Now.Year;
                cmd.Parameters.Add("@POSreck_Month", DbType.Int64).Value = DateTime.Now.Month;
                // Negated header quantity from the step above.
                cmd.Parameters.Add("@FQty", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dataTable.Rows[0]["FQty"]);
                cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                cmd.Parameters.Add("@FTimeStamp", DbType.Int64).Value = SysFunction.GetTimeStamp2000();

                cmd.CommandTimeout = 0; cmd.ExecuteNonQuery();

                #endregion

                #region 插入销售单收银方式

                //获取现金支付方式
                String sPayName = "select mpayid from PayTypeInfo where mpayindex = 2";
                // Looks up the pay type whose mpayindex is 2; if no row matches, Rows[0] throws
                // and the method returns 0.
                DataTable dataPayTable = DataHelperLocal.GetDataTable(sPayName);
                Int64 iInterID = CommFunc.ConvertDBNullToInt64(dataPayTable.Rows[0]["mpayid"]);

                strWhere = @"Insert into Pr_PosPay(MInterID, POS_PayID, POS_PayJe, FPayAmount, FPayIndex) 
                        values(@MInterID, @POS_PayID, @POS_PayJe, @FPayAmount, @FPayIndex)";
                SQLiteCommand cmdPay = new SQLiteCommand();
                cmdPay.Connection = sqlConn; cmdPay.Transaction = tran;
                cmdPay.CommandText = strWhere;

                // One payment row is written, tied to the new bill with zero amounts and FPayIndex
                // 2, matching the pay type found above.
                cmdPay.Parameters.Add("@MInterID", DbType.Int64).Value = ret;
                cmdPay.Parameters.Add("@POS_PayID", DbType.Int64).Value = iInterID;
                cmdPay.Parameters.Add("@POS_PayJe", DbType.Decimal).Value = 0; //除了现金支付，其他支付方式用不到
                cmdPay.Parameters.Add("@FPayAmount", DbType.Decimal).Value = 0;//除了现金支付，其他支付方式用不到
                cmdPay.Parameters.Add("@FPayIndex", DbType.Int64).Value = 2;
                cmdPay.CommandTimeout = 0; cmdPay.ExecuteNonQuery();

                #endregion

                // Commit happens only after the lines, the header and the payment have all been
                // inserted.
                tran.Commit();
            }
            catch (Exception e)
            {
                // Any failure gives 0, the same value as a missing source bill, so callers cannot
                // tell the two cases apart.
                return 0;
            }
            finally
            {
                sqlConn.Close(); sqlConn = null;
            }

            // The new bill's KInterID, the same ID used for its lines and payment.
            return ret;
        }
        #region WCF 数据报表服务器模式使用
        public static Boolean A_UpPosClass()
        {
            try
            {
                // Only class rows with K_UpBz = 0 are sent. Columns are renamed to the names the
                // service expects, such as ClassBillNo to FBillNo.
                String Sql = @"SELECT KInterID, ClassBillNo AS FBillNo, CLczyID AS FUserID, FStockID, BeginTime AS FBeginTime, 
                    ClassDate AS FClassDate, FBoxBeginAmount AS FBoxBeginAmt,FCorpID FROM Pr_PosClass where (K_UpBz = 0)";

                //执行上传DataSet数据包
                DataSet posdsDown = DataHelperLocal.GetDataSet(Sql);
                // With nothing pending, the method reports success without calling the service.
                if (posdsDown.Tables[0].Rows.Count == 0) return true;

                // A new service proxy is built on each call and pointed at the URL and timeout
                // from SysVar.
                POS.QualarexShopWebService.POSWebServiceEx localHost = new POS.QualarexShopWebService.POSWebServiceEx();
                localHost.Url = SysVar.webServiceUrl;
                localHost.Timeout = SysVar.mTimeout;

                // The DataSet is zipped to a byte buffer and sent with SysVar.sSystemSign; the
                // reply comes back as a zipped buffer and is unpacked into a DataSet.
                Byte[] arrUp = localHost.SetPOSClassData(UnZipClass.ConvertDataSetToZipBuffer(posdsDown), SysVar.sSystemSign);
                DataSet ds2 = UnZipClass.ConvertZipBufferToDataSet(arrUp);
                // Each reply row pairs the server's KInterID with the local ID in FSubs_InterID.
                DataTable dt2 = ds2.Tables[0];

                //返回数据集,Usys_SetPosKClass
                SQLiteConnection sqlConn = new SQLiteConnection(SysVar.sLocalCon);
                sqlConn.Open();
                SQLiteTransaction tran = sqlConn.BeginTransaction();
                try
                {
                    // Setting K_UpBz to 1 keeps the row out of the next upload query; the server
                    // ID is kept in FHeaQ_InterID.
                    String strSql = "Update Pr_PosClass Set K_UpBz = 1,FHeaQ_InterID = @FHeaQ_InterID where KInterID = @KInterID";
                    String sKLSql = "";

                    Int32 row = 0;
                    Boolean blnOK = true;
                    // One Hashtable is reused for every row; Clear is needed because Hashtable.Add
                    // throws on a key that is already present.
                    Hashtable h = new System.Collections.Hashtable();
                    foreach (DataRow dr in dt2.Rows)
                    {
                        h.Clear();
                        h.Add("FHeaQ_InterID", CommFunc.ConvertDBNullToInt32(dr["KInterID"]));
                        h.Add("KInterID", CommFunc.ConvertDBNullToInt32(dr["FSubs_InterID"]));

                        // The command gets no parameters, so it runs exactly the text returned
                        // here from strSql and the table h.
                        sKLSql = DataHelperLocal.GetSelectParaSQL(strSql, h);

                        SQLiteCommand cmd = new SQLiteCommand();
                        cmd.Connection = sqlConn; cmd.Transaction = tran;
                        cmd.CommandText = sKLSql; cmd.CommandTimeout = 0;
                        row = cmd.ExecuteNonQuery();
                        // A reply row that matches no local class makes the result false, but the
                        // updates that did succeed are still committed.
                        if (row <= 0) blnOK = false;
                    }
                    tran.Commit();

                    return blnOK;
                }
                catch
                {
                    tran.Rollback(); return false;
                }
                finally
                {
                    sqlConn.Close(); sqlConn = null;
                }
            }
            catch (Exception e)
            {
                // Catches failures outside the local update, such as the service call, the zip
                // conversion or a reply with no table.
                return false;
            }
        }

        #region POS初始化参数下载
        public bool A_DownPosParameter(int mCorpID, int sUserID,ref string msg)
        {
            try
            {
                // Asks the server for the parameter row of this corp and user; the IDs are ints,
                // so the formatted SQL holds only numbers.
                var strSql = string.Format( "SELECT * FROM t_PosParameter where FCorpID = {0} and FUserID = {1}",mCorpID,sUserID);
                DataTable dt_host = SysWcfSevice.GetPosDataTableBySql(strSql);
                // With no server row, the local settings are left as they are and the call counts
                // as a success.
                if (dt_host == null || dt_host.Rows.Count == 0)
                {
                    return true;
                }

                //下载数据库配置
                this.A_DowsSystemPara(dt_host, "t_SystemPara");
                this.A_DowsSystemPara(dt_host, "Parameter");

                //下载报表文件
                this.A_DownPosReport(mCorpID);
                return true;
            }
            catch (Exception e)
            {
                // Only exceptions thrown here reach msg; the helpers catch their own errors.
                msg =  e.Message;
            }
            return false;
        }

        //下载POS配置数据到本地(t_systemPara)
        public bool A_DowsSystemPara(DataTable dt_host, String sTableName)
        {
            // Only the first host row is used; dt_host must have at least one row, which
            // A_DownPosParameter checks.
            DataRow rHost = dt_host.Rows[0];
            String strSql = String.Format("select * from {0}", sTableName);
            // The local table is read only for its column list, which decides which host columns
            // get copied.
            DataTable dt_loac = DataHelperLocal.GetDataTable(strSql);

            SQLiteConnection sqlConn = new SQLiteConnection(SysVar.sLocalCon);
            sqlConn.Open();
            SQLiteTransaction tran = sqlConn.BeginTransaction();

            try
            {
                strSql = "Update t_SystemPara Set FPosBillNoType = @FPosBillNoType,FPosBillNoLeft = @FPosBillNoLeft,FPosBillNoLen = @FPosBillNoLen,FAI_Type = @FAI_Type,FSpeechGoods = @FSpeechGoods,FGoodsBtnType = @FGoodsBtnType,FGoodsImgType = @FGoodsImgType,FAIGoodsListType = @FAIGoodsListType,FGetScaleQtyType = @FGetScaleQtyType,FClearBillType = @FClearBillType,FMallBillTipFlag = @FMallBillTipFlag,FMallBillPrinFlag=@FMallBillPrinFlag,FWeightConvert=@FWeightConvert,FPriceHint=@FPriceHint,FCouponCount=@FCouponCount,FSpeechPayInfo = @FSpeechPayInfo,FSpeechRate =@FSpeechRate,FMallShopType=@FMallShopType,FLableTmplID=@FLableTmplID,FLablePrinter=@FLablePrinter,FAiPassphrase=@FAiPassphrase";

                // The statement has no WHERE clause, so every row in the local table gets the host
                // values. Example: local columns A, B and C with host columns A and C give "Update
                // t Set A=@A,C=@C".
                strSql = string.Format("Update {0} Set ",sTableName);
                int row = 0;
                int ColCount = 0;
                String sParaName = "";
                String sPamName = "";
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = sqlConn; cmd.Transaction = tran;

                foreach (DataColumn dc in dt_loac.Columns)
                {
                    // Local columns that the host row lacks are skipped, so they keep their
                    // current values.
                    if (!dt_host.Columns.Contains(dc.ColumnName)) continue;

                    // A comma goes before every column after the first one written.
                    if (ColCount > 0) strSql +=",";

                    sParaName = CommFunc.ConvertDBNullToString(dc.ColumnName);
                    sPamName = String.Format("@{0}", sParaName);
                    strSql += String.Format("{0}={1}", sParaName, sPamName);

                    // Every value is bound as DbType.String, whatever type the column has.
                    cmd.Parameters.Add(sPamName, DbType.String).Value = rHost[dc.ColumnName];
                    ColCount++;
                }

                cmd.CommandText = strSql;
                cmd.CommandTimeout = 0; row = cmd.ExecuteNonQuery();

                tran.Commit();
            }
            catch (Exception e)
            {
                // On failure the changes are rolled back and the error is shown in a message box;
                // the method returns true in every path.
                tran.Rollback();
                MessageBox.Show(e.Message);
            }
            finally
            {
                sqlConn.Close(); sqlConn = null;
            }
            return true;
        }

        /// <summary>
        /// 下载路径：System.Windows.Forms.Application.StartupPath + "\\Report\\" + sFileName;
        /// </summary>
        /// <param name="mCorpID"></param>
        /// <returns></returns>
        public bool A_DownPosReport(int mCorpID)
        {
            try
            {
                // Lists every report on the server, not only those of mCorpID.
                String Sql = "SELECT FRpItemID,FReportFile FROM t_ReportInfo_Pos";
                DataTable dt_host = SysWcfSevice.GetPosDataTableBySql(Sql);

                String sFileName = "";
                //循环下载所有报表
                foreach (DataRow dr in dt_host.Rows)
                {
                    // Each file is fetched on its own; a failed file returns false, but the loop
                    // keeps going.
                    sFileName = CommFunc.ConvertDBNullToString(dr["FReportFile"]);
                    A_DownPosReportFile(sFileName);
                }
            }
            catch { }
            return true;
        }

        public bool A_DownPosReportFile(String sFileName)
        {
            String strLocalFile = Application.StartupPath + "\\Report\\" + sFileName;
            // The server path is built from the corp ID in SysVar, e.g. corp 3 and "a.grf" give
            // "Common\grf\3\a.grf".
            String sGrfPath = String.Format(@"Common\grf\{0}\", SysVar.iCorpID.ToString()) + sFileName;

            String strLocalPath = "";
            String strLocalCorpFile = "";
            strLocalPath = Application.StartupPath + "\\Report\\";
            strLocalCorpFile = strLocalPath + sFileName;
            try
            {
                // Both paths are made absolute, and the file must stay under the Report folder. A
                // name such as "..\x.grf" resolves outside it and is refused with false before any
                // download.
                String strFullReportPath = Path.GetFullPath(strLocalPath);
                strLocalCorpFile = Path.GetFullPath(strLocalCorpFile);
                if (!strLocalCorpFile.StartsWith(strFullReportPath, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                POS.QualarexShopWebService.POSWebServiceEx localHost = new POS.QualarexShopWebService.POSWebServiceEx();
                localHost.Url = SysVar.webServiceUrl;
                localHost.Timeout = SysVar.mTimeout;
                Byte[] f = localHost.GetReportFile(sGrfPath);
                // An empty or missing reply writes nothing and returns false, so an existing local
                // copy is kept.
                if (f == null || f.Length == 0)
                {
                    return false;
                }
                if (!Directory.Exists(strLocalPath))
                {
                    Directory.CreateDirectory(strLocalPath);
                }
                FileInfo fileInfo = new FileInfo(strLocalPath);
                if (fileInfo.IsReadOnly)
                {
                    fileInfo.IsReadOnly = false;
                }

                MemoryStream mm = new MemoryStream(f);
                // FileMode.Create replaces an existing file of the same name.
                FileStream fs = new FileStream(strLocalCorpFile, FileMode.Create);
                mm.WriteTo(fs);
                fs.Flush();
                mm.Flush();
                mm.Close();
                fs.Close();

                fs = null;
                mm = null;

                return true;
            }
            catch (Exception e)
            {
                // Any I/O or service error gives false; a file opened before the error may be left
                // on disk.
                return false;
            }
        } 
        #endregion

        #endregion

        public bool SetPosBase_AdjPrice(DataTable dt1)
        {
            Boolean BRet = false;
            // An empty table counts as success without opening a connection.
            if (dt1.Rows.Count == 0) return true;

            SQLiteConnection sqlConn = new SQLiteConnection(SysVar.sLocalCon);
            sqlConn.Open();
            SQLiteTransaction tran = sqlConn.BeginTransaction();

            try
            {
                // Insert Or Replace swaps out an existing row whose primary or unique key matches,
                // so downloading the same detail again overwrites it instead of failing.
                String strSql = "Insert Or Replace into y_AdjPriceDetail(MEntryID, FStockID, MInterID, FGoodID, FPrice, FStarTime, FEndTime, FState, FDataType, FCorpID) values(@MEntryID, @FStockID, @MInterID, @FGoodID, @FPrice, @FStarTime, @FEndTime, @FState, @FDataType, @FCorpID)";

                int row = 0;
                foreach (DataRow regRow in dt1.Rows)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = sqlConn; cmd.Transaction = tran;
                    cmd.CommandText = strSql;

                    cmd.Parameters.Add("@MEntryID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(regRow["MEntryID"]);
                    // Stock and corp are taken from the local settings, not from the downloaded
                    // row.
                    cmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    cmd.Parameters.Add("@MInterID", DbType.Int64).Value = CommFunc.ConvertDBNullToBtInt(regRow["MInterID"]);
                    cmd.Parameters.Add("@FGoodID", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(regRow["FGoodID"]);
                    cmd.Parameters.Add("@FPrice", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(regRow["FPrice"]);
                    cmd.Parameters.Add("@FPrice", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(regRow["FPrice"]);
                    cmd.Parameters.Add("@FStarTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(regRow["FStarTime"]);
                    cmd.Parameters.Add("@FEndTime", DbType.DateTime).Value = CommFunc.ConvertDBNullToDateTime(regRow["FEndTime"]);
                    cmd.Parameters.Add("@FState", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(regRow["FState"]);
                    cmd.Parameters.Add("@FDataType", DbType.Int64).Value = CommFunc.ConvertDBNullToInt32(regRow["FDataType"]);
                    cmd.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;

                    // row is overwritten on each pass, so after the loop it holds only the count
                    // from the last statement.
                    cmd.CommandTimeout = 0; row = cmd.ExecuteNonQuery();
                }

                tran.Commit();

                // Success depends only on that last statement's count.
                if (row > 0) BRet = true;
            }
            catch (Exception e)
            {
                // The message is shown before the rollback, so the transaction stays open until
                // the dialog is closed.
                MessageBox.Show("下载调价单失败,错误：" + e.Message);
                tran.Rollback();
            }
            finally
            {
                sqlConn.Close(); sqlConn = null;
            }

            return BRet;
        }
    }
}
