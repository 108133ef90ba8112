using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 选择次卡: lists the timed-card plans on offer to the member sMemberID (data type 1 through
    /// SysMemberService.GetPosDataTableFrom: the local pool or head office); the key in txtKey
    /// narrows the list by number or name. After OK the caller reads the chosen plan from
    /// Time_Row (FItemID, FName, FAmount, FTime ...).
    /// </summary>
    public partial class frmGetMemberTime : BaseForm.BaseForm
    {
        public long sMemberID = 0;
        public DataRow Time_Row = null;

        private DataTable dtTime = null;

        public frmGetMemberTime()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void frmGetMemberTime_Load(object sender, EventArgs e)
        {
            try
            {
                dtTime = new SysMemberService().GetPosDataTableFrom(txtKey.Text.Trim(), 1, sMemberID);
                if (dtTime == null)
                {
                    MessageBox.Show("无法访问远程服务器。");
                    return;
                }
                binList.DataSource = dtTime;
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
            if (dtTime == null) return;
            string sKey = txtKey.Text.Trim();
            if (sKey == "")
            {
                binList.Filter = "";
                return;
            }
            sKey = A_EscapeLike(sKey);
            binList.Filter = string.Format("FNumber LIKE '%{0}%' OR FName LIKE '%{0}%'", sKey);
        }

        /// <summary>
        /// Makes typed text literal inside a DataView LIKE pattern.
        /// </summary>
        internal static string A_EscapeLike(string sKey)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in sKey)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public override void DoOK()
        {
            if (binList.Current == null)
            {
                MessageBox.Show("没有可选择的次卡！");
                return;
            }
            Time_Row = ((DataRowView)binList.Current).Row;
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

        private void frmGetMemberTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
