using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 按单退货: takes the number of the original receipt, typed or scanned. The caller sets the
    /// caption (Text) and lbFlag, and looks the bill up from txtSendKey after OK.
    /// </summary>
    public partial class frmInputReturn : BaseForm.BaseForm
    {
        public frmInputReturn()
        {
            InitializeComponent();
        }

        public override void DoOK()
        {
            this.txtSendKey.Text = this.txtSendKey.Text.Trim();
            if (this.txtSendKey.Text == "")
            {
                MessageBox.Show(this, "请输入单号!", "提示");
                this.txtSendKey.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmInputReturn_Shown(object sender, EventArgs e)
        {
            this.txtSendKey.Focus();
            this.txtSendKey.SelectAll();
        }

        private void frmInputReturn_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    // On a button Enter presses that button.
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
