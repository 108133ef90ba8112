using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 积分抵现: shows the member's points, the rate (points per yuan) and the cash they are
    /// worth, as filled in by the caller. The cashier confirms or lowers the cash to take in
    /// txtSendKey; OK accepts an amount above 0 and not above 本次可兑 (txtThisConvertAmt), and
    /// the caller reads it back from txtSendKey.
    /// </summary>
    public partial class frmSelVipConvert : BaseForm.BaseForm
    {
        public frmSelVipConvert()
        {
            InitializeComponent();
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            txtSendKey.Focus();
            txtSendKey.SelectAll();
        }

        public override void DoOK()
        {
            decimal dAmt = CommFunc.ConvertDBNullToDecimal(txtSendKey.Text);
            decimal dMax = CommFunc.ConvertDBNullToDecimal(txtThisConvertAmt.Text);
            if (dAmt <= 0)
            {
                MessageBox.Show("请输入兑换金额！");
                txtSendKey.Focus();
                txtSendKey.SelectAll();
                return;
            }
            if (dAmt > dMax)
            {
                MessageBox.Show("兑换金额不能大于本次可兑换金额" + dMax.ToString("#0.00") + "！");
                txtSendKey.Focus();
                txtSendKey.SelectAll();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void txtSendKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                e.SuppressKeyPress = true;
                DoOK();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmSelVipConvert_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
