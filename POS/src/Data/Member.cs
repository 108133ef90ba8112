using System;
using System.Data;
using System.Data.SQLite;
using System.Threading;
using System.Windows.Forms;

namespace POS.Data
{
    /// <summary>
    /// Member deposits (stored value and timed cards) as kept in VIP_SpareJe: the local record of
    /// a deposit, its order state at the member service, and its refund. With the local member
    /// pool (sMemberPoolType 1) the orders live in the local tables and SysSqliteSevice serves
    /// them instead of the service.
    /// </summary>
    public class Member
    {
        /// <summary>
        /// The order state found by CheckRechargeStatus: the reply row of the member service
        /// (FCurrentStateID below 0 is a refusal with FMessage, FStatus 82 is done).
        /// </summary>
        public DataTable ResultTable = null;

        /// <summary>
        /// Polls the state of an order: (order id, step 0 = order registered / 1 = applied, queue
        /// id, bill number).
        /// </summary>
        public void CheckRechargeStatus(Tuple<long, int, string, string> param)
        {
            CheckRechargeStatus(param.Item1, param.Item2, param.Item3, param.Item4);
        }

        /// <summary>
        /// Polls the state of an order: (order id, step, queue id).
        /// </summary>
        public void CheckRechargeStatus(Tuple<long, int, string> param)
        {
            CheckRechargeStatus(param.Item1, param.Item2, param.Item3, "");
        }

        /// <summary>
        /// Asks for the order state up to five times, two seconds apart, until it is known: for
        /// step 0 any reply, for step 1 a done (82) or refused order.
        /// </summary>
        private void CheckRechargeStatus(long sBillOrderID, int iBillType, string sQueueID, string sBillNo)
        {
            ResultTable = null;
            for (int i = 0; i < 5; i++)
            {
                if (i > 0) Thread.Sleep(2000);
                try
                {
                    if (SysVar.sMemberPoolType == 1)
                    {
                        ResultTable = GetLocalOrderState(sBillOrderID);
                    }
                    else
                    {
                        DataSet ds = UnZipClass.ConvertZipBufferToDataSet(SysWcfSeviceMember.GetMemberDpOrderState(iBillType, sBillOrderID, sQueueID ?? "", sBillNo ?? ""));
                        ResultTable = (ds == null || ds.Tables.Count == 0) ? null : ds.Tables[0];
                    }
                }
                catch (Exception ex)
                {
                    SysClass.HandlerErr("CheckRechargeStatus " + sBillOrderID.ToString() + ":" + ex.Message);
                    ResultTable = null;
                }
                if (ResultTable == null || ResultTable.Rows.Count == 0) continue;
                DataRow dr = ResultTable.Rows[0];
                if (iBillType == 0 || Value(dr, "FCurrentStateID") < 0 || Value(dr, "FStatus") >= (int)SysVar.EM_VIPOrderStatus.Success) return;
            }
        }

        private static int Value(DataRow dr, string sColumn)
        {
            return dr.Table.Columns.Contains(sColumn) ? CommFunc.ConvertDBNullToInt32(dr[sColumn]) : 0;
        }

        /// <summary>
        /// The order in the local member pool, in the shape of the service's reply.
        /// </summary>
        private static DataTable GetLocalOrderState(long sBillOrderID)
        {
            return Query(@"SELECT c.FRemark AS FMessage, b.VIP_InterID AS FItemID, b.mSpareJe AS FAmount, b.FQty, b.mSpareFs AS FPoint,
                    0 AS FStockQty, 0 AS FDetailID, c.FEntryID, 0 AS FSheAmount, 0 AS FSheBakAmount, c.FDataType, c.FPosOrderNo AS FBillNo,
                    c.FStatus, c.FCurrentStateID, c.FRemark AS FMsg
                    FROM VIP_UserInfo AS b JOIN t_MemberDepositOrder AS c ON b.VIP_InterID = c.FMemberID WHERE c.FBillOrderID = @FBillOrderID",
                new SQLiteParameter("@FBillOrderID", sBillOrderID));
        }

        /// <summary>
        /// The member's card number, sent with deposit orders.
        /// </summary>
        public static string getMemberNumber(long iMemberID)
        {
            DataTable dt = Query("SELECT CardNo FROM VIP_UserInfo WHERE VIP_InterID = @VIP_InterID",
                new SQLiteParameter("@VIP_InterID", iMemberID));
            return dt.Rows.Count == 0 ? "" : CommFunc.ConvertDBNullToString(dt.Rows[0]["CardNo"]);
        }

