using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 称重数量: shows the weighed line (dr_edit) while the main window passes each new scale
    /// reading to A_SetWeighQty; OK writes the weight into the line as its quantity.
    /// </summary>
    public partial class frmGoodsScaleQty : BaseForm.BaseForm
    {
        public DataRow dr_edit = null;

        public frmGoodsScaleQty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes a raw scale reading; with mFWeightConvert 1 the reading is doubled, as the main
        /// window and frmSetDataRowEdit do.
        /// </summary>
        public void A_SetWeighQty(decimal dQty)
        {
            if (SysVar.mFWeightConvert == 1)
            {
                this.txtFQty.Text = (dQty * 2).ToString();
            }
            else
            {
                this.txtFQty.Text = dQty.ToString();
            }
        }

        private void frmGoodsScaleQty_Load(object sender, EventArgs e)
        {
            (this.Owner as frmMainWin).setWeighQty += new frmMainWin.SetWeighQty(A_SetWeighQty);
        }

        private void frmGoodsScaleQty_FormClosed(object sender, FormClosedEventArgs e)
        {
            (this.Owner as frmMainWin).setWeighQty -= new frmMainWin.SetWeighQty(A_SetWeighQty);
        }

        private void frmGoodsScaleQty_Shown(object sender, EventArgs e)
        {
            if (dr_edit != null)
            {
                this.txtFName.Text = CommFunc.ConvertDBNullToString(dr_edit["mFName"]);
                this.txtFActualPrice.Text = CommFunc.ConvertDBNullToDecimal(dr_edit["mFActualPrice"]).ToString("#0.00");
                txtFQty_TextChanged(null, null);
            }
            this.txtFQty.Focus();
            this.txtFQty.SelectAll();
        }

        private void txtFQty_TextChanged(object sender, EventArgs e)
        {
            if (dr_edit == null) return;
            decimal dqty = Math.Round(CommFunc.ConvertDBNullToDecimal(this.txtFQty.Text), SysVar.iDcPointQty);
            this.txtFActualAmount.Text = new SysFunction().GetRealAmountRow(dqty * CommFunc.ConvertDBNullToDecimal(dr_edit["mFActualPrice"])).ToString("#0.00");
        }

        /// <summary>
        /// Sets the quantity and the amounts of the line the way frmSetDataRowEdit.DoOK does.
        /// </summary>
        public override void DoOK()
        {
            decimal dqty = Math.Round(CommFunc.ConvertDBNullToDecimal(this.txtFQty.Text), SysVar.iDcPointQty);
            if (dqty <= 0)
            {
                MessageBox.Show("称重数量必须大于0!");
                this.txtFQty.Focus();
                return;
            }

            SysFunction sfun = new SysFunction();
            decimal dPrice = CommFunc.ConvertDBNullToDecimal(dr_edit["mFPrice"]);
            decimal dActualAmount = sfun.GetRealAmountRow(dqty * CommFunc.ConvertDBNullToDecimal(dr_edit["mFActualPrice"]));

            dr_edit.BeginEdit();
            dr_edit["mFQty"] = dqty;
            dr_edit["mFAmount"] = dqty * dPrice;
            dr_edit["mFActualAmount"] = dActualAmount;
            dr_edit["mFDisAmount"] = dqty * dPrice - dActualAmount;
            dr_edit.EndEdit();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtFQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            CommFunc.decimalBox_KeyPress(sender, e);
        }

        private void frmGoodsScaleQty_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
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
