using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace NorlaDor
{
    partial class PosDataExchange
    {
        public PosDataExchange()
        {
            Report.FetchRecord += ReportFetchRecord;
        }

        /// <summary>
        /// Prints a downloaded mall order on the template the till's settings choose
        /// (t_SystemPara.FMallBillPrinFlag: 0 出库单 Report\MallBillOut.grf, 1 小票
        /// Report\MallTicket.grf); nothing is printed without the template.
        /// </summary>
        private void PrintMallBill(long KInterID)
        {
            try
            {
                DataTable dt = DataHelperLocal.GetDataTable("SELECT FMallBillPrinFlag FROM t_SystemPara");
                string sFile = Application.StartupPath + "\\Report\\MallBillOut.grf";
                if (dt != null && dt.Rows.Count > 0 && CommonFun.ConvertToInt(dt.Rows[0]["FMallBillPrinFlag"]) == 1)
                    sFile = Application.StartupPath + "\\Report\\MallTicket.grf";
                if (!Report.LoadFromFile(sFile))
                    return;

                dt_report = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon,
                    @"SELECT m.FBillNo, m.FDate, m.FConsignee, m.FTelephone, m.FAddress, p.FNumber, p.prmc, p.ggxh, p.prtm,
                    d.mFUnitName AS UnitName, d.mFQty, d.mFActualPrice, d.mFRealAmount
                    FROM y_Mall_Master m INNER JOIN y_Mall_Detail d ON d.MInterID = m.KInterID
                    LEFT OUTER JOIN ProductK p ON p.FItemID = d.mFGoodID
                    WHERE m.KInterID = @KInterID ORDER BY d.mEntryNo",
                    CommandType.Text, new SQLiteParameter("@KInterID", KInterID)).Tables[0];
                Report.Print(false);
            }
            catch (Exception ex)
            {
                if (SetLog != null)
                    SetLog(System.DateTime.Now.ToString() + "打印商城订单异常:" + ex.Message + "\r\n");
            }
        }
    }
}
