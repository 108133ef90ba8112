using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 选择会员: lists the active members of VIP_UserInfo whose card number, phone, WeChat card or
    /// name contains the key in txtKey (BindData). After OK the caller reads the chosen member's
    /// VIP_InterID from txtResult.
    /// </summary>
    public partial class frmGetVipUser : BaseForm.BaseForm
    {
        public frmGetVipUser()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        public void BindData()
        {
            try
            {
                string sSql = @"SELECT VIP_InterID, CardNo, UserName, Telephone, EndDate FROM VIP_UserInfo
                    WHERE CardState > 0 AND (CardNo LIKE @FKey OR Telephone LIKE @FKey OR FWxCardNo LIKE @FKey OR UserName LIKE @FKey)
                    ORDER BY CardNo";
                SQLiteParameter[] pars = { new SQLiteParameter("@FKey", "%" + txtKey.Text.Trim() + "%") };
                binList.DataSource = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
                // Mono's DataGridView maps its columns to the data only when its own DataSource is set.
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
                MessageBox.Show("没有可选择的会员！");
                return;
            }
            DataRow dr = ((DataRowView)binList.Current).Row;
            txtResult.Text = CommFunc.ConvertDBNullToInt64(dr["VIP_InterID"]).ToString();
            this.DialogResult = DialogResult.OK;
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            if (binList.Count > 0)
                gridList.Focus();
            else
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
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmGetVipUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
