/*
 * Connects the POS client to a remote member web service. A reachability probe stores its result
 * in the shared SysVar.sWSStatus flag, and most other calls return null, zero or an empty string
 * while that flag is false, so the probe has to run before them. Member operations such as
 * recharge, credit payment and timed-session logout build a one-row DataSet by running a literal
 * SELECT through the local database helper. They compress it into a byte buffer, send it with
 * SysVar.sSystemSign, and unpack the reply buffer back into a DataSet. Query helpers instead
 * encrypt the SQL text in layers and send it inside a JSON command, and a few order operations go
 * to a local SQLite service.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    public class SysWcfSeviceMember
    {
        /// <summary>
        /// 网络是否可用
        /// </summary>
        public static bool GetWSStatus()
        {
            // Probes the member service URL with an MSXML GET request and caches the outcome in
            // SysVar.sWSStatus. A status other than 200, or any exception, falls back to
            // GetWSStatus1, whose answer is stored instead.
            string url = "http://localhost:13066/Interfaces/POSWebServiceEx.asmx";
            url = SysVar.FMemberUrl;
            MSXML2.XMLHTTP htmlobj = new MSXML2.XMLHTTP();
            try
            {
                // The false argument makes the request synchronous, so send blocks until a reply
                // or an error arrives and status can be read right after.
                htmlobj.open("GET", url, false, null, null);
                htmlobj.send(null);
                int StatusCode = htmlobj.status;
                if (StatusCode == 200)
                {
                    SysVar.sWSStatus = true;
                    return true;
                }
                else
                {
                    // A non-200 reply is not taken as failure on its own; the second probe makes
                    // the final decision.
                    SysVar.sWSStatus = GetWSStatus1();
                    return SysVar.sWSStatus;
                }
            }
            catch (System.Exception ex)
            {
                SysVar.sWSStatus=GetWSStatus1();
                return SysVar.sWSStatus;
            }
        }
        /// <summary>
        /// Second probe using System.Net.WebRequest. GetResponse throws on connection failures and
        /// on HTTP error statuses, so only a successful response reaches the return true. It does
        /// not write SysVar.sWSStatus itself; GetWSStatus stores its result.
        /// </summary>
        public static bool GetWSStatus1()
        {
            try
            {
                System.Net.WebRequest myrequest = System.Net.WebRequest.Create(SysVar.FMemberUrl);
                System.Net.WebResponse myresponse = (System.Net.WebResponse)myrequest.GetResponse();
                // The body is never read; closing the response only releases the connection.
                myresponse.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Compresses the refund DataSet and sends it through a new proxy instance pointed at
        /// SysVar.FMemberUrl. It returns the raw reply bytes for the caller to decode, or null when
        /// offline or on any exception.
        /// </summary>
        public static byte[] DepositeRefund(System.Data.DataSet ds)
        {
            if (!SysVar.sWSStatus) return null ;
            try
            {
                POSWebServiceVip.POSWebServiceVip ws = new POSWebServiceVip.POSWebServiceVip();
                ws.Url = SysVar.FMemberUrl;
                byte[] bs = ws.DepositeRefund(UnZipClass.ConvertDataSetToZipBuffer(ds),
                    SysVar.sSystemSign);
                ws.Dispose();
                return bs;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Doubles single quotes so text can sit inside the '...' literals of the SELECT templates
        /// below; for example, O'Neil becomes O''Neil. A null value stays null, and string.Format
        /// renders it as nothing between the quotes.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// When SysVar.sMemberPoolType is 1 and the data type is not 6, the recharge is handled by
        /// the local SQLite service. Otherwise the method sends one row to the web service and
        /// returns the first reply table, setting serverThreadID from the second table.
        /// </summary>
        public static DataTable SetMemberRecharge(POS.Models.MemberRechargeModel mMbrModel,
            ref string serverThreadID,string FBillNo = "")
        {
            if (SysVar.sMemberPoolType==1 && mMbrModel.iDataType != 6)
            {
                SysSqliteSevice ss = new SysSqliteSevice();
                return ss.SetMemberRecharge(mMbrModel, ref serverThreadID);
            }
            if (!SysVar.sWSStatus) return null;
            try
            {
                #region  //数据拼接
                string sSql = "";
                // Data types 1 and -1 read FROM VIP_SpareJe with a KInterID filter, so a row
                // exists only when a matching local record exists; with no match the method
                // returns null before any service call. Other types select constants only and
                // always yield one row.
                if (mMbrModel.iDataType == 1 || mMbrModel.iDataType == -1)
                {
                    sSql = @"Select {0} as FBillID,{1} as FStockID,{2} as FMemberID,{3} as FPayID,{4} as FAmount,
                        {5} as FGiveAmt,'{6}' as FSystemAppID,{7} as FDataType,{8} as FQty,{9} as FGiveQty,{10} as FTimeID,
                        0 as FGoodID,{11} as FEmplID,{12} as FClassID,{13} as FObjectID,'{14}' as FRemark, {15} as FIsReturn,{16} as mSpareID,
                        {17} as KInterID,'{18}' as MemberNumber,'{19}' as FBillNo from VIP_SpareJe where KInterID={16}";
                    // Numeric placeholders are inserted unquoted as each value's default text;
                    // only string values are passed through SqlText and wrapped in quotes.
                    sSql = string.Format(sSql, mMbrModel.sBillOrderID, SysVar.iStockID, mMbrModel.iVipID, mMbrModel.iPayID
                        , mMbrModel.dAmount, mMbrModel.dGiveAmt, SqlText(SysVar.sSystemAppID), mMbrModel.iDataType, mMbrModel.dQty
                        , mMbrModel.dGiveQty, mMbrModel.dMemberTimeID,mMbrModel.mFEmplID,SysFunction.GetHeaQClassID(SysVar.iClassID),
                        mMbrModel.mFObjectID,SqlText(mMbrModel.sRemark),mMbrModel.IsReturn,mMbrModel.mSpareID,
                        mMbrModel.KInterID,SqlText(mMbrModel.mMemberNo),SqlText(FBillNo));
                }
                else
                {
                    sSql = @"Select {0} as FBillID,{1} as FStockID,{2} as FMemberID,{3} as FPayID,{4} as FAmount,
                        {5} as FGiveAmt,'{6}' as FSystemAppID,{7} as FDataType,{8} as FQty,{9} as FGiveQty,{10} as FTimeID,
                        0 as FGoodID,{11} as FEmplID,{12} as FClassID,{13} as FObjectID,'{14}' as FRemark, {15} as FIsReturn, {16} as mSpareID,
                        {17} as KInterID,'{18}' as MemberNumber,'{19}' as FBillNo";
                    sSql = string.Format(sSql, mMbrModel.sBillOrderID, SysVar.iStockID, mMbrModel.iVipID, mMbrModel.iPayID
                        , mMbrModel.dAmount, mMbrModel.dGiveAmt, SqlText(SysVar.sSystemAppID), mMbrModel.iDataType, mMbrModel.dQty
                        , mMbrModel.dGiveQty, mMbrModel.dMemberTimeID, mMbrModel.mFEmplID, SysFunction.GetHeaQClassID(SysVar.iClassID),
                        mMbrModel.mFObjectID, SqlText(mMbrModel.sRemark), mMbrModel.IsReturn, mMbrModel.mSpareID,
                        mMbrModel.KInterID, SqlText(mMbrModel.mMemberNo),SqlText(FBillNo));
                }
                // Running the SELECT locally turns the formatted values into a DataSet with the
                // column names the service reads.
                DataSet ds = DataHelperLocal.GetDataSet(sSql);
                // A table with no rows means there is nothing to send. If no table comes back at
                // all, the check is skipped and the request still goes out.
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count == 0) return null;
                }
                // Uses the shared proxy in SysVar.WebServiceVip rather than creating a new one.
                byte[] bs = SysVar.WebServiceVip.SetMemberRechargeEx(UnZipClass.ConvertDataSetToZipBuffer(ds),SysVar.sSystemSign);
                DataSet dsret = UnZipClass.ConvertZipBufferToDataSet(bs);
                if (dsret == null) return null;
                DataTable dtret = dsret.Tables[0];
                // The reply must hold a second table; if it is missing, the indexer throws and the
                // catch returns null. The task number comes from FTaskNumber in that table's first
                // row.
                serverThreadID = getThreadIDs(dsret.Tables[1]);
                return dtret;
                #endregion
            }
            catch(Exception er)
            {
                return null;
            }
        }
        
        /// <summary>
        /// 挂账收款
        /// </summary>
        /// <param name="memberCModel"></param>
        public static DataTable SetMemberCreditPay(POS.Models.MemberCreditModel memberCModel)
        {
            if (!SysVar.sWSStatus) return null;
            try
            {
                #region data set
                // The bill key joins corp id, user id, member id and a timestamp with underscores,
                // for example 3_12_1005_ followed by the GetTimeStamp2000 value.
                string sBillKey = SysVar.iCorpID.ToString() + "_" + SysVar.iUserID.ToString() + "_" +
                    memberCModel.FMemberID.ToString() + "_" + SysFunction.GetTimeStamp2000();

                string sSql = @"Select {0} as FCorpID,{1} as FStockID,{2} as FMemberID,19 as FPayID,{3} as FAmount,'{4}' as FSystemAppID,
                                '{5}' as FBillKey,'{6}' as FBillNo,{7} as FDataType,{8} as FScCreditID,{9} as FPayID";
                sSql = string.Format(sSql, SysVar.iCorpID, SysVar.iStockID, memberCModel.FMemberID, memberCModel.FAmount
                    , SqlText(SysVar.sSystemAppID), SqlText(sBillKey), SqlText(memberCModel.FBillNo), memberCModel.FDataType, memberCModel.FScCreditID,
                    memberCModel.FPayID);

                // The same empty-row check as in the recharge path applies before sending.
                DataSet ds = DataHelperLocal.GetDataSet(sSql);
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count == 0) return null;
                }
                #endregion
                byte[] bs = SysVar.WebServiceVip.SetMemberCreditPay(UnZipClass.ConvertDataSetToZipBuffer(ds),
                    SysVar.sSystemSign);
                DataSet dsret = UnZipClass.ConvertZipBufferToDataSet(bs);
                // Only the first table of the decoded reply is returned.
                if (dsret == null) return null;
                DataTable dtret = dsret.Tables[0];
                return dtret;
                
            }
            catch (Exception er)
            {
                return null;
            }

        }

        /// <summary>
        /// 离开 记时
        /// </summary>
        /// <param name="mLogoutType">离开类型 1--离开。2--撤销</param>
        /// <param name="sMemberID">会员ID 或 会员 号码</param>
        /// <param name="sMemberTimeTotalID">会员 记时 上 传 凭证 标识</param>
        public static DataTable SetMemberTimeLogout(int mLogoutType, long sMemberID,
            long sMemberTimeTotalID)
        {
            if (!SysVar.sWSStatus) return null;
            try
            {
                // FEntryID carries the timing upload identifier, and FBillID is filled with a
                // fresh GetTimeStamp2000 value. SysVar.iClassID is sent as is here, while recharge
                // passes it through GetHeaQClassID.
                string sSql = string.Format(@"Select {0} as FLogoutType,{1} as FMemberID,{2} as FEntryID,'{3}' as FSystemAppID,{4} as FClassID,{5} as FStockID,{6} as FBillID",
                    mLogoutType, sMemberID, sMemberTimeTotalID, SqlText(SysVar.sSystemAppID),
                    SysVar.iClassID,SysVar.iStockID,SysFunction.GetTimeStamp2000());
                DataSet ds = DataHelperLocal.GetDataSet(sSql);
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count == 0) return null;
                }
                byte[] bs = SysVar.WebServiceVip.SetMemberTimeLogout(UnZipClass.ConvertDataSetToZipBuffer(ds),
                    SysVar.sSystemSign);
                DataSet dsret = UnZipClass.ConvertZipBufferToDataSet(bs);
                if (dsret == null) return null;
                DataTable dtret = dsret.Tables[0];
                return dtret;
            }
            catch (Exception er)
            {
                return null;
            }
        }

        /// <summary>
        /// Delegates entirely to the SQLite service; serverThreadID is passed in but never assigned
        /// here.
        /// </summary>
        public static DataTable setPosRechargeOrder(POS.Models.MemberRechargeModel mMbrModel,ref string serverThreadID,
             string mBillNo)
        {
            SysSqliteSevice ss = new SysSqliteSevice();
            return ss.setPosRechargeOrder(mMbrModel, mBillNo);
        }

        /// <summary>
        /// Returns the FTaskNumber of the first row, converting DBNull through
        /// ConvertDBNullToString. It returns an empty string when the table is null or empty.
        /// </summary>
        private static string getThreadIDs(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0) return "";
            return CommFunc.ConvertDBNullToString(dt.Rows[0]["FTaskNumber"]);
        }

        /// <summary>
        /// Has no status check and no try block, so offline or service errors reach the caller as
        /// exceptions. Placeholder {2} fills both FBillType and FDataType with the same value.
        /// </summary>
        public static byte[] GetMemberDpOrderState(int FBillType, long sRechargeBillID,
            string sQueueID,string sBillNo)
        {
            string sSql = string.Format(@"select '{0}' as FSystemAppID,{1} as FBillID,{2} as FBillType,{2} as FDataType,'{3}' as sQueueID,'{4}' as FBillNo", SqlText(SysVar.sSystemAppID),
                    sRechargeBillID, FBillType,SqlText(sQueueID),SqlText(sBillNo));
            DataSet ds = DataHelperLocal.GetDataSet(sSql);
            byte[] bs = SysVar.WebServiceVip.GetMemberDpOrderState(UnZipClass.ConvertDataSetToZipBuffer(ds), SysVar.sSystemSign);
            return bs;
        }

        /// <summary>
        /// 继续充值
        /// </summary>
        /// <param name="ds"></param>
        public static int RechargeContinue(System.Data.DataSet ds)
        {
            // Returns 0 when offline, -99 on any exception, and otherwise whatever integer
            // SetContinueDeposite returns.
            if (!SysVar.sWSStatus) return 0;
            try
            {
                int iret = SysVar.WebServiceVip.SetContinueDeposite(UnZipClass.ConvertDataSetToZipBuffer(ds),SysVar.sSystemSign);
                return iret;
            }
            catch
            {
                return -99;
            }
        }

        #region 查询 和 会员 库 和 商品暂存表

        /// <summary>
        /// 加密查询语句
        /// </summary>
        public static string GetPosEncodeSQL(string hsql)
        {
            if (!SysVar.sWSStatus) return "";
            try
            {
                #region key encode
                // The current timestamp is encrypted, and only its last six characters are kept as
                // a suffix. If the encrypted text is shorter than six characters, Substring throws
                // and the catch returns an empty string.
                string keyt = KSSecurity.Security.Encrypt(SysFunction.GetTimeStamp());
                keyt = keyt.Substring(keyt.Length - 6, 6);
                // The SQL is encrypted, the suffix is appended, and the combined text is encrypted
                // again, so the result changes with each timestamp even for the same query.
                string sqlx = KSSecurity.Security.Encrypt(hsql);
                sqlx = sqlx + keyt;
                sqlx = KSSecurity.Security.Encrypt(sqlx);
                return sqlx;
                #endregion
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 取得数据集 VIP库
        /// </summary>
        /// <param name="hsql"></param>
        public static DataSet GetPosDataSetBySql_VIP(string hsql)
        {
            if (!SysVar.sWSStatus) return null;
            try
            {
                #region key encode
                string sqlx = GetPosEncodeSQL(hsql);
                // Wraps the encoded SQL in a one-element JSON array with FTimeStamp fixed to "0"
                // and the app id as FSystemID. The whole JSON string is then encrypted before
                // sending.
                string fcommand1 = "[{\"FTimeStamp\":\"0\",\"FSystemID\":\"" + SysVar.sSystemAppID + "\",\"FCommand\":\"" + sqlx + "\"}]";
                fcommand1 = KSSecurity.Security.Encrypt(fcommand1);
                #endregion
                byte[] bs = SysVar.WebServiceVip.GetPosDataSet(fcommand1,SysVar.sSystemSign);
                DataSet retds = UnZipClass.ConvertZipBufferToDataSet(bs);
                return retds;
            }
            catch (Exception er)
            {
                // Unlike most methods here, failures are reported through SysClass.HandlerErr with
                // the exception message before null is returned.
                SysClass.HandlerErr("错误信息:" + er.Message);
                return null;
            }
        }

        public static DataTable GetPosMemberInfo_NoOK(string sNumber)
        {
            if (!SysVar.sWSStatus) return null;
            return null;
        }

        public static DataSet GetPosDataSetBySql(string hsql)
        {
            if (!SysVar.sWSStatus) return null;
            try
            { 
                #region key encode
                // Follows the same encode, wrap and encrypt steps as GetPosDataSetBySql_VIP and
                // calls the same service method.
                string sqlx = GetPosEncodeSQL(hsql);
                string fcommand1 = "[{\"FTimeStamp\":\"0\",\"FSystemID\":\"" + SysVar.sSystemAppID + "\",\"FCommand\":\"" + sqlx + "\"}]";
                fcommand1 = KSSecurity.Security.Encrypt(fcommand1);
                #endregion
                byte[] bs = SysVar.WebServiceVip.GetPosDataSet(fcommand1,SysVar.sSystemSign);
                DataSet retds = UnZipClass.ConvertZipBufferToDataSet(bs);
                return retds;
            }
            catch (Exception er)
            {
                SysClass.HandlerErr("错误信息:" + er.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the first table of the query result, or null when the query fails or the reply
        /// has no tables.
        /// </summary>
        public static DataTable GetPosDataTableBySql(string msql)
        {
            DataSet ds = GetPosDataSetBySql(msql);
            if (ds == null) return null;
            if (ds.Tables.Count == 0) return null;
            DataTable dt = ds.Tables[0];
            return dt;
        }
        #endregion

        /// <summary>
        /// 查询还未发起服务器请求的记录
        /// </summary>
        public static DataTable GetBillOrderNoMore()
        {
            // Reads pending records from the local SQLite service with no web service status
            // check.
            SysSqliteSevice ss = new SysSqliteSevice();
            return ss.GetBillOrderNoMore();
        }



        #region  商品快速查询

        /// <summary>
        /// 根据编码查询商品
        /// </summary> 
        public static DataTable GetSysGoods(string txtCode)
        {
            if (!SysVar.sWSStatus) return null;
            try
            {
                // The code is quoted through SqlText and turned into a one-column DataSet for the
                // goods service.
                string sSql = string.Format(@"select '{0}' as FCode",SqlText(txtCode));
                DataSet ds = DataHelperLocal.GetDataSet(sSql);
                // Uses a separate goods service proxy created here, and no system sign is passed
                // to GetSysGood_Code.
                POS.sysgoods.POSWebService ws = new sysgoods.POSWebService();
                byte[] bs = ws.GetSysGood_Code(UnZipClass.ConvertDataSetToZipBuffer(ds));
                DataSet retds = UnZipClass.ConvertZipBufferToDataSet(bs);
                // A null reply, a missing table collection or an empty one all give null.
                if (retds == null || retds.Tables == null || retds.Tables.Count == 0) return null;
                DataTable dt = retds.Tables[0];
                ws.Dispose();
                return dt;
            }
            catch
            {
                return null;
            }
        }
        #endregion
    }
}