        /// <summary>
        /// Writes the local record of a deposit (VIP_SpareJe, state 80 until it is paid) before
        /// the money is taken. Returns the record id, the remark, the head office shift id and the
        /// deposit kind (3 for a timed card) through the ref arguments.
        /// </summary>
        public static bool SaveLocalDepositeData(long iEmployeeID, bool bAddTimes, DataRow drTime, string sBillNo, int iTimeID,
            long iMemberID, decimal dTotalAmt, decimal dAmount, decimal dSpareJeIn, int iPayType, long sBillOrderID,
            ref string sRemark, ref int iLocalID, ref long iClassID, ref int iDataType, decimal dQty, decimal dRealQty)
        {
            try
            {
                if (bAddTimes)
                {
                    iDataType = (int)SysVar.EM_VIPDeposit.AddTimes;
                    sRemark = "前台充次卡[" + (drTime == null ? "" : CommFunc.ConvertDBNullToString(drTime["FName"])) + "]";
                }
                else if (sRemark == "")
                {
                    sRemark = dAmount < 0 ? "前台充值退款" : "前台充值";
                }

                iLocalID = new SysFunction().GetMaxID("VIP_SpareJe", "KInterID");
                iClassID = SysFunction.GetHeaQClassID(SysVar.iClassID);

                string sSql = @"INSERT INTO VIP_SpareJe(KInterID,mVIPID,mClassID,mHandlersID,mVIPSpareJe,mActualAmount,mTotalAmount,mDate,mDatatype,mspace,
                        FBillNo,FBillAmount,FPayTypeID,FStockID,FPosClassID,POS_Trace,FEntryID,mInterID,FSheAmount,FSheBakAmount,FStatus,FBillOrderID,
                        FCurrentStateID,FQty,FRealQty,FMemberTimeID,FEmplID)
                        VALUES(@KInterID,@mVIPID,@mClassID,@mHandlersID,@mVIPSpareJe,@mActualAmount,@mTotalAmount,@mDate,@mDatatype,@mspace,
                        @FBillNo,0,@FPayTypeID,@FStockID,@FPosClassID,@POS_Trace,0,0,0,0,80,@FBillOrderID,0,@FQty,@FRealQty,@FMemberTimeID,@FEmplID)";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@KInterID", iLocalID),
                    new SQLiteParameter("@mVIPID", iMemberID),
                    new SQLiteParameter("@mClassID", SysVar.iClassID),
                    new SQLiteParameter("@mHandlersID", SysVar.iUserID),
                    new SQLiteParameter("@mVIPSpareJe", dTotalAmt),
                    new SQLiteParameter("@mActualAmount", dAmount),
                    new SQLiteParameter("@mTotalAmount", dSpareJeIn + dTotalAmt),
                    new SQLiteParameter("@mDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                    new SQLiteParameter("@mDatatype", iDataType),
                    new SQLiteParameter("@mspace", sRemark),
                    new SQLiteParameter("@FBillNo", sBillNo),
                    new SQLiteParameter("@FPayTypeID", iPayType),
                    new SQLiteParameter("@FStockID", SysVar.iStockID),
                    new SQLiteParameter("@FPosClassID", iClassID),
                    new SQLiteParameter("@POS_Trace", SysVar.mPOS_Trace),
                    new SQLiteParameter("@FBillOrderID", sBillOrderID),
                    new SQLiteParameter("@FQty", dQty),
                    new SQLiteParameter("@FRealQty", dRealQty),
                    new SQLiteParameter("@FMemberTimeID", iTimeID),
                    new SQLiteParameter("@FEmplID", iEmployeeID)
                };
                string sErr = DataHelperLocal.ExecuteSQL(sSql, parameters);
                if (sErr != "")
                {
                    MessageBox.Show("保存本地充值记录失败：" + sErr);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存本地充值记录失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes the local record of a deposit the member service did not accept.
        /// </summary>
        public static void RemovePeposite(int iLocalID)
        {
            DataHelperLocal.ExecuteSQL("DELETE FROM VIP_SpareJe WHERE KInterID = @KInterID",
                new SQLiteParameter[] { new SQLiteParameter("@KInterID", iLocalID) });
        }

        /// <summary>
        /// Checks that a deposit can still be refunded: the member must still hold the money (or
        /// the timed-card count) it brought. msg keeps the caller's text when that fails.
        /// </summary>
        public static bool PosRechargeRefCheck(long sBillOrderID, int iDataType, ref string msg)
        {
            DataRow dr = GetDeposit(sBillOrderID);
            if (dr == null)
            {
                msg = "订单未找到，退款失败。";
                return false;
            }
            if (SysVar.sMemberPoolType == 1)
            {
                return new SysSqliteSevice().PosRechargeRefCheck(dr, ref msg);
            }

            string sSql = string.Format("SELECT FAmount, FQty FROM t_Member WHERE FItemID = {0}", CommFunc.ConvertDBNullToInt64(dr["mVIPID"]));
            DataTable dt = SysWcfSevice.GetPosDataTableBySql(sSql);
            if (dt == null || dt.Rows.Count == 0)
            {
                msg = "远程服务器无法访问，不能退款。";
                return false;
            }
            if (iDataType == (int)SysVar.EM_VIPDeposit.Amount)
                return CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FAmount"]) >= CommFunc.ConvertDBNullToDecimal(dr["mVIPSpareJe"]);
            if (iDataType == (int)SysVar.EM_VIPDeposit.AddTimes)
                return CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["FQty"]) >= CommFunc.ConvertDBNullToDecimal(dr["FQty"]);
            return true;
        }

