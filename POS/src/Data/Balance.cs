using System;
using System.Data;
using System.Data.SQLite;

namespace POS.Data
{
    /// <summary>
    /// Checkout helpers: spreading a whole-bill amount over the lines, the member of a saved
    /// bill, the member's credit permission and the machine clock check.
    /// </summary>
    public class Balance
    {
        /// <summary>
        /// Spreads the amount to collect (dActualAmount) over the sale lines (mFDataType 1) in
        /// proportion to their list amounts; the last line takes the rounding rest so that the
        /// lines add up to dActualAmount. dAmount is the list total it was entered against.
        /// </summary>
        public void AllDiscForAmount(DataTable dtSlaver, decimal dActualAmount, decimal dAmount)
        {
            DataRow[] rows = dtSlaver.Select("mFDataType = 1");
            decimal dListTotal = 0;
            foreach (DataRow dr in rows) dListTotal += CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]);
            if (rows.Length == 0 || dListTotal == 0 || dAmount == 0) return;

            decimal dRest = dActualAmount;
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow dr = rows[i];
                decimal dLineAmount = CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]);
                decimal dQty = CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                decimal dActual = i == rows.Length - 1 ? dRest : Math.Round(dLineAmount * dActualAmount / dListTotal, 2);
                dRest -= dActual;
                dr["mFActualAmount"] = dActual;
                dr["mFDisAmount"] = dLineAmount - dActual;
                if (dLineAmount != 0) dr["mFDiscount"] = Math.Round(dActual / dLineAmount, 4);
                if (dQty != 0) dr["mFActualPrice"] = Math.Round(dActual / dQty, 4);
            }
        }

        /// <summary>
        /// The bill id and member id of a saved sale.
        /// </summary>
        public Tuple<long, long> GetBillMemberID(string sBillNo)
        {
            DataTable dt = SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(), "SELECT KInterID, mVIP_ID FROM Pr_PosK WHERE PBillNo = @PBillNo",
                CommandType.Text, new SQLiteParameter("@PBillNo", sBillNo)).Tables[0];
            if (dt.Rows.Count == 0) return Tuple.Create<long, long>(0, 0);
            return Tuple.Create(CommFunc.ConvertDBNullToInt64(dt.Rows[0]["KInterID"]), CommFunc.ConvertDBNullToInt64(dt.Rows[0]["mVIP_ID"]));
        }

        /// <summary>
        /// Whether the member may buy on credit (VIP_UserInfo.FSheFlag). The limit itself is
        /// kept by the member service, which refuses a credit payment beyond it.
        /// </summary>
        public bool CheckSheFlag(long iMemberID, decimal dAmount)
        {
            if (iMemberID <= 0 || dAmount <= 0) return false;
            DataTable dt = SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(), "SELECT FSheFlag FROM VIP_UserInfo WHERE VIP_InterID = @VIP_InterID",
                CommandType.Text, new SQLiteParameter("@VIP_InterID", iMemberID)).Tables[0];
            if (dt.Rows.Count == 0) return false;
            object value = dt.Rows[0]["FSheFlag"];
            return value is bool ? (bool)value : CommFunc.ConvertDBNullToInt32(value) != 0;
        }

        /// <summary>
        /// The machine clock must not be behind the last day the till worked
        /// (t_SystemPara.FHostDate); a good clock moves that day forward.
        /// </summary>
        public static bool MachTimeTest()
        {
            DataTable dt = DataHelperLocal.GetDataTable("SELECT FHostDate FROM t_SystemPara");
            if (dt == null || dt.Rows.Count == 0) return true;
            DateTime dLast = CommFunc.ConvertDBNullToDateTime(dt.Rows[0]["FHostDate"]);
            if (DateTime.Today < dLast.Date) return false;
            DataHelperLocal.ExecuteSQL("UPDATE t_SystemPara SET FHostDate = @FHostDate",
                new SQLiteParameter[] { new SQLiteParameter("@FHostDate", DateTime.Today.ToString("yyyy-MM-dd")) });
            return true;
        }
    }
}
