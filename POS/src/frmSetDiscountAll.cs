/*
 * Lets the user apply one discount rate to a whole bill, or type a new paid total and have the
 * rate worked out from it. Before showing the form, the caller fills dAmount, dDiscount,
 * dActualAmount and dtSlaver. The Shown handler copies the three amounts into the text boxes. The
 * two radio buttons decide which box is editable, and TextChanged handlers keep the other box in
 * step. DoOK reads the boxes back into the public fields, records the chosen mode in SendType and
 * closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BaseLib;
using ControlLib;

namespace POS
{
    public partial class frmSetDiscountAll : BaseForm.BaseForm
    {
        /// <summary>
        /// Stays 0 until DoOK runs. DoOK then sets it to 1 for whole-bill discount mode or 2 for
        /// changed-paid-amount mode.
        /// </summary>
        public int SendType
        {
            get
            {
                return dSendType;
            }
        }

        private int dSendType = 0;
        /// <summary>
        /// These fields are inputs when the form opens and outputs after DoOK. dDiscount is a
        /// multiplier, not a percentage: 0.85 on an amount of 100 gives 85.00.
        /// </summary>
        public decimal dAmount = 0;
        public decimal dDiscount = 0;
        public decimal dActualAmount = 0;
        /// <summary>
        /// Must be set before the form is shown, because the Shown handler calls Select on it.
        /// </summary>
        public DataTable dtSlaver = null;
        /// <summary>
        /// Set to true on Shown when any row has minpfj above zero. Nothing in this form resets it
        /// to false.
        /// </summary>
        public bool isMinDiscount = false;



        public frmSetDiscountAll()
        {
            InitializeComponent();
        }

        private void A_SetActualAmount()
        {
            decimal dDec1 = this.dActualAmount;
            decimal dDec2 = CommFunc.ConvertDBNullToDecimal(this.txtFActualAmount.Text);
            decimal dSumAct = dDec2;
            if (dDec1 == 0) dDec1 = this.dAmount;

            if (dDec1 == 0) return;

            SysFunction fun1 = new SysFunction();

            foreach (DataRow dr1 in this.dtSlaver.Rows)
            {
                if (dr1.RowState == DataRowState.Deleted) continue;

                if (CommFunc.ConvertDBNullToInt32(dr1["mFDataType"]) == 1)
                {
                }
            }
        }

        private void A_GetActualAmount()
        {
            SysFunction fun1 = new SysFunction();

            decimal dGloDisc = CommFunc.ConvertDBNullToDecimal(this.txtFDiscount.Text);

            decimal cdis, cfj, dsc;

            foreach (DataRow dr1 in this.dtSlaver.Rows)
            {
                if (dr1.RowState == DataRowState.Deleted) continue;

                if (CommFunc.ConvertDBNullToInt32(dr1["mFDataType"]) == 1)
                {
                    cfj = CommFunc.ConvertDBNullToDecimal(dr1["minpfj"]);
                    cdis = CommFunc.ConvertDBNullToDecimal(dr1["mFDiscount"]);

                    dsc = dGloDisc ;
                    if (cfj > dGloDisc)  //不能低于最低售价的折扣
                    {
                        dsc = cfj;
                    }

                    if (cfj <= dsc)  //可以打折
                    {
                        dr1["mFDiscount"] = dsc;
                        dr1["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(dr1["mFPrice"]) * CommFunc.ConvertDBNullToDecimal(dsc);
                        dr1["mFActualAmount"] = CommFunc.ConvertDBNullToDecimal(dr1["mFActualPrice"]) * CommFunc.ConvertDBNullToDecimal(dr1["mFQty"]);

                        dr1["mFActualAmount"] = fun1.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(dr1["mFActualAmount"]));

                        dr1["mFDisAmount"] = CommFunc.ConvertDBNullToDecimal(dr1["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr1["mFActualAmount"]);
                    }
                }
            }

            this.txtFActualAmount.Text = CommFunc.ConvertDBNullToDecimal(this.dtSlaver.Compute("sum(mFActualAmount)", "")).ToString("#0.00");
        }

        /// <summary>
        /// The fields are parsed from the text boxes, so the caller gets whatever the sync handlers
        /// last wrote there.
        /// </summary>
        public override void DoOK()
        {
            this.dSendType = 1;
            if (rbt_realamt.Checked) this.dSendType = 2;

            this.dAmount = CommFunc.ConvertDBNullToDecimal(this.txtFAmount.Text);
            this.dDiscount = CommFunc.ConvertDBNullToDecimal(this.txtFDiscount.Text);
            this.dActualAmount = CommFunc.ConvertDBNullToDecimal(this.txtFActualAmount.Text);
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        

       

        private void frmSelEmployee_Load(object sender, EventArgs e)
        {


        }

        

        /// <summary>
        /// Lets through digits, backspace (8), Enter (13) and the decimal point. A minus sign is
        /// accepted only at caret position 0 and only when the text has none yet. A second decimal
        /// point is rejected.
        /// </summary>
        private void txtFQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != '-') && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '-' && (((TextBox)sender).SelectionStart != 0 || ((TextBox)sender).Text.IndexOf("-") >= 0))
                e.Handled = true;

            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") >= 0)
                e.Handled = true;
        }

        /// <summary>
        /// Esc (27) closes without setting DialogResult to OK. F8 (119) and F9 (120) switch modes
        /// through the same handlers as the radio clicks, which ignore their arguments, so passing
        /// null is harmless.
        /// </summary>
        private void frmPrintBill_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 27:
                    this.Close();
                    break;
                case 119:
                    rbt_discount.Checked = true;
                    rbt_discount_Click(null,null);
                    break;
                case 120:
                    rbt_realamt.Checked = true;
                    rbt_realamt_Click(null, null);
                    break;
                case 13:

                    break;

            }
        }

        
        /// <summary>
        /// Order matters here. Writing txtFDiscount fires its TextChanged, which in the default
        /// discount mode fills the actual amount with discount × amount. The next line then
        /// overwrites that with dActualAmount, so the caller's paid amount wins even when it
        /// differs from the product.
        /// </summary>
        private void frmSetDataRowEdit_Shown(object sender, EventArgs e)
        {

            DataRow[] dr1 = this.dtSlaver.Select("minpfj > 0");
            if (dr1.Length > 0) this.isMinDiscount = true;

            this.txtFAmount.Text = CommFunc.ConvertDBNullToDecimal(this.dAmount).ToString("#0.00");
            this.txtFDiscount.Text = CommFunc.ConvertDBNullToDecimal(this.dDiscount).ToString("#0.00");
            this.txtFActualAmount.Text = CommFunc.ConvertDBNullToDecimal(this.dActualAmount).ToString("#0.00");

            txtFDiscount.Focus();
        }

        private void txtFQty_KeyDown(object sender, KeyEventArgs e)
        {
            

            if (e.KeyValue == 13)
            {
                txtFDiscount.Focus();
                txtFDiscount.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter moves focus to the paid box even while that box is read-only, and Enter there
        /// calls DoOK. Two presses of Enter therefore confirm the dialog.
        /// </summary>
        private void txtFDiscount_KeyDown(object sender, KeyEventArgs e)
        {


            if (e.KeyValue == 13)
            {
                txtFActualAmount.Focus();
                txtFActualAmount.SelectAll();
                e.Handled = true;
            }
        }





        /// <summary>
        /// Runs only in discount mode. For example, 0.8 × 125 shows 100.00.
        /// </summary>
        private void txtFDiscount_TextChanged(object sender, EventArgs e)
        {
            if (this.rbt_discount.Checked)
            {
                decimal dDiscount = CommFunc.ConvertDBNullToDecimal(this.txtFDiscount.Text);
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(this.txtFAmount.Text);

                this.txtFActualAmount.Text = CommFunc.ConvertDBNullToDecimal((dDiscount * dAmount)).ToString("#0.00");
            }
        }

        /// <summary>
        /// Runs only in paid mode. Together with the discount-mode check above, this means each
        /// handler writes to the other box only in its own mode, so the two never trigger each
        /// other in a loop. The zero check on the amount avoids dividing by zero.
        /// </summary>
        private void txtFActualPrice_TextChanged(object sender, EventArgs e)
        {
            decimal dActualPrice = CommFunc.ConvertDBNullToDecimal(this.txtFActualAmount.Text);
            decimal dAmount = CommFunc.ConvertDBNullToDecimal(this.txtFAmount.Text);
            decimal dDiscount = 1;

            if (dAmount != 0 && rbt_realamt.Checked)
            {
                // The rate is rounded to 4 places and shown with two to four decimals. For
                // example, 90/120 shows as 0.75 and 100/300 as 0.3333.
                dDiscount = Math.Round(dActualPrice / dAmount, 4);
                this.txtFDiscount.Text = CommFunc.ConvertDBNullToDecimal(dDiscount).ToString("#0.00##");
            }


        }

        /// <summary>
        /// Pressing Enter in the paid box confirms the dialog.
        /// </summary>
        private void txtFActualPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                DoOK();
            }
        }

        /// <summary>
        /// Whole-bill discount mode: the rate is typed and the paid amount is computed from it.
        /// </summary>
        private void rbt_discount_Click(object sender, EventArgs e)
        {
            this.txtFDiscount.ReadOnly = false;
            this.txtFActualAmount.ReadOnly = true;
            txtFDiscount.Focus();
            txtFDiscount.SelectAll();
        }

        /// <summary>
        /// Paid-amount mode: the total is typed and the rate is derived from it.
        /// </summary>
        private void rbt_realamt_Click(object sender, EventArgs e)
        {
            this.txtFDiscount.ReadOnly = true;
            this.txtFActualAmount.ReadOnly = false;
            txtFActualAmount.Focus();
            txtFActualAmount.SelectAll();
        }

        



        
    }
}
