using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 可用购物券: lists the member's coupons that fit this bill (setCouponData) with their tick
    /// in FSFlag. The cashier ticks the ones to use; the ticks are written straight back to
    /// FSFlag (1 used, 0 not), and after OK the caller tenders every row with FSFlag = 1.
    /// </summary>
    public partial class frmAutoCoupon : BaseForm.BaseForm
    {
        public decimal billAmount = 0;

        private DataTable dtCoupon = null;

        public DataTable setCouponData
        {
            set
            {
                dtCoupon = value;
                binList.DataSource = dtCoupon;
            }
        }

        public frmAutoCoupon()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            txtBillAmount.Text = billAmount.ToString("#0.00");
            foreach (DataGridViewRow row in gridList.Rows)
            {
                row.Cells["colSel"].Value = CommFunc.ConvertDBNullToInt32(((DataRowView)row.DataBoundItem)["FSFlag"]) == 1;
            }
            A_SumSelected();
            gridList.Focus();
        }

        private void A_SumSelected()
        {
            decimal dSum = 0;
            if (dtCoupon != null)
            {
                foreach (DataRow dr in dtCoupon.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    if (CommFunc.ConvertDBNullToInt32(dr["FSFlag"]) == 1) dSum += CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
                }
            }
            txtSelAmount.Text = dSum.ToString("#0.00");
        }

        private void A_ToggleRow(int iRow)
        {
            if (iRow < 0) return;
            DataGridViewRow row = gridList.Rows[iRow];
            bool bSel = !(row.Cells["colSel"].Value is bool && (bool)row.Cells["colSel"].Value);
            row.Cells["colSel"].Value = bSel;
            ((DataRowView)row.DataBoundItem).Row["FSFlag"] = bSel ? 1 : 0;
            A_SumSelected();
        }

        public override void DoOK()
        {
            this.DialogResult = DialogResult.OK;
        }

        private void gridList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && gridList.Columns[e.ColumnIndex].Name == "colSel") A_ToggleRow(e.RowIndex);
        }

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            // Space ticks the current row, Enter confirms.
            if (e.KeyCode == Keys.Space && gridList.CurrentRow != null)
            {
                e.Handled = true;
                A_ToggleRow(gridList.CurrentRow.Index);
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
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

        private void frmAutoCoupon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
