/*
 * Wraps the POS client's calls to its remote web services. Most public methods first check the
 * shared SysVar.sWSStatus flag and return null, 0 or empty text while it is false, so GetWSStatus
 * or GetWSStatus1 must set it first. A typical call packs its arguments into a DataSet by running
 * a table-less SELECT through DataHelperLocal, zips it with UnZipClass, sends it with
 * SysVar.sSystemSign and unzips the reply. Most calls build, configure and dispose a fresh
 * POSWebServiceEx proxy; member lookups, face uploads and GetPosDataTable use the shared
 * SysVar.WebServiceVip instead. Nearly every method turns exceptions into null, 0 or empty text
 * rather than throwing.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Data;

namespace POS
{
    /// <summary>
    /// Static-only gateway with no fields of its own; all shared state, such as the network flag,
    /// the service URL, the timeout and the signature, lives in SysVar.
    /// </summary>
    public class SysWcfSevice
    {

        /// <summary>
        /// Decides whether the service is reachable and stores the answer in SysVar.sWSStatus. When
        /// SysVar.sMemberPoolType is 1, it forces the flag on without any network traffic.
        /// Otherwise GetWSStatus1 runs first. Only if that fails does it send a synchronous HTTP
        /// GET through the COM XMLHTTP object. Status 200 sets the flag. Any other status, or any
        /// exception, falls back to GetWSStatus1 again, and that result becomes both the flag and
        /// the return value.
        /// </summary>
        public static bool GetWSStatus()
        {
            if (SysVar.sMemberPoolType == 1)
            {
                SysVar.sWSStatus = true;
                return true;
            }
            // GetWSStatus1 returns true at once when the flag is already true, so an earlier
            // success skips both probes entirely.
            if (GetWSStatus1())
                return true;
            try
            {
                //是否连接网络
                string sUrl = "http://localhost:13066/Interfaces/POSWebServiceEx.asmx";
                sUrl = SysVar.webServiceUrl;
                MSXML2.XMLHTTP XmlHttpObj = new MSXML2.XMLHTTPClass();
                try
                {
                    // The third argument false makes the request synchronous, so send blocks until
                    // a reply or an error arrives and status can be read on the next line.
                    XmlHttpObj.open("GET", sUrl, false, null, null);
                    XmlHttpObj.send(null);

                    int Istatus = XmlHttpObj.status;
                    if (Istatus == 200)
                    {
                        SysVar.sWSStatus = true;
                        return true;
                    }
                    else
                    {
                        // A non-200 status is not final: the WebRequest probe gets one more
                        // chance, and it writes the flag itself before its result is stored again
                        // here.
                        SysVar.sWSStatus = GetWSStatus1();
                        return SysVar.sWSStatus;
                    }
                }
                catch (Exception )
                {
                    SysVar.sWSStatus = GetWSStatus1();
                    return SysVar.sWSStatus;
                }
            }
            catch
            {
                SysVar.sWSStatus = GetWSStatus1();
                return SysVar.sWSStatus;
            }
        }

        /// <summary>
        /// Second probe. A flag that is already true is reused with no network call. Otherwise it
        /// requests SysVar.webServiceUrl through WebRequest. A response sets the flag true and a
        /// WebException sets it false. Exception types other than WebException are not caught here
        /// and reach the caller.
        /// </summary>
        public static bool GetWSStatus1()
        {
            if (SysVar.sWSStatus)
                return true;
            try
            {

                WebRequest wReq = WebRequest.Create(SysVar.webServiceUrl);
                // Only whether GetResponse throws matters; the body and status are ignored.
                // Closing the response right away releases the connection.
                wReq.GetResponse().Close();
                SysVar.sWSStatus = true;
                return true;
            }
            catch (System.Net.WebException webEx)
            {
                SysVar.sWSStatus = false;
                HttpWebResponse httpResponse = (HttpWebResponse)webEx.Response;
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so that caller text stays inside the '{n}' literals of the
        /// SELECT strings built below; for example it's becomes it''s. A null input stays null, and
        /// string.Format renders a null argument as empty text.
        /// </summary>
        private static string SqlQuote(string s)
        {
            if (s == null) return null;
            return s.Replace("'", "''");
        }

        ///<summary>
        ///获取POS基础数据
        ///</summary>
        public static DataSet GetPosBaseInfoDs(int hDataType, int hPageIndex)
        {
            // This method does not probe the network itself; it relies on a caller having already
            // set the flag, which is the same rule most methods below follow.
            if (!SysVar.sWSStatus)
                return null;

            try
            {
                //hDataType 1:基础数据，2：库存表，3:库存变动
                String osql;
                // Reads the local t_DataExchange row for the requested data type and adds the page
                // index, store ID and app ID as extra columns. The request therefore carries the
                // last exchanged FLastID and FLastTime together with these identifiers.
                osql = string.Format(@"SELECT {3} as FPageIndex, FLastID,{0} as FStockID, '{1}' AS FSystemAppID, 
                            FLastTime, FItemID AS FDatatype FROM t_DataExchange WHERE (FItemID = {2})",
                            SysVar.iStockID, SysVar.sSystemAppID, hDataType, hPageIndex);

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);
                // With no matching exchange row there is nothing to send, so null is returned
                // before any proxy is created.
                if (ds1.Tables[0].Rows.Count == 0)
                    return null;

                // Each call builds its own proxy, points it at the configured URL and applies
                // SysVar.mTimeout; most methods below repeat this pattern.
                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                // The request DataSet is zipped to bytes and sent with the system signature; the
                // reply is a zipped DataSet, which is unzipped and returned whole.
                byte[] mBytes = ws.GetPosBaseInfoEx(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                DataSet ds = UnZipClass.ConvertZipBufferToDataSet(mBytes);

                ws.Dispose();

                return ds;
            }
            catch (Exception )
            {
                // Any failure, whether in the local query, the remote call or the unzip, yields
                // null, the same value as the no-row case.
                return null;
            }
        }

        /// <summary>
        /// 获取用户信息2.0版
        /// </summary>
        /// <returns></returns>
        public static DataTable GetUserData20(string sUserCode, string sUserPassword, string sSysCode, long mCorpID)
        {
            // Unlike most methods here, this one probes first with GetWSStatus, so a login attempt
            // can switch the network flag on.
            GetWSStatus();
            if (!SysVar.sWSStatus)
                return null;

            try
            {
                GetHardwareInfo hrd = new GetHardwareInfo();
                string addressIP = hrd.GetIPAddress();
                // The SELECT names no table: the local database simply echoes the values back as
                // one row with named columns, which is the request shape the service takes. User
                // code, password and system code pass through SqlQuote. The corp ID is placed
                // inside quotes as text, and the version number goes in unquoted.
                string osql = "Select '{0}' as FUserCode,'{1}' as FUserPassword,'{2}' as FSysCode,'{3}' as FCorpID,'{4}' as FIPAddress,{5} as FPosVersion";
                osql = string.Format(osql, SqlQuote(sUserCode), SqlQuote(sUserPassword), SqlQuote(sSysCode), mCorpID, addressIP, SysVar.sUpgradeVer);
                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                byte[] mBytes = ws.GetUserData20(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                DataTable dtHead = UnZipClass.ConvertZipBufferToDataTable(mBytes);

                ws.Dispose();

                // A missing reply, an empty reply, or an FUserID below zero counts as a failed
                // login and triggers retries against every URL stored locally in t_SystemUrlMain
                // with FDataType 2. An FUserID of 0 is not below zero and is accepted.
                if (dtHead == null || dtHead.Rows.Count == 0 || CommFunc.ConvertDBNullToInt32(dtHead.Rows[0]["FUserID"]) < 0)
                {
                    osql = "select * from t_SystemUrlMain where FDataType = 2";
                    DataTable dtUrl = DataHelperLocal.GetDataTable(osql);
                    foreach (DataRow dr in dtUrl.Rows)
                    {
                        POS.QualarexShopWebService.POSWebServiceEx ws0 = new POS.QualarexShopWebService.POSWebServiceEx();

                        // The stored base URL has the service path appended directly, so it must
                        // already end with a slash for the combined address to be valid.
                        ws.Url = CommFunc.ConvertDBNullToString(dr["FUrl"]) + "Interfaces/POSWebServiceEx.asmx";

                        byte[] mBytes0 = ws.GetUserData20(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                        DataTable dtHead0 = UnZipClass.ConvertZipBufferToDataTable(mBytes0);

                        ws0.Dispose();
                        // The first alternate reply that has any row is returned, without the
                        // FUserID test applied to the main reply. If none has rows, the original
                        // dtHead is returned after the loop.
                        if (dtHead0 != null && dtHead0.Rows.Count > 0)
                        {
                            return dtHead0;
                        }

                    }


                }
                return dtHead;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 补写优惠券信息
        /// </summary>
        /// <param name="dtPay"></param>
        /// <returns></returns>
        public static int SetCouponSend(DataTable dtPay)
        {
            if (!SysVar.sWSStatus)
                return 0;
            try
            {
                DataSet dt = new DataSet();
                // The copy is needed because a DataTable can belong to only one DataSet; the
                // caller's table is left untouched.
                DataTable dtNew = dtPay.Copy();
                dt.Tables.Add(dtNew);
                // An empty table returns 0 without a remote call.
                if (dt.Tables[0].Rows.Count == 0)
                    return 0;

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                // The service's integer result is passed back unchanged. A value of 0 also covers
                // the flag being off, an empty table and any exception.
                int mBytes = ws.SetCouponData(UnZipClass.ConvertDataSetToZipBuffer(dt), SysVar.sSystemSign);

                ws.Dispose();
                return mBytes;
            }
            catch
            {
                return 0;
            }

        }

        //获取验证码
        public static string GetVerifyCode(long mMemberID)
        {
            if (!SysVar.sWSStatus)
                return "";
            try
            {
                // Looks up the member's phone number in the local VIP_UserInfo table and sends
                // corp ID, member ID and phone. A member missing from that table still produces a
                // call, with an empty table.
                String osql = "select {1} as FCorpID,VIP_InterID as FItemID,Telephone as FPhone From VIP_UserInfo where VIP_InterID = {0}";
                osql = string.Format(osql, mMemberID, SysVar.iCorpID);
                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                // This service method takes no signature and returns a plain string, not a zipped
                // buffer.
                String mBytes = ws.GetVerifyCode(UnZipClass.ConvertDataSetToZipBuffer(ds1));

                ws.Dispose();
                return mBytes;
            }
            catch
            {
                // Empty text stands for both offline and failure.
                return "";
            }

        }


        /// <summary>
        /// 获取门店信息
        /// </summary>
        /// <param name="hCorpID"></param>
        /// <param name="hUserID"></param>
        /// <param name="sSysCode"></param>
        /// <returns></returns>
        public static DataTable GetCorpInfo(int hCorpID, long hUserID, string sSysCode)
        {
            if (!SysVar.sWSStatus)
                return null;

            try
            {
                GetHardwareInfo hrd = new GetHardwareInfo();
                string addressIP = hrd.GetIPAddress();

                // The request row combines the arguments with the local IP address from
                // GetHardwareInfo and SysVar.sUpgradeVer. Only the system code passes through
                // SqlQuote.
                string osql = "Select {0} as FCorpID,{1} as FUserID,'{2}' as FSysCode,'{3}' as FIPAddress,{4} as FPosVersion";
                osql = string.Format(osql, hCorpID, hUserID, SqlQuote(sSysCode), addressIP, SysVar.sUpgradeVer);
                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                if (ds1.Tables[0].Rows.Count == 0)
                    return null;                

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                byte[] mBytes = ws.GetCorpInfo(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                DataTable dtHead = UnZipClass.ConvertZipBufferToDataTable(mBytes);

                ws.Dispose();
                return dtHead;
            }
            catch 
            {
                return null;
            }
        }


        //获取最新单据信息
        public static DataTable GetBillOrderNoMore()
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {
                // The EXEC text, carrying the corp and user IDs, is not run against the local
                // database: GetPosDataTableBySql encrypts it and sends it to the service. The
                // first table of the reply is returned.
                string osql = string.Format(@"exec Pr_GetBillOrderNoMore 5,{0},{1}", SysVar.iCorpID, SysVar.iUserID);
                DataTable dtHead = GetPosDataTableBySql(osql);
                return dtHead;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 回传库存
        /// </summary>
        /// <param name="ds"></param>
        public static int SetPosStockIn(DataSet ds)
        {
            // Sends the caller's DataSet as it is, with no row check, and returns the service's
            // integer; 0 covers offline and failure.
            if (!SysVar.sWSStatus)
                return 0;
            try
            {

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                int mBytes = ws.SetPosStockIn(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                ws.Dispose();
                return mBytes;
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 回传要货单
        /// </summary>
        /// <param name="ds"></param>
        public static int SetPosShopRequir(DataSet ds)
        {
            // Same pattern as SetPosStockIn but calls SetPosShopRequir; the caller's DataSet is
            // sent without any check.
            if (!SysVar.sWSStatus)
                return 0;
            try
            {

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                int mBytes = ws.SetPosShopRequir(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                ws.Dispose();
                return mBytes;
            }
            catch 
            {
                return 0;
            }
        }

        //改价
        public static DataTable SetPosAdjPrice(DataSet ds)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                // This service method takes no signature. A null reply returns null before
                // conversion is attempted.
                byte[] mBytes = ws.SetPosAdjPrice(UnZipClass.ConvertDataSetToZipBuffer(ds));

                if (mBytes == null) return null;
                DataTable dt = UnZipClass.ConvertZipBufferToDataTable(mBytes);
                ws.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }

        }

        //回传盘点信息
        public static int SetStockCheckData(DataTable dt)
        {
            if (!SysVar.sWSStatus)
                return 0;

            try
            {

                // Copies the table into a new DataSet for the same single-owner reason as
                // SetCouponSend. An empty table returns 0 without a call.
                DataSet ds1 = new DataSet();
                DataTable dtNew = dt.Copy();
                ds1.Tables.Add(dtNew);
                if (ds1.Tables[0].Rows.Count == 0)
                    return 0;

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                int mBytes = ws.SetStockCheckData(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                ws.Dispose();
                return mBytes;
            }
            catch 
            {
             
                return 0;
            }
        }

        //回传系统参数信息
        public static int SetPosParameter(DataTable dt)
        {
            if (!SysVar.sWSStatus)
                return 0;
            try
            {

                // Same copy, check and send steps as SetStockCheckData, aimed at SetPosParameter.
                DataSet ds1 = new DataSet();
                DataTable dtNew = dt.Copy();
                ds1.Tables.Add(dtNew);
                if (ds1.Tables[0].Rows.Count == 0)
                    return 0;

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                int mBytes = ws.SetPosParameter(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                ws.Dispose();
                return mBytes;
            }
            catch
            {

                return 0;
            }
        }

        /// <summary>
        /// 上传组合促销商品信息
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static int SetMtPackGoods(DataSet ds)
        {
            if (!SysVar.sWSStatus)
                return 0;
            // The result starts at 0 and is returned after the try block, so it changes only when
            // the remote call completes.
            int mBytes = 0;
            try
            {

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                mBytes = ws.SetMtPackGoods(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);

                ws.Dispose();
            }
            catch
            {
                return 0;
            }
            return mBytes;
        }

        /// <summary>
        /// Uses the shared SysVar.WebServiceVip rather than a fresh proxy, so its URL and timeout
        /// come from wherever that instance is set up, and it is not disposed here. FItemID from
        /// the reply's first row is the result. When FItemID is 0 or less, FRemark is shown in a
        /// message box and the non-positive value is still returned.
        /// </summary>
        public static Int64 SetPosMemberData(DataTable dtSet)
        {
            if (!SysVar.sWSStatus)
                return 0;
            try
            {
                DataSet ds1 = new DataSet();
                DataTable dtNew = dtSet.Copy();
                ds1.Tables.Add(dtNew);
                if (ds1.Tables[0].Rows.Count == 0)
                    return 0;

                byte[] mBytes = SysVar.WebServiceVip.SetPosMemberDataEx(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);
                DataTable dt = UnZipClass.ConvertZipBufferToDataTable(mBytes);
                // A missing or empty reply returns 0 with no message shown.
                if (dt == null || dt.Rows.Count == 0) return 0;
                Int64 FItemID = CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FItemID"]);
                if (FItemID <= 0)
                    System.Windows.Forms.MessageBox.Show(CommFunc.ConvertDBNullToString(dt.Rows[0]["FRemark"]));
                return FItemID;
            }
            catch
            {
                return 0;
            }
        }



        /// <summary>
        /// Same copy-and-send steps as the other table uploads, but the whole unzipped reply
        /// DataSet is returned. Empty input returns null.
        /// </summary>
        public static DataSet SetPosGoodData(DataTable dtSet)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {

                DataSet ds1 = new DataSet();
                DataTable dtNew = dtSet.Copy();
                ds1.Tables.Add(dtNew);
                if (ds1.Tables[0].Rows.Count == 0)
                    return null;

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                byte[] mBytes = ws.SetPosGoodData(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                DataSet ds = UnZipClass.ConvertZipBufferToDataSet(mBytes);

                ws.Dispose();
                return ds;
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// 回传修改密码信息
        /// </summary>
        /// <param name="sRequest"></param>
        /// <returns></returns>
        public static int SetUserPassword(string sRequest)
        {
            if (!SysVar.sWSStatus)
                return 0;

            try
            {

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                // The request string goes straight to the service with the signature; it is not
                // wrapped in a zipped DataSet.
                int mBytes = ws.SetUserPassword(sRequest, SysVar.sSystemSign);

                ws.Dispose();
                return mBytes;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 会员云端密码加密
        /// </summary>
        /// <param name="sRequest"></param>
        /// <returns></returns>
        public static int SetMemberPassword(string sRequest)
        {
            if (!SysVar.sWSStatus)
                return 0;

            try
            {
                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                // Same shape as SetUserPassword: a raw string plus the signature, with the integer
                // result passed back and 0 on offline or failure.
                int mBytes = ws.SetMemberPassword(sRequest, SysVar.sSystemSign);

                ws.Dispose();
                return mBytes;
            }
            catch
            {
                return 0;
            }

        }

        ///<summary>
        ///获取优惠券信息
        ///</summary>
        public static DataTable GetCouponSend(string sNumber, long sMemberID)
        {
            if (!SysVar.sWSStatus)
                return null;

            try
            {
                // Joins coupon number, corp ID and member ID with commas, for example A1,3,1001.
                // The whole string is then encrypted with KSSecurity, so the service receives one
                // opaque token instead of a DataSet.
                string smodel = sNumber + "," + SysVar.iCorpID.ToString() + "," + sMemberID.ToString();
                smodel = KSSecurity.Security.Encrypt(smodel);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                byte[] mBytes = ws.GetCouponData(smodel, SysVar.sSystemSign);

                DataTable dt = UnZipClass.ConvertZipBufferToDataTable(mBytes);

                ws.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads through a SysSqliteSevice instance rather than the web service, and it does not
        /// check the network flag.
        /// </summary>
        public static DataTable GetBillOrderNo()
        {
            SysSqliteSevice sv = new SysSqliteSevice();
            return sv.GetBillOrderNoMore();
        }

        public static DataTable GetMallOrder(string sOrderNo)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {
                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                // This call is keyed by SysVar.sSystemAppID rather than by the system signature.
                byte[] mBytes = ws.GetMallOrder(sOrderNo, SysVar.sSystemAppID);

                DataTable dtHead = UnZipClass.ConvertZipBufferToDataTable(mBytes);

                ws.Dispose();
                return dtHead;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Returns FTaskNumber from the first row, or empty text when the table is null or has no
        /// rows.
        /// </summary>
        private static string getThreadIDs(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) return "";
            return CommFunc.ConvertDBNullToString(dt.Rows[0]["FTaskNumber"]);
        }
        
        public static DataSet GetUpPosDataOff(DataSet ds)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                // Sends the caller's DataSet and returns the unzipped reply set as it is, with
                // null on offline or error.
                byte[] mBytes = ws.GetUpPosDataOff(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);

                DataSet dsOff = UnZipClass.ConvertZipBufferToDataSet(mBytes);

                ws.Dispose();

                return dsOff;
            }
            catch (Exception )
            {
                return null;
            }
        }

        /// <summary>
        /// 会员信息查询
        /// </summary>
        /// <returns></returns>
        public static DataTable GetPosMemberInfo(string sNumber)
        {
            if (!SysVar.sWSStatus)
                return null;

            try
            {

                String osql = "Select '{0}' as FSystemAppID,{1} as FStockID,{2} as FCorpID ,'{3}' as FNumber";
                // The request row carries the app, store and corp IDs together with the quoted
                // member number.
                osql = string.Format(osql, SysVar.sSystemAppID, SysVar.iStockID, SysVar.iCorpID, SqlQuote(sNumber));

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                // When SysVar.mFMemberOnLine is 1, the work is handed to the DataSet overload,
                // which performs the same call. Otherwise the identical steps run inline below.
                if (SysVar.mFMemberOnLine == 1) return GetPosMemberInfo(ds1);

                byte[] mBytes = SysVar.WebServiceVip.GetPosMemberInfo(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);
                DataSet ds = UnZipClass.ConvertZipBufferToDataSet(mBytes);

                DataTable dt = ds.Tables[0];
                // A second reply table carries a status row. When SysVar.mFHostID is negative and
                // that row's FItemID is -1, FMessage is shown to the user. The first table is
                // returned in every case. If the second table has no rows, the indexer throws and
                // the catch turns this into null.
                if (ds.Tables.Count > 1)
                {
                    DataTable dt2 = ds.Tables[1];
                    if (SysVar.mFHostID < 0 && CommFunc.ConvertDBNullToInt32(dt2.Rows[0]["FItemID"]) == -1)
                        MessageBox.Show(CommFunc.ConvertDBNullToString(dt2.Rows[0]["FMessage"]));
                }

                return dt;
            }
            catch (Exception )
            {
                return null;
            }
        }



        /// <summary>
        /// Takes a ready-made request set and skips the network-flag check, so it calls the VIP
        /// service even while the flag is false.
        /// </summary>
        public static DataTable GetPosMemberInfo(DataSet ds1)
        {
            try
            {
                byte[] mBytes = SysVar.WebServiceVip.GetPosMemberInfo(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);
                DataSet ds = UnZipClass.ConvertZipBufferToDataSet(mBytes);

                DataTable dt = ds.Tables[0];
                if (ds.Tables.Count > 1)
                {
                    DataTable dt2 = ds.Tables[1];
                    if (SysVar.mFHostID < 0 && CommFunc.ConvertDBNullToInt32(dt2.Rows[0]["FItemID"]) == -1)
                        MessageBox.Show(CommFunc.ConvertDBNullToString(dt2.Rows[0]["FMessage"]));
                }


                return dt;
            }
            catch (Exception )
            {
                return null;
            }
        }


        /// <summary>
        /// 获取会员与的数据
        /// </summary>
        /// <param name="iMemberID"></param>
        /// <returns></returns>
        public static DataTable GetPosMemberAnni(long iMemberID)
        {
            if (!SysVar.sWSStatus)
                return null;

            try
            {

                string osql = "Select '{0}' as FSystemAppID,{1} as FStockID,{2} as FCorpID ,{3} as FMemberID,{4} as FStockID";
                // The request row carries the app, store, corp and member IDs. GetAnniversary's
                // zipped reply is unzipped into a single table.
                osql = string.Format(osql, SysVar.sSystemAppID, SysVar.iStockID, SysVar.iCorpID, iMemberID, SysVar.iStockID);

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                byte[] mBytes = ws.GetAnniversary(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                DataTable dt = UnZipClass.ConvertZipBufferToDataTable(mBytes);

                ws.Dispose();

                return dt;
            }
            catch 
            {
                return null;
            }
        }


        /// <summary>
        /// 保存会员与营方案单据的数据
        /// </summary>
        /// <param name="FSchemeID"></param>
        /// <param name="FMemberID"></param>
        /// <param name="FBillNo"></param>
        /// <returns></returns>
        public static int SaveMemberAnni(long FSchemeID,long FMemberID,string FBillNo)
        {
            if (!SysVar.sWSStatus)
                return 0;
            try
            {
                string osql = "Select '{0}' as FSystemAppID,{1} as FSchemeID,'{2}' as FBillNo ,{3} as FMemberID";
                // Only the bill number passes through SqlQuote; both IDs are numeric and go in
                // unquoted. The service's integer is returned, with 0 on offline or error.
                osql = string.Format(osql, SysVar.sSystemAppID, FSchemeID, SqlQuote(FBillNo), FMemberID);

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                int iResult = ws.SaveMemberAnni(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                ws.Dispose();
                return iResult;
            }
            catch 
            {
                return 0;
            }
        }

        #region 人脸识别相关

        /// <summary>
        /// 添加会员人脸信息
        /// </summary>
        /// <param name="base64Str"></param>
        /// <param name="FMemberID"></param>
        /// <returns></returns>
        public static POS.Models.FaceResultModel AddMemberFace(string base64Str, long FMemberID)
        {
            // Offline and exception paths both return a FaceResultModel with code 0 and a message:
            // fixed text when offline, or the exception text otherwise. Callers can therefore read
            // code and msg instead of catching errors.
            if (!SysVar.sWSStatus)
            {
                POS.Models.FaceResultModel fr0 = new POS.Models.FaceResultModel();
                fr0.code = 0;
                fr0.msg = "网络无法访问";
                return fr0;
            }
            try
            {
                string osql = "Select '{0}' as FSystemAppID,'{1}' as FBase64Str,{2} as FMemberID";
                // The base64 image is written into the SELECT as a literal, so the local database
                // hands it back as column FBase64Str. A large image makes a correspondingly long
                // SQL string.
                osql = string.Format(osql, SysVar.sSystemAppID, SqlQuote(base64Str), FMemberID);

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                string sResult = SysVar.WebServiceVip.AddMemberFace(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                // The VIP service replies with JSON text rather than a zipped buffer, and Json.NET
                // maps that text onto FaceResultModel.
                POS.Models.FaceResultModel fr = Newtonsoft.Json.JsonConvert.DeserializeObject<POS.Models.FaceResultModel>(sResult);
               
                return fr;
            }
            catch (Exception ex)
            {
                POS.Models.FaceResultModel fr0 = new POS.Models.FaceResultModel();
                fr0.code = 0;
                fr0.msg = ex.Message;
                return fr0;
            }
        }

        /// <summary>
        /// 更新会员人脸信息
        /// </summary>
        /// <param name="base64Str"></param>
        /// <param name="FMemberID"></param>
        /// <returns></returns>
        public static POS.Models.FaceResultModel UpdateMemberFace(string base64Str, long FMemberID)
        {
            // Same steps and result rules as AddMemberFace, but the upload goes to
            // UpdateMemberFace on the VIP service.
            if (!SysVar.sWSStatus)
            {
                POS.Models.FaceResultModel fr0 = new POS.Models.FaceResultModel();
                fr0.code = 0;
                fr0.msg = "网络无法访问";
                return fr0;
            }
            try
            {
                string osql = "Select '{0}' as FSystemAppID,'{1}' as FBase64Str,{2} as FMemberID";
                osql = string.Format(osql, SysVar.sSystemAppID, SqlQuote(base64Str), FMemberID);

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                string sResult = SysVar.WebServiceVip.UpdateMemberFace(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                POS.Models.FaceResultModel fr = Newtonsoft.Json.JsonConvert.DeserializeObject<POS.Models.FaceResultModel>(sResult);
                
                return fr;
            }
            catch (Exception ex)
            {
                POS.Models.FaceResultModel fr0 = new POS.Models.FaceResultModel();
                fr0.code = 0;
                fr0.msg = ex.Message;
                return fr0;
            }
        }

        #endregion

        ///<summary>
        ///获取基础数据
        ///</summary>
        public static DataTable GetPosDataTable(string sNumber, int sDataType, long sObjectID)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {
                // FPageIndex is fixed at 0, so only that page is requested. The call goes through
                // the shared VIP instance, and its reply is unzipped into one table.
                String osql = "Select '{0}' as FSystemAppID,{1} as FStockID,{2} as FCorpID ,'{3}' as FNumber, {4} as FDatatype,{5} as FObjectID,0 as FPageIndex";
                osql = string.Format(osql, SysVar.sSystemAppID, SysVar.iStockID, SysVar.iCorpID, SqlQuote(sNumber), sDataType, sObjectID);

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                byte[] mBytes = SysVar.WebServiceVip.GetPosDataList(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);
                DataTable dt = UnZipClass.ConvertZipBufferToDataTable(mBytes);
                return dt;
            }
            catch
            {
                return null;
            }
        }


        ///<summary>
        ///获取基础数据
        ///</summary>
        public static DataSet GetPosDataList(string sNumber, int sDataType, long sObjectID, long sEntryID)
        {
            if (!SysVar.sWSStatus)
                return null;

            try
            {
                // Same request row as GetPosDataTable plus FEntryID, but it is sent through a
                // fresh POSWebServiceEx proxy and the whole reply DataSet is returned.
                String osql = "Select '{0}' as FSystemAppID,{1} as FStockID,{2} as FCorpID ,'{3}' as FNumber, {4} as FDatatype,{5} as FObjectID,0 as FPageIndex,{6} as FEntryID";
                osql = string.Format(osql, SysVar.sSystemAppID, SysVar.iStockID, SysVar.iCorpID, SqlQuote(sNumber), sDataType, sObjectID,sEntryID);

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                byte[] mBytes = ws.GetPosDataList(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);
                DataSet ds = UnZipClass.ConvertZipBufferToDataSet(mBytes);
                ws.Dispose();
                return ds;
            }
            catch(Exception ex)
            {
                // Unlike the other methods here, a failure propagates to the caller instead of
                // becoming null.
                throw ex;
            }
        }

        
        /// <summary>
        /// Encrypts a timestamp and keeps its last six characters as a key. The SQL is encrypted,
        /// the key is appended, and the combined text is encrypted again; if the encrypted
        /// timestamp ended in abc123, the result is Encrypt(Encrypt(sql) + abc123). A ciphertext
        /// shorter than six characters makes Substring throw, and that is caught and returns empty
        /// text, as does an offline flag.
        /// </summary>
        public static string GetPosEncodeSQL(string hsql)
        {
            if (!SysVar.sWSStatus)
                return "";
            try
            {
                string sSystemKey = KSSecurity.Security.Encrypt(SysFunction.GetTimeStamp());
                sSystemKey = sSystemKey.Substring(sSystemKey.Length - 6, 6);

                
                string sSql = KSSecurity.Security.Encrypt(hsql);
                sSql += sSystemKey;
                sSql = KSSecurity.Security.Encrypt(sSql);

                
                return sSql;
            }
            catch
            {
                return "";
            }
        }

        public static DataSet GetPosDataSetBySql(string hsql)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {
                string sSql = GetPosEncodeSQL(hsql);                

                // The encrypted SQL is placed in a one-element JSON array with FTimeStamp 0 and
                // the app ID, built by string concatenation, and the whole JSON text is encrypted
                // again before sending.
                string sRequestHead = @"[{""FTimeStamp"":""0"",""FSystemID"":""" + SysVar.sSystemAppID + @""",""FCommand"":""" + sSql + @"""}]";
                 sRequestHead = KSSecurity.Security.Encrypt(sRequestHead);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;

                byte[] mBytes = ws.GetPosDataSet(sRequestHead, SysVar.sSystemSign);

                DataSet ds = UnZipClass.ConvertZipBufferToDataSet(mBytes);

                ws.Dispose();
                return ds;
            }
            catch (Exception ex)
            {
                // Unlike its siblings, this method reports the error through SysClass.HandlerErr
                // before returning null.
                SysClass.HandlerErr("错误信息:" + ex.Message);
                return null;
            }
        }


        /// <summary>
        /// 获取基础数据
        /// </summary>
        /// <param name="msql"></param>
        /// <returns></returns>
        public static DataTable GetPosDataTableBySql(string msql)
        {
            // Returns the first table, or null when the set is null or has no tables; the
            // network-flag check happens inside GetPosDataSetBySql.
            DataSet ds = GetPosDataSetBySql(msql);
            if (ds == null) return null;
            if (ds.Tables.Count == 0) return null;
            DataTable dt = ds.Tables[0];
            return dt;
        }


        //GetStockTotal
        public static DataTable GetStockTotal(DataSet ds)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                // The caller supplies the full request DataSet; the zipped reply is unzipped into
                // a single table.
                byte[] mBytes = ws.GetStockTotal(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
                DataTable dt = UnZipClass.ConvertZipBufferToDataTable(mBytes);
                ws.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取总部报表数据
        /// </summary>
        /// <param name="mSystemAppID"></param>
        /// <returns></returns>
        public static DataTable GetReportData(string mSystemAppID)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                // No timeout is set here, so the proxy keeps its default, and the call sends the
                // app ID without the system signature.
                byte[] mBytes = ws.GetReportData(mSystemAppID);
                DataTable dt = UnZipClass.ConvertZipBufferToDataTable(mBytes);
                ws.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 获取基础数据
        /// </summary>
        public static DataTable GetPosItemList(string sTbName, string sNumber, int sPageSize, int sPageIndex)
        {
            if (!SysVar.sWSStatus)
                return null;

            try
            {
                // Paging values are passed through unchanged; for example, page size 50 and index
                // 2 become FPageSize 50 and FPageIndex 2. The table name and search text are
                // quoted, and FClassID is fixed at 0.
                String osql = "Select '{0}' as FSystemAppID,{1} as FPageSize,{2} as FPageIndex ,'{3}' as FNumber, '{4}' as FTbName,0 as FClassID";
                osql = string.Format(osql, SysVar.sSystemAppID, sPageSize, sPageIndex, SqlQuote(sNumber), SqlQuote(sTbName));

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                byte[] mBytes = ws.GetPosItemList(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);
                DataTable dt = UnZipClass.ConvertZipBufferToDataTable(mBytes);
                ws.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }
        }      

        ///获取支付结果信息
        public static DataTable GetPayResult(string cbOrderNo, string AppOrderNo)
        {
            if (!SysVar.sWSStatus)
                return null;

            try
            {

                String osql = "Select '{0}' as cbOrderNo,'{1}' as AppOrderNo";
                osql = string.Format(osql, SqlQuote(cbOrderNo), SqlQuote(AppOrderNo));

                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                // The reply is unzipped back into ds1, and its first table is returned, or null
                // when it has none. The empty catch falls through to the final null.
                byte[] mBytes = ws.GetPayResult(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                ds1 = UnZipClass.ConvertZipBufferToDataSet(mBytes);
                ws.Dispose();

                if (ds1.Tables.Count > 0)
                    return ds1.Tables[0];
                return null;
            }
            catch { }
            return null;
        }

       

        /// <summary>
        /// 按条码获取系统商品信息
        /// </summary>
        public static DataTable GetSysGoods(String txtCode)
        {
            if (!SysVar.sWSStatus)
                return null;

            try
            {               

                string osql = string.Format(@"select '{0}' as FCode", SqlQuote(txtCode));
                DataSet ds1 = DataHelperLocal.GetDataSet(osql);


                // Uses a different proxy type, POS.sysgoods.POSWebService. No URL, timeout or
                // signature is set here, so that proxy's own defaults apply.
                POS.sysgoods.POSWebService ws = new POS.sysgoods.POSWebService();
                byte[] mBytes = ws.GetSysGood_Code(UnZipClass.ConvertDataSetToZipBuffer(ds1));                

                DataSet dsGood = UnZipClass.ConvertZipBufferToDataSet(mBytes);

                // A null reply or one with no tables returns null before the table is read.
                if (dsGood == null || dsGood.Tables == null || dsGood.Tables.Count == 0)
                    return null;

                DataTable dtGoods = dsGood.Tables[0];

                ws.Dispose();                
                return dtGoods;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 优惠券返利
        /// </summary>
        /// <param name="BillNo"></param>
        /// <param name="MemberID"></param>
        /// <param name="CouponID"></param>
        /// <param name="FCouponQty"></param>
        public static DataTable SetMemberCoupon(String BillNo, long MemberID,long CouponID,int FCouponQty)
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {
                // The request row carries member, coupon, app ID, quoted bill number and coupon
                // quantity. The first reply table is returned, or null when there is none.
                string osql = string.Format(@"select {0} as FMemberID,{1} as FCouponID,'{2}' as FSystemAppID,'{3}' as FBillNo,{4} as FCouponQty", 
                    MemberID, CouponID, SysVar.sSystemAppID, SqlQuote(BillNo), FCouponQty);
                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                byte[] mBytes = ws.SetMemberCoupon(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);

                DataSet ds = UnZipClass.ConvertZipBufferToDataSet(mBytes);

                if (ds == null || ds.Tables == null || ds.Tables.Count == 0)
                    return null;

                DataTable dtRe = ds.Tables[0];
                ws.Dispose();
                return dtRe;
            }
            catch
            {
                return null;
            }
        }

        public static string GetMemberGRCode()
        {
            if (!SysVar.sWSStatus)
                return null;
            try
            {
                string osql = string.Format(@"select {0} as FStockID,'{1}' as FSystemAppID", SysVar.iStockID, SysVar.sSystemAppID);
                DataSet ds1 = DataHelperLocal.GetDataSet(osql);

                POS.QualarexShopWebService.POSWebServiceEx ws = new POS.QualarexShopWebService.POSWebServiceEx();
                ws.Url = SysVar.webServiceUrl;
                ws.Timeout = SysVar.mTimeout;
                // Sends the store and app IDs and returns the service's string as it is. Null
                // stands for offline or failure here, whereas GetVerifyCode uses empty text.
                string mStr = ws.GetMemberRGCode(UnZipClass.ConvertDataSetToZipBuffer(ds1), SysVar.sSystemSign);
                ws.Dispose();
                return mStr;
            }
            catch
            {
                return null;
            }
        }        
    }
}
