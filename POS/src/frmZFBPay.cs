using System;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 支付宝付款码支付: the cashier scans the customer's pay code and the charge goes through the
    /// TPay gateway client (SysVar.pay, the same client and alipay_scan type frmMobilePay uses for
    /// TPay). Only a successful answer counts: its platform number is left in TransactionID and
    /// the dialog closes with OK; otherwise the gateway's message is shown and the code can be
    /// scanned again.
    /// </summary>
    public partial class frmZFBPay : BaseForm.BaseForm
    {
        public string TransactionID = "";

        private string sBody = "";
        private decimal dFee = 0;

        /// <param name="hBody">商品描述 (the bill's first item)</param>
        /// <param name="hFee">amount in yuan</param>
        public frmZFBPay(string hBody, string hFee)
        {
            InitializeComponent();
            sBody = hBody ?? "";
            dFee = CommFunc.ConvertDBNullToDecimal(hFee);
            txtAmount.Text = dFee.ToString("#0.00");
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            // The client is created and started once per process, as in frmMobilePay.
            if (SysVar.pay == null)
            {
                try
                {
                    SysVar.pay = new TPaySDK.TPay(SysVar.mbPay_storeid, SysVar.mbPay_appid, SysVar.mbPay_appkey);
                    SysVar.pay.isUI = false;
                    SysVar.pay.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            txtPayCode.Focus();
        }

        public override void DoOK()
        {
            string sAuthCode = txtPayCode.Text.Trim();
            if (sAuthCode == "")
            {
                MessageBox.Show("请扫描顾客的付款码！");
                txtPayCode.Focus();
                return;
            }
            if (SysVar.pay == null)
            {
                lbl_msg.Text = "支付宝支付未启动，请检查支付设置。";
                return;
            }
            lbl_msg.Text = "提示：正在处理,请稍候........";
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            string sOrderCode = SysFunction.GetMobilePayClientSn("ZFB");
            int iLog = SysFunction.WriteWxPayLog("支付宝,单号[" + sOrderCode + "]，支付金额[" + dFee.ToString("#0.00") + "]", 0, 0, false);
            try
            {
                TPaySDK.PayParam param = new TPaySDK.PayParam();
                param.Mark = sBody;
                param.OrderCode = sOrderCode;
                param.Operator = "p1";
                param.type = TPaySDK.PayType.alipay_scan;
                param.Shopid = SysVar.mbPay_shopid;
                // The amount goes out in fen: 12.34 becomes 1234.
                param.Amount = Convert.ToInt32(dFee * 100);
                param.PayCode = sAuthCode;
                TPaySDK.PayResult res = new TPaySDK.PayResult();
                SysVar.pay.PayCreate(param, ref res);
                if (res.isSuccess)
                {
                    TransactionID = CommFunc.ConvertDBNullToString(res.Wosai_No).Replace("\0", "");
                    SysFunction.WriteWxPayLog("支付宝支付成功,平台单号：" + TransactionID, 1, iLog, true);
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                string sMsg = CommFunc.ConvertDBNullToString(res.Error_Text).Replace("\0", "");
                SysFunction.WriteWxPayLog("支付宝支付失败：" + sMsg, 1, iLog, false);
                lbl_msg.Text = "支付失败：" + (sMsg == "" ? "未支付" : sMsg);
            }
            catch (Exception ex)
            {
                SysFunction.WriteWxPayLog("支付宝支付错误：" + ex.Message, 1, iLog, false);
                lbl_msg.Text = "错误：" + ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            txtPayCode.Text = "";
            txtPayCode.Focus();
        }

        private void txtPayCode_KeyDown(object sender, KeyEventArgs e)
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

        private void frmZFBPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
