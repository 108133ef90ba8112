using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 销售查询: the sales bills (Pr_PosK) of a date range, with the lines (Pr_PosMx) and payments
    /// (Pr_PosPay) of the chosen bill, and reprint of its receipt.
    /// </summary>
    public partial class frmPosView : BaseLib.BaseForm
    {
        public frmPosView()
        {
            InitializeComponent();
            gridMaster.AutoGenerateColumns = false;
            gridDetail.AutoGenerateColumns = false;
            gridPay.AutoGenerateColumns = false;
        }

        private DataTable GetTable(string sSql, params SQLiteParameter[] pars)
        {
            return SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
        }

        private void btnFiler_Click(object sender, EventArgs e)
        {
            try
            {
                string sSql = @"SELECT k.KInterID, k.PBillNo, k.PPOSTime, k.PAmount, k.PRealAmount,
                    IFNULL(k.PDisAmount, 0) + IFNULL(k.PReduceAmount, 0) AS PDisAmount, k.FQty, h.hamc, v.CardNo
                    FROM Pr_PosK k LEFT OUTER JOIN handlers h ON k.mczyID = h.haID
                    LEFT OUTER JOIN VIP_UserInfo v ON k.mVIP_ID = v.VIP_InterID
                    WHERE date(k.PPOSTime) >= @FBegin AND date(k.PPOSTime) <= @FEnd AND IFNULL(k.PBillNo, '') LIKE @FKey
                    ORDER BY k.KInterID DESC";
                DataTable dt = GetTable(sSql,
                    new SQLiteParameter("@FBegin", dtpBegin.Value.ToString("yyyy-MM-dd")),
                    new SQLiteParameter("@FEnd", dtpEnd.Value.ToString("yyyy-MM-dd")),
                    new SQLiteParameter("@FKey", "%" + txtKey.Text.Trim() + "%"));
                binMaster.DataSource = dt;
                // Mono's grid binds its columns to the list's fields only when its DataSource is set.
                gridMaster.DataSource = null;
                gridMaster.DataSource = binMaster;

                lbl_Total.Text = string.Format("单数:{0}  实收合计:{1}", dt.Rows.Count,
                    CommFunc.ConvertDBNullToDecimal(dt.Compute("sum(PRealAmount)", "")).ToString("#0.00"));
                BindDetail();
                gridMaster.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Lines and payments of the current bill.
        /// </summary>
        private void BindDetail()
        {
            long lInterID = 0;
            if (binMaster.Current != null)
                lInterID = CommFunc.ConvertDBNullToInt64(((DataRowView)binMaster.Current).Row["KInterID"]);

            binDetail.DataSource = GetTable(@"SELECT m.mFQty, m.mFPrice, m.mFDiscount, m.mFActualPrice, m.mFActualAmount,
                p.prtm AS mFCode, p.prmc AS mFName
                FROM Pr_PosMx m LEFT OUTER JOIN ProductK p ON m.mFItemID = p.FItemID
                WHERE m.MInterID = @MInterID ORDER BY m.mEntryNO", new SQLiteParameter("@MInterID", lInterID));
            binPay.DataSource = GetTable(@"SELECT b.mpayname, a.POS_PayJe
                FROM Pr_PosPay a LEFT OUTER JOIN PayTypeInfo b ON a.POS_PayID = b.mpayid
                WHERE a.MInterID = @MInterID", new SQLiteParameter("@MInterID", lInterID));
            // Mono's grids bind their columns to the lists' fields only when their DataSource is set.
            gridDetail.DataSource = null;
            gridDetail.DataSource = binDetail;
            gridPay.DataSource = null;
            gridPay.DataSource = binPay;
        }

        private void gridMaster_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                BindDetail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 重打小票, as the main window's keypad + does.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (binMaster.Current == null)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            string sBillNo = CommFunc.ConvertDBNullToString(((DataRowView)binMaster.Current).Row["PBillNo"]);
            if (sBillNo == "") return;
            new SysPrint().setPrinDataPos(sBillNo, true, false);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                e.SuppressKeyPress = true;
                btnFiler_Click(null, null);
            }
        }

        private void frmPosView_KeyDown(object sender, KeyEventArgs e)
        {
            // 27 is Esc, 115 F4 and 116 F5, matching the captions.
            switch (e.KeyValue)
            {
                case 27:
                    this.Close();
                    break;
                case 115:
                    btnFiler_Click(null, null);
                    break;
                case 116:
                    btnPrint_Click(null, null);
                    break;
            }
        }

        private void frmPosView_Load(object sender, EventArgs e)
        {
            dtpBegin.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today;
            btnFiler_Click(null, null);
        }
    }
}
