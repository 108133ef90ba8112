using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 选择服务: lists the services the member sMemberID can buy, from head office through
    /// SysMemberService.GetMemberServiceInfo (list data type 5, the next after the timed-card
    /// types 1-4); the key in txtKey narrows the list by number or name. After OK the caller reads
    /// the chosen service from Service_Row (FItemID, FName, FAmount, FDepositAmt).
    /// </summary>
    public partial class frmGetMemberService : BaseForm.BaseForm
    {
        public long sMemberID = 0;
        public DataRow Service_Row = null;

        private DataTable dtService = null;
        private const int iServiceDataType = 5;

        public frmGetMemberService()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void frmGetMemberService_Load(object sender, EventArgs e)
        {
            try
            {
                dtService = new SysMemberService().GetMemberServiceInfo(txtKey.Text.Trim(), iServiceDataType, sMemberID);
                if (dtService == null)
                {
                    MessageBox.Show("无法访问远程服务器。");
                    return;
                }
                binList.DataSource = dtService;
                // Mono's DataGridView maps its columns to the data only when its own DataSource is set.
                gridList.DataSource = null;
                gridList.DataSource = binList;
                A_SetFilter();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            txtKey.Focus();
        }

        /// <summary>
        /// Filters the loaded list in memory by number or name.
        /// </summary>
        private void A_SetFilter()
        {
            if (dtService == null) return;
            string sKey = txtKey.Text.Trim();
            if (sKey == "")
            {
                binList.Filter = "";
                return;
            }
            sKey = frmGetMemberTime.A_EscapeLike(sKey);
            string sFilter = string.Format("FName LIKE '%{0}%'", sKey);
            if (dtService.Columns.Contains("FNumber")) sFilter += string.Format(" OR FNumber LIKE '%{0}%'", sKey);
            binList.Filter = sFilter;
        }

        public override void DoOK()
        {
            if (binList.Current == null)
            {
                MessageBox.Show("没有可选择的服务！");
                return;
            }
            Service_Row = ((DataRowView)binList.Current).Row;
            this.DialogResult = DialogResult.OK;
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    e.SuppressKeyPress = true;
                    A_SetFilter();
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
            A_SetFilter();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmGetMemberService_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
