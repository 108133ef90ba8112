using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using POS.Common;

namespace POS
{
    /// <summary>
    /// 微信付款码支付: the cashier scans the customer's pay code and the charge goes through
    /// Common.WeiXin.TrMicroPay. The payment counts only when the gateway's answer carries a
    /// transaction_id; that id is left in TransactionID and the dialog closes with OK. Anything
    /// else (prompt, exception, unpaid answer) is shown and the code can be scanned again.
    /// </summary>
    public partial class frmMicroPay : BaseForm.BaseForm
    {
        public string TransactionID = "";

        private string sBody = "";
        private decimal dFee = 0;

        /// <param name="hBody">商品描述 (the bill's first item)</param>
        /// <param name="hFee">amount in yuan</param>
        public frmMicroPay(string hBody, string hFee)
        {
            InitializeComponent();
            sBody = hBody ?? "";
            dFee = CommFunc.ConvertDBNullToDecimal(hFee);
            txtAmount.Text = dFee.ToString("#0.00");
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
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
            // WeChat takes the total in fen: 12.34 becomes "1234".
            string sTotalFee = ((long)Math.Round(dFee * 100, 0)).ToString();
            lbl_msg.Text = "提示：正在处理,请稍候........";
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            int iLog = SysFunction.WriteWxPayLog("微信支付,金额[" + dFee.ToString("#0.00") + "]", 0, 0, false);
            try
            {
                Dictionary<string, object> dict = WeiXin.TrMicroPay(sBody, sTotalFee, sAuthCode);
                string sMsg = "";
                string sID = "";
                if (dict.ContainsKey("prompt"))
                {
                    sMsg = Convert.ToString(dict["prompt"]);
                }
                else if (dict.ContainsKey("WxPayException"))
                {
                    sMsg = ((string[])dict["WxPayException"])[2];
                }
                else if (dict.ContainsKey("Exception"))
                {
                    sMsg = ((string[])dict["Exception"])[2];
                }
                else if (dict.ContainsKey("result"))
                {
                    sMsg = Convert.ToString(dict["result"]);
                    sID = A_GetTransactionID(sMsg);
                }
                if (sID != "")
                {
                    SysFunction.WriteWxPayLog("微信支付成功,交易单号：" + sID, 1, iLog, true);
                    TransactionID = sID;
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                SysFunction.WriteWxPayLog("微信支付失败：" + sMsg, 1, iLog, false);
                lbl_msg.Text = "支付失败：" + (sMsg == "" ? "未支付" : sMsg);
            }
            catch (Exception ex)
            {
                SysFunction.WriteWxPayLog("微信支付错误：" + ex.Message, 1, iLog, false);
                lbl_msg.Text = "错误：" + ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            txtPayCode.Text = "";
            txtPayCode.Focus();
        }

        /// <summary>
        /// Reads transaction_id out of the gateway's answer, whether it is printed as key=value,
        /// XML (with or without CDATA) or JSON; "" when it is not there.
        /// </summary>
        private static string A_GetTransactionID(string sResult)
        {
            if (string.IsNullOrEmpty(sResult)) return "";
            Match m = Regex.Match(sResult, @"transaction_id\W*(?:CDATA\[)?(\w+)");
            return m.Success ? m.Groups[1].Value : "";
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

        private void frmMicroPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }
    }
}
