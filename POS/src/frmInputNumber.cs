using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 数字录入: the caller sets lbFlag to say what is asked for and reads txtSendKey after OK.
    /// </summary>
    public partial class frmInputNumber : BaseForm.BaseForm
    {
        /// <summary>
        /// dValue is shown as the starting value; 0 leaves the box empty.
        /// </summary>
        public frmInputNumber(double dValue)
        {
            InitializeComponent();
            if (dValue != 0) this.txtSendKey.Text = dValue.ToString();
        }

        public frmInputNumber(int iValue)
            : this((double)iValue)
        {
        }

        /// <summary>
        /// Only a text that reads as a number is accepted.
        /// </summary>
        public override void DoOK()
        {
            decimal dValue;
            if (!decimal.TryParse(this.txtSendKey.Text.Trim(), out dValue))
            {
                MessageBox.Show(this, "请输入正确的数值!", "提示");
                this.txtSendKey.Focus();
                this.txtSendKey.SelectAll();
                return;
            }
            this.txtSendKey.Text = this.txtSendKey.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void frmInputNumber_Shown(object sender, EventArgs e)
        {
            this.txtSendKey.Focus();
            this.txtSendKey.SelectAll();
        }

        private void txtSendKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace, Enter, one leading '-' and one '.' are let through.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != '-' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && (((TextBox)sender).SelectionStart != 0 || ((TextBox)sender).Text.IndexOf("-") >= 0))
                e.Handled = true;
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") >= 0)
                e.Handled = true;
        }

        private void frmInputNumber_KeyDown(object sender, KeyEventArgs e)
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
