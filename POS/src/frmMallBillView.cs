using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 商城订单: the online-mall orders downloaded into y_Mall_Master / y_Mall_Detail. An order not
    /// yet handled has FSendFlag 0 (the main window counts those as new orders); 确认发货 sets it
    /// to 1.
    /// </summary>
    public partial class frmMallBillView : BaseLib.BaseForm
    {
        public frmMallBillView()
        {
            InitializeComponent();
            gridMaster.AutoGenerateColumns = false;
            gridDetail.AutoGenerateColumns = false;
        }

        private DataTable GetTable(string sSql, params SQLiteParameter[] pars)
        {
            return SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
        }

        private void btnFiler_Click(object sender, EventArgs e)
        {
            try
            {
                // Index 0 shows the new orders, 1 the handled ones, 2 all of them.
                string sSql = @"SELECT m.KInterID, m.FBillNo, m.FDate, m.FConsignee, m.FTelephone, m.FAddress, m.FDelivery,
                    CASE WHEN IFNULL(m.FSendFlag, 0) = 0 THEN '未处理' ELSE '已发货' END AS FSendName,
                    (SELECT IFNULL(SUM(d.mFRealAmount), 0) FROM y_Mall_Detail d WHERE d.MInterID = m.KInterID) AS FAmount
                    FROM y_Mall_Master m
                    WHERE (@FState = 2 OR (@FState = 0 AND IFNULL(m.FSendFlag, 0) = 0) OR (@FState = 1 AND IFNULL(m.FSendFlag, 0) <> 0))
                    AND (IFNULL(m.FBillNo, '') LIKE @FKey OR IFNULL(m.FTelephone, '') LIKE @FKey OR IFNULL(m.FConsignee, '') LIKE @FKey)
                    ORDER BY m.FDate DESC, m.KInterID DESC";
                // The grid keeps the chosen row of the old list; a shorter new list has no such row.
                binMaster.Position = 0;
                binMaster.DataSource = GetTable(sSql,
                    new SQLiteParameter("@FState", cboState.SelectedIndex),
                    new SQLiteParameter("@FKey", "%" + txtKey.Text.Trim() + "%"));
                // Mono's grid maps its columns to the data only when its own DataSource is set.
                gridMaster.DataSource = null;
                gridMaster.DataSource = binMaster;
                BindDetail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BindDetail()
        {
            long lInterID = 0;
            if (binMaster.Current != null)
                lInterID = CommFunc.ConvertDBNullToInt64(((DataRowView)binMaster.Current).Row["KInterID"]);

            binDetail.DataSource = GetTable(@"SELECT p.prtm AS mFCode, p.prmc AS mFName, d.mFUnitName, d.mFQty, d.mFActualPrice, d.mFRealAmount
                FROM y_Mall_Detail d LEFT OUTER JOIN ProductK p ON d.mFGoodID = p.FItemID
                WHERE d.MInterID = @MInterID ORDER BY d.mEntryNo", new SQLiteParameter("@MInterID", lInterID));
            gridDetail.DataSource = null;
            gridDetail.DataSource = binDetail;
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
        /// 确认发货: marks the chosen order handled.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (binMaster.Current == null)
            {
                MessageBox.Show("没有可选择的订单！");
                return;
            }
            DataRow dr = ((DataRowView)binMaster.Current).Row;
            if (MessageBox.Show("确定订单[" + CommFunc.ConvertDBNullToString(dr["FBillNo"]) + "]已发货吗?", "询问",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            SQLiteParameter[] pars = { new SQLiteParameter("@KInterID", CommFunc.ConvertDBNullToInt64(dr["KInterID"])) };
            string sErr = DataHelperLocal.ExecuteSQL("Update y_Mall_Master set FSendFlag = 1 where KInterID = @KInterID", pars);
            if (sErr != "")
            {
                MessageBox.Show(sErr);
                return;
            }
            btnFiler_Click(null, null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cboState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Visible) btnFiler_Click(null, null);
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                e.SuppressKeyPress = true;
                btnFiler_Click(null, null);
            }
        }

        private void frmMallBillView_KeyDown(object sender, KeyEventArgs e)
        {
            // 27 is Esc and 115 F4, matching the captions.
            switch (e.KeyValue)
            {
                case 27:
                    this.Close();
                    break;
                case 115:
                    btnFiler_Click(null, null);
                    break;
            }
        }

        private void frmMallBillView_Load(object sender, EventArgs e)
        {
            cboState.SelectedIndex = 0;
            btnFiler_Click(null, null);
        }
    }
}
