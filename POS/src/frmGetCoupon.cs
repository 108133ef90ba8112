using System;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 购物券: the cashier scans or types a coupon number; the coupon is looked up at head office
    /// (SysWcfSevice.GetCouponSend, for the member sMemberID) and must not already be on this
    /// bill's payments (dtPay). After OK the caller reads the coupon's number (sCouponNumber),
    /// its issue id (sCouSendID) and its face value (hAmount); the coupon is also noted in
    /// VIP_CouponPay_temp.
    /// </summary>
    public partial class frmGetCoupon : BaseForm.BaseForm
    {
        public DataTable dtDetail = null;
        public DataTable dtPay = null;
        public DataTable VIP_CouponPay_temp = null;
        public int sMemberID = 0;
        public decimal dBillAmount = 0;
        public decimal hAmount = 0;
        public string sCouponNumber = "";
        public long sCouSendID = 0;

        public frmGetCoupon()
        {
            InitializeComponent();
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            txtBillAmount.Text = dBillAmount.ToString("#0.00");
            txtKey.Focus();
        }

        /// <summary>
        /// Looks the typed number up; a coupon found fills the face value and closes with OK.
        /// </summary>
        public override void DoOK()
        {
            string sNumber = txtKey.Text.Trim();
            if (sNumber == "")
            {
                MessageBox.Show("请输入购物券号！");
                txtKey.Focus();
                return;
            }
            DataTable dt = SysWcfSevice.GetCouponSend(sNumber, sMemberID);
            if (dt == null)
            {
                MessageBox.Show("无法访问远程服务器。");
                return;
            }
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("该购物券不存在或已使用！");
                txtKey.SelectAll();
                txtKey.Focus();
                return;
            }
            DataRow dr = dt.Rows[0];
            long iSendID = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
            string sCouNumber = dt.Columns.Contains("FNumber") ? CommFunc.ConvertDBNullToString(dr["FNumber"]) : sNumber;
            if (sCouNumber == "") sCouNumber = sNumber;
            // A coupon already tendered on this bill cannot be tendered twice.
            if (dtPay != null && dtPay.Select("FCouSendID = " + iSendID.ToString() + " and FPayIndex = 3").Length > 0)
            {
                MessageBox.Show("该购物券已在本单使用！");
                txtKey.SelectAll();
                txtKey.Focus();
                return;
            }
            decimal dAmount = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
            if (dAmount <= 0)
            {
                MessageBox.Show("该购物券金额为零，不能使用！");
                return;
            }
            sCouSendID = iSendID;
            sCouponNumber = sCouNumber;
            hAmount = dAmount;
            if (VIP_CouponPay_temp != null)
            {
                DataRow drNew = VIP_CouponPay_temp.NewRow();
                drNew["FCouSendID"] = sCouSendID;
                drNew["FCouSendNo"] = sCouponNumber;
                VIP_CouponPay_temp.Rows.Add(drNew);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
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

        private void frmGetCoupon_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
