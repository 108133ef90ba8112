using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 券支付: the bill's lines are listed so the cashier can tick the ones a voucher pays for;
    /// their actual amounts, up to what is due, fill the voucher amount, which can also be typed.
    /// OK takes an amount above 0 and not above what is due; the caller reads it from
    /// mCouponPayAmt and adds it as a 券支付 payment.
    /// </summary>
    public partial class frmCouponPay : BaseForm.BaseForm
    {
        public decimal mCouponPayAmt { get; private set; }

        private decimal dRealAmt = 0;

        /// <param name="dtSlaver">the bill's lines (mFName, mFQty, mFActualAmount)</param>
        /// <param name="sRealAmt">amount due</param>
        public frmCouponPay(DataTable dtSlaver, string sRealAmt)
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
            dRealAmt = CommFunc.ConvertDBNullToDecimal(sRealAmt);
            txtRealAmt.Text = dRealAmt.ToString("#0.00");
            binList.DataSource = dtSlaver;
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            txtAmount.Focus();
        }

        public override void DoOK()
        {
            decimal dAmt = CommFunc.ConvertDBNullToDecimal(txtAmount.Text);
            if (dAmt <= 0)
            {
                MessageBox.Show("请输入券金额！");
                txtAmount.Focus();
                return;
            }
            if (dAmt > dRealAmt)
            {
                MessageBox.Show("券金额不能大于应付金额！");
                txtAmount.Focus();
                txtAmount.SelectAll();
                return;
            }
            mCouponPayAmt = dAmt;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Ticking a line adds its actual amount to the voucher amount, capped at what is due.
        /// </summary>
        private void gridList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || gridList.Columns[e.ColumnIndex].Name != "colSel") return;
            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)gridList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.Value = !(cell.Value is bool && (bool)cell.Value);
            decimal dSum = 0;
            foreach (DataGridViewRow row in gridList.Rows)
            {
                if (row.Cells["colSel"].Value is bool && (bool)row.Cells["colSel"].Value)
                    dSum += CommFunc.ConvertDBNullToDecimal(((DataRowView)row.DataBoundItem)["mFActualAmount"]);
            }
            if (dSum > dRealAmt) dSum = dRealAmt;
            txtAmount.Text = dSum.ToString("#0.00");
        }

        private void txtAmount_KeyDown(object sender, KeyEventArgs e)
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

        private void frmCouponPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
