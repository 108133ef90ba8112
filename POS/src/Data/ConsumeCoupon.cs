using System.Data;

namespace POS.Data
{
    /// <summary>
    /// The member's coupons offered at checkout (bGetCouponID 2 asks the cashier, 3 uses them
    /// at once): the coupons marked FSFlag 1 are the ones to take.
    /// </summary>
    public class ConsumeCoupon
    {
        private readonly DataTable dtCoupon;
        private readonly DataTable dtMaster;
        private readonly decimal dBillAmount;

        /// <summary>
        /// dtCoupon holds the member's coupons (FItemID, FNumber, FAmount); without it they are
        /// fetched from the head office for the member of dtMaster.
        /// </summary>
        public ConsumeCoupon(DataTable dtCoupon, DataTable dtMaster, DataTable dtSlaver, decimal dBillAmount)
        {
            this.dtCoupon = dtCoupon;
            this.dtMaster = dtMaster;
            this.dBillAmount = dBillAmount;
        }

        /// <summary>
        /// The member's coupons with FSFlag 1 on those to use: the largest first while they fit
        /// into the bill amount, at most SysVar.mCouponCount of them when that is set. Null when
        /// the coupons cannot be had.
        /// </summary>
        public DataTable getUseageCoupon()
        {
            DataTable dt = dtCoupon;
            if (dt == null)
            {
                if (dtMaster == null || dtMaster.Rows.Count == 0) return null;
                long iMemberID = CommFunc.ConvertDBNullToInt64(dtMaster.Rows[0]["mVIP_ID"]);
                if (iMemberID <= 0) return null;
                dt = SysWcfSevice.GetCouponSend("", iMemberID);
                if (dt == null) return null;
            }
            dt = dt.Copy();
            if (!dt.Columns.Contains("FSFlag")) dt.Columns.Add("FSFlag", typeof(int));
            if (!dt.Columns.Contains("FAmount")) return dt;

            decimal dRest = dBillAmount;
            int iCount = 0;
            foreach (DataRow dr in dt.Select("", "FAmount DESC"))
            {
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
                bool bUse = dAmount > 0 && dAmount <= dRest && (SysVar.mCouponCount <= 0 || iCount < SysVar.mCouponCount);
                dr["FSFlag"] = bUse ? 1 : 0;
                if (bUse)
                {
                    dRest -= dAmount;
                    iCount++;
                }
            }
            return dt;
        }

        /// <summary>
        /// The amount paid with the member's coupons (FPayIndex 3 rows that carry a coupon id) in
        /// a payment table.
        /// </summary>
        public static decimal GetCouponAmount(DataTable dtPay)
        {
            if (dtPay == null || !dtPay.Columns.Contains("FCouSendID")) return 0;
            return CommFunc.ConvertDBNullToDecimal(dtPay.Compute("sum(POS_PayJe)", "FPayIndex = 3 and FCouSendID > 0"));
        }
    }
}