        /// <summary>
        /// Refunds a deposit at the member service (or in the local pool). Returns the service's
        /// reply row (FItemID, FAmount, FQty, FPoint, FEntryID: the member's new balances), or
        /// null when the refund did not happen.
        /// </summary>
        public static DataTable PosRechargeRefund(long sBillOrderID, bool bShowMsg)
        {
            DataRow dr = GetDeposit(sBillOrderID);
            if (dr == null)
            {
                if (bShowMsg) MessageBox.Show("订单未找到，退款失败。");
                return null;
            }
            if (SysVar.sMemberPoolType == 1)
            {
                return new SysSqliteSevice().SetMemberRechargeRefund(dr);
            }

            DataSet ds = SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(),
                @"SELECT FBillOrderID, @FCorpID AS FCorpID, mVIPID AS FMemberID, mHandlersID AS FUserID, @FSystemAppID AS FSystemAppID,
                    1 AS FBillType, @FClassID AS FClassID, @FStockID AS FStockID, FBillOrderID AS FBillID FROM VIP_SpareJe WHERE KInterID = @KInterID",
                CommandType.Text,
                new SQLiteParameter("@FCorpID", SysVar.iCorpID),
                new SQLiteParameter("@FSystemAppID", SysVar.sSystemAppID),
                new SQLiteParameter("@FClassID", SysVar.iClassID),
                new SQLiteParameter("@FStockID", SysVar.iStockID),
                new SQLiteParameter("@KInterID", CommFunc.ConvertDBNullToInt64(dr["KInterID"])));
            byte[] buffer = SysWcfSeviceMember.DepositeRefund(ds);
            DataSet dsRet = buffer == null ? null : UnZipClass.ConvertZipBufferToDataSet(buffer);
            if (dsRet == null || dsRet.Tables.Count == 0 || dsRet.Tables[0].Rows.Count == 0)
            {
                if (bShowMsg) MessageBox.Show("退款失败，可能是远程服务器无法连接!");
                return null;
            }
            DataTable dt = dsRet.Tables[0];
            if (Value(dt.Rows[0], "FCurrentStateID") < 0)
            {
                if (bShowMsg) MessageBox.Show(dt.Columns.Contains("FMessage") ? CommFunc.ConvertDBNullToString(dt.Rows[0]["FMessage"]) : "退款失败。");
                return null;
            }
            return dt;
        }

        /// <summary>
        /// The first local record of a deposit order.
        /// </summary>
        private static DataRow GetDeposit(long sBillOrderID)
        {
            DataTable dt = Query("SELECT * FROM VIP_SpareJe WHERE FBillOrderID = @FBillOrderID ORDER BY KInterID LIMIT 1",
                new SQLiteParameter("@FBillOrderID", sBillOrderID));
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        private static DataTable Query(string sSql, params SQLiteParameter[] parameters)
        {
            return SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(), sSql, CommandType.Text, parameters).Tables[0];
        }
    }
}
