using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 字符录入: card numbers, phone numbers, codes and passwords. The caller sets the caption
    /// (Text), lbFlag and, for a password, txtSendKey.PasswordChar, and reads txtSendKey after OK.
    /// </summary>
    public partial class frmInputCharKey : BaseForm.BaseForm
    {
        public frmInputCharKey()
        {
            InitializeComponent();
        }

        public override void DoOK()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmInputCharKey_Shown(object sender, EventArgs e)
        {
            this.txtSendKey.Focus();
            this.txtSendKey.SelectAll();
        }

        private void frmInputCharKey_KeyDown(object sender, KeyEventArgs e)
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
