using System;
using System.Data;
using System.Data.SQLite;

namespace POS.Data
{
    /// <summary>
    /// Coupons given for a purchase (消费赠送购物券): an active promotion of the shop that names a
    /// coupon (t_SalesPromotion.FCouponID) sends FSendCouponQty of it to the member when the
    /// bill reaches its threshold FMax.
    /// </summary>
    public class GiveCoupon
    {
        private readonly DataTable dtMaster;
        private readonly DataTable dtPay;
        /// <summary>
        /// The kind of bill the coupons are given for (0 a sale).
        /// </summary>
        private readonly int iBillType;

        public GiveCoupon(DataTable dtMaster, DataTable dtSlaver, DataTable dtPay, int iBillType)
        {
            this.dtMaster = dtMaster;
            this.dtPay = dtPay;
            this.iBillType = iBillType;
        }

        /// <summary>
        /// Sends the coupons the bill earned to the member through the head office. The part of
        /// the bill paid with coupons does not count towards the threshold.
        /// </summary>
        public void SendCoupon(string sBillNo, long iMemberID)
        {
            if (iMemberID <= 0 || dtMaster == null || dtMaster.Rows.Count == 0) return;
            try
            {
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PRealAmount"]);
                if (dtPay != null && dtPay.Columns.Contains("FPayIndex") && dtPay.Columns.Contains("POS_PayJe"))
                    dAmount -= CommFunc.ConvertDBNullToDecimal(dtPay.Compute("sum(POS_PayJe)", "FPayIndex = 3"));
                if (dAmount <= 0) return;

                DataTable dt = SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(),
                    @"SELECT FItemID, FNumber, FCouponID, FSendCouponQty FROM t_SalesPromotion
                    WHERE Date(FStartDate,'localtime') <= Date('now','localtime') AND Date(FEndDate,'localtime') >= Date('now','localtime')
                    AND strftime('%H:%M:%S',FStartTime) <= strftime('%H:%M:%S',Time('now','localtime'))
                    AND strftime('%H:%M:%S',FEndTime) >= strftime('%H:%M:%S',Time('now','localtime'))
                    AND FStockID = @FStockID AND FState = 1 AND (FBuyerID = 0 OR FBuyerID = 2)
                    AND ifnull(FCouponID,0) > 0 AND ifnull(FMax,0) <= @FAmount",
                    CommandType.Text, new SQLiteParameter("@FStockID", SysVar.iStockID), new SQLiteParameter("@FAmount", (double)dAmount)).Tables[0];
                foreach (DataRow dr in dt.Rows)
                {
                    int iQty = CommFunc.ConvertDBNullToInt32(dr["FSendCouponQty"]);
                    if (iQty <= 0) iQty = 1;
                    if (SysWcfSevice.SetMemberCoupon(sBillNo, iMemberID, CommFunc.ConvertDBNullToInt64(dr["FCouponID"]), iQty) == null)
                        SysClass.HandlerErr("SendCoupon " + sBillNo + " [" + CommFunc.ConvertDBNullToString(dr["FNumber"]) + "] (" + iBillType.ToString() + "): 赠送购物券失败");
                }
            }
            catch (Exception ex)
            {
                SysClass.HandlerErr("SendCoupon " + sBillNo + ":" + ex.Message);
            }
        }
    }
}
