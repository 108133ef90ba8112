using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 选择导购员: lists the active salespeople of Employee. After OK the caller reads the chosen
    /// EmID from FItemID and the name from FName.
    /// </summary>
    public partial class frmSelEmployee : BaseForm.BaseForm
    {
        public long FItemID { get; private set; }
        public string FName { get; private set; } = "";

        public frmSelEmployee()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Same filter as the main window's salesperson lookup (FDeleted >= 0, FState = 1); the key
        /// matches the code or the name.
        /// </summary>
        private void BindData()
        {
            try
            {
                string sSql = @"SELECT EmID, emzdm, emmc, emtelepho FROM Employee
                    WHERE FDeleted >= 0 AND FState = 1 AND (emzdm LIKE @FKey OR emmc LIKE @FKey) ORDER BY emzdm";
                SQLiteParameter[] pars = { new SQLiteParameter("@FKey", "%" + txtKey.Text.Trim() + "%") };
                binList.DataSource = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
                // Mono's grid binds its columns to the list's fields only when its DataSource is set.
                gridList.DataSource = null;
                gridList.DataSource = binList;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public override void DoOK()
        {
            if (binList.Current == null)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            DataRow dr = ((DataRowView)binList.Current).Row;
            FItemID = CommFunc.ConvertDBNullToInt64(dr["EmID"]);
            FName = CommFunc.ConvertDBNullToString(dr["emmc"]);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmSelEmployee_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void frmSelEmployee_Shown(object sender, EventArgs e)
        {
            txtKey.Focus();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    e.SuppressKeyPress = true;
                    BindData();
                    gridList.Focus();
                    break;
                case 38:
                    binList.MovePrevious();
                    break;
                case 40:
                    binList.MoveNext();
                    break;
            }
        }

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                DoOK();
            }
        }

        private void gridList_DoubleClick(object sender, EventArgs e)
        {
            DoOK();
        }

        private void frmSelEmployee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27)
            {
                this.Close();
            }
        }

        private void btnFiler_Click(object sender, EventArgs e)
        {
            BindData();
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
