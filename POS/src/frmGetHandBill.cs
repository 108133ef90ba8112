using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 取单: lists the held bills of Temp_Pr_PosK with the lines of the chosen one. After OK the
    /// caller reads the bill's KInterID from mKinterID and copies its lines from gridPos.DataSource
    /// (a DataTable of Temp_Pr_PosMx rows).
    /// </summary>
    public partial class frmGetHandBill : BaseForm.BaseForm
    {
        public long mKinterID = 0;

        public frmGetHandBill()
        {
            InitializeComponent();
            gridBill.AutoGenerateColumns = false;
            gridPos.AutoGenerateColumns = false;
        }

        private void BindBill()
        {
            try
            {
                string sSql = @"SELECT k.KInterID, k.PPOSTime, h.hamc AS FUserName,
                    (SELECT COUNT(*) FROM Temp_Pr_PosMx m WHERE m.MInterID = k.KInterID) AS FLineCount,
                    (SELECT IFNULL(SUM(m.mFActualAmount), 0) FROM Temp_Pr_PosMx m WHERE m.MInterID = k.KInterID) AS FAmount
                    FROM Temp_Pr_PosK k LEFT OUTER JOIN handlers h ON k.mczyID = h.haID
                    ORDER BY k.KInterID";
                binBill.DataSource = DataHelperLocal.GetDataTable(sSql);
                // Mono's grid binds its columns to the list's fields only when its DataSource is set.
                gridBill.DataSource = null;
                gridBill.DataSource = binBill;
                BindPos();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads the lines of the current held bill into gridPos.
        /// </summary>
        private void BindPos()
        {
            long lInterID = 0;
            if (binBill.Current != null)
                lInterID = CommFunc.ConvertDBNullToInt64(((DataRowView)binBill.Current).Row["KInterID"]);

            string sSql = "SELECT * FROM Temp_Pr_PosMx WHERE MInterID = @MInterID ORDER BY rowid";
            SQLiteParameter[] pars = { new SQLiteParameter("@MInterID", lInterID) };
            gridPos.DataSource = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
        }

        public override void DoOK()
        {
            if (binBill.Current == null)
            {
                MessageBox.Show("没有挂单！");
                return;
            }
            BindPos();
            mKinterID = CommFunc.ConvertDBNullToInt64(((DataRowView)binBill.Current).Row["KInterID"]);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmGetHandBill_Load(object sender, EventArgs e)
        {
            BindBill();
        }

        private void gridBill_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                BindPos();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void gridBill_DoubleClick(object sender, EventArgs e)
        {
            DoOK();
        }

        private void frmGetHandBill_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    if (this.ActiveControl is Button) break;
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    DoOK();
                    break;
                case 27:
                    this.Close();
                    break;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
