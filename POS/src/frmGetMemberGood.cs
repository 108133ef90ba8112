using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 选择次卡商品: a timed-card use gives the customer nud_FSendQty goods to pick from the card's
    /// goods (dtGoods). The cashier ticks goods (FSendFlag = 1) and sets how many of each
    /// (FSendQty); OK needs the ticked quantities to add up to nud_FSendQty. The caller reads the
    /// picks back from dtGoods.
    /// </summary>
    public partial class frmGetMemberGood : BaseForm.BaseForm
    {
        public DataTable dtGoods = null;

        public frmGetMemberGood()
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void frmGetMemberGood_Load(object sender, EventArgs e)
        {
            binList.DataSource = dtGoods;
            // Mono's DataGridView maps its columns to the data only when its own DataSource is set.
            gridList.DataSource = null;
            gridList.DataSource = binList;
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            foreach (DataGridViewRow row in gridList.Rows)
            {
                row.Cells["colSel"].Value = CommFunc.ConvertDBNullToInt32(((DataRowView)row.DataBoundItem)["FSendFlag"]) == 1;
            }
            A_SumQty();
            gridList.Focus();
        }

        private decimal A_SumQty()
        {
            decimal dSum = 0;
            if (dtGoods != null)
            {
                foreach (DataRow dr in dtGoods.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    if (CommFunc.ConvertDBNullToInt32(dr["FSendFlag"]) == 1) dSum += CommFunc.ConvertDBNullToDecimal(dr["FSendQty"]);
                }
            }
            txtSelQty.Text = dSum.ToString("#0.##");
            return dSum;
        }

        /// <summary>
        /// Ticking a good with no quantity yet gives it what is still to pick (at least 1).
        /// </summary>
        private void A_ToggleRow(int iRow)
        {
            if (iRow < 0) return;
            DataGridViewRow row = gridList.Rows[iRow];
            DataRow dr = ((DataRowView)row.DataBoundItem).Row;
            bool bSel = CommFunc.ConvertDBNullToInt32(dr["FSendFlag"]) != 1;
            dr["FSendFlag"] = bSel ? 1 : 0;
            row.Cells["colSel"].Value = bSel;
            if (bSel && CommFunc.ConvertDBNullToDecimal(dr["FSendQty"]) <= 0)
            {
                decimal dLeft = nud_FSendQty.Value - A_SumQty();
                dr["FSendQty"] = dLeft > 0 ? dLeft : 1;
            }
            A_SumQty();
        }

        public override void DoOK()
        {
            gridList.EndEdit();
            binList.EndEdit();
            if (dtGoods == null || dtGoods.Select("FSendFlag = 1").Length == 0)
            {
                MessageBox.Show("请选择商品！");
                return;
            }
            foreach (DataRow dr in dtGoods.Select("FSendFlag = 1"))
            {
                if (CommFunc.ConvertDBNullToDecimal(dr["FSendQty"]) <= 0)
                {
                    MessageBox.Show("选择的商品数量必须大于0！");
                    return;
                }
            }
            if (A_SumQty() != nud_FSendQty.Value)
            {
                MessageBox.Show("选择的商品数量合计必须等于" + nud_FSendQty.Value.ToString("#0.##") + "！");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void gridList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && gridList.Columns[e.ColumnIndex].Name == "colSel") A_ToggleRow(e.RowIndex);
        }

        private void gridList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            A_SumQty();
        }

        private void gridList_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("数量输入错误！");
            e.Cancel = true;
        }

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && gridList.CurrentRow != null && !gridList.IsCurrentCellInEditMode)
            {
                e.Handled = true;
                A_ToggleRow(gridList.CurrentRow.Index);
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

        private void frmGetMemberGood_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 27:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case 116://F5
                    DoOK();
                    break;
            }
        }
    }
}
