using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS.Data
{
    /// <summary>
    /// Online mall orders (y_Mall_Master) handed out at the till.
    /// </summary>
    public static class Order
    {
        /// <summary>
        /// Write-off (核销) of a mall order typed as "order number,code": the code must match the
        /// end of the order's telephone number; the order is then marked checked (FCheckFlag 1).
        /// </summary>
        public static void CheckMallOrder(string[] sOrder)
        {
            string sBillNo = sOrder[0].Trim();
            string sCode = sOrder.Length > 1 ? sOrder[1].Trim() : "";
            DataTable dt = SQLiteHelper.ExecuteDataSet(SQLiteHelper.GetConnStr(),
                "SELECT KInterID, FTelephone, FCheckFlag FROM y_Mall_Master WHERE FBillNo = @FBillNo AND FCorpID = @FCorpID",
                CommandType.Text, new SQLiteParameter("@FBillNo", sBillNo), new SQLiteParameter("@FCorpID", SysVar.iCorpID)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("订单[" + sBillNo + "]不存在！", "提示");
                return;
            }
            DataRow dr = dt.Rows[0];
            if (CommFunc.ConvertDBNullToInt32(dr["FCheckFlag"]) == 1)
            {
                MessageBox.Show("订单[" + sBillNo + "]已核销，不能重复核销！", "提示");
                return;
            }
            string sTelephone = CommFunc.ConvertDBNullToString(dr["FTelephone"]).Trim();
            if (sCode == "" || !sTelephone.EndsWith(sCode))
            {
                MessageBox.Show("核销码不正确！", "提示");
                return;
            }
            DataHelperLocal.ExecuteSQL("UPDATE y_Mall_Master SET FCheckFlag = 1 WHERE KInterID = @KInterID",
                new SQLiteParameter[] { new SQLiteParameter("@KInterID", CommFunc.ConvertDBNullToInt64(dr["KInterID"])) });
            MessageBox.Show("订单[" + sBillNo + "]核销成功。", "提示");
        }
    }
}
