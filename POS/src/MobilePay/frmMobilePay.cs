/*
 * Runs one scanned-barcode mobile payment through the gateway chosen by SysVar.mbPay_type, and
 * closes with DialogResult.OK once a send or follow-up query reports it paid, leaving the
 * reference numbers in SysVar.mPOS_* and in Result. The constructor sets paytype and the label and
 * creates the shared SysVar client once. button1_Click validates the input, adjusts paytype from
 * the barcode and calls an A_SetPaySDK* method; on failure those methods can call
 * btnQueryAgin_Click, which calls the matching A_getQueryAgin* method. isSendPay blocks
 * overlapping sends, and setTastState and otherSetStateControls switch the buttons between
 * sending, querying and stopped. Type 11 sends and queries on worker threads through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TPaySDK;
using BaseLib;
using System.Threading;

namespace POS.MobilePay
{
    public partial class frmMobilePay : Form
    {
        /// <summary>
        /// Set by A_getQueryAgin_Sxf to the background thread that runs A_SxfPayTradeQuery. Each
        /// new query overwrites the reference, and btnStopQuery_Click does not use it.
        /// </summary>
        Thread payQueryThread;     //保存线程的引用
        /// <summary>
        /// Set by A_SetPaySDK_SXF_Thread to the thread running A_SetPaySDK_SXF_ThreadPay. Unlike
        /// payQueryThread, it is not marked IsBackground here.
        /// </summary>
        Thread paySendThread;     //保存线程的引用
        /// <summary>
        /// Read by the caller after DialogResult.OK. A_SetPaySDK and the type 1–4, 6 and 7 queries
        /// store the gateway's own result object. The XJL, CaiBo, Fubei, SXF and manual-confirm
        /// paths instead create a fresh PayResult that holds only Wosai_No, filled with either a
        /// transaction number or a bill code.
        /// </summary>
        public PayResult Result { get; private set; }
        /// <summary>
        /// Set to true just before a send and cleared in the send and query finally blocks. Any
        /// A_SetPaySDK* entry point checks it first and returns at once, so a second Enter or an
        /// auto-submit during a send does nothing.
        /// </summary>
        bool isSendPay = false;
        /// <summary>
        /// Filled with pnl_Data and pnlTool in frmMicroPay_Load. otherSetStateControls enables or
        /// disables them as one group, which also covers the barcode box and every toolbar button
        /// inside them.
        /// </summary>
        List<Control> stateControls = new List<Control>();
        /// <summary>
        /// Holds the gateway transaction number found by the last send or query. The SxfPay calls
        /// take it by ref and fill it in directly, including from the query worker thread.
        /// </summary>
        public string TransactionID = "";
        /// <summary>
        /// The POS bill number passed to the constructor. Each send turns it into the gateway order
        /// number through SysFunction.GetMobilePayClientSn, while btnConfirmPayed_Click uses it
        /// unchanged as the transaction number.
        /// </summary>
        private string sPosBillNo = "";
        /// <summary>
        /// Goods detail rows. A_SetPaySDK_Miya passes them to A_WriteGoodsRequest before sending;
        /// the other gateways never read them.
        /// </summary>
        public DataTable dt_good = null;
        /// <summary>
        /// If the caller sets this before the form is shown, frmMicroPay_Shown copies it into the
        /// barcode box and submits without waiting for Enter.
        /// </summary>
        public string sMobilePayCode = "";
        /// <summary>
        /// Sent as PayParam.type by A_SetPaySDK and the type 1–4, 6 and 7 queries. It starts as
        /// wx_scan, is set from iPayType by the constructor and can then be overridden by
        /// SetAutoPayType.
        /// </summary>
        TPaySDK.PayType paytype = TPaySDK.PayType.wx_scan;
        /// <summary>
        /// Copies the amount text, the bill number and the description into the form, then lets
        /// SysVar.mbPay_type pick the gateway setup. Some setups use iPayType to choose the wallet:
        /// types 5, 8, 10 and 12 set a combined label regardless of it, type 9 ignores it, and type
        /// 11 uses it only to test for 18. Type 11 creates no client here because SxfPay is created
        /// on each call. Types outside 1–12 keep the designer label and the wx_scan default.
        /// </summary>
        public frmMobilePay(string Desc, string dRealAmt, string sBillNo, int iPayType, DataTable dtSlaver = null)
        {
            InitializeComponent();
            sPosBillNo = sBillNo;
            lblRealAmt.Text = dRealAmt;
            // Every '&' is removed. txtDesc is then checked for emptiness in button1_Click and
            // sent as PayParam.Mark by A_SetPaySDK.
            txtDesc.Text = Desc.Replace("&", "");
            dt_good = dtSlaver;
            // Types 1–3 share SysVar.pay, and types 6 and 7 share SysVar.pay_web. The same
            // grouping appears in the switches of button1_Click and btnQueryAgin_Click, so a new
            // type has to be handled in all three places.
            switch (SysVar.mbPay_type)
            {
                case 1:
                case 2:
                case 3:
                    A_StartWosai_10(iPayType);
                    break;
                case 4:
                    A_StartWosai_20(iPayType);
                    break;
                case 5:
                    A_StartCash_XJL(iPayType);
                    break;
                case 6:
                case 7:
                    A_StartWosai_WebAPI(iPayType);
                    break;
                case 8:
                    A_StartCash_Miya(iPayType);
                    break;
                case 9:
                    A_StartCash_CaiBo();
                    break;
                case 10:
                    A_StartCash_XJL20(iPayType);
                    break;
                case 11:
                    // Type 11 only changes the label, using one text for iPayType 18 and a
                    // combined wallet text for anything else. paytype keeps its wx_scan default,
                    // and the SXF send path does not read it.
                    if (iPayType == 18)
                        lbType.Text = "云闪付";
                    else
                        lbType.Text = "微信/支付宝";
                    break;
                case 12:
                    A_StartCash_Fubei(iPayType);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps iPayType codes 9, 8, 11, 12 and 13 to the *_scan pay types and their labels. Any
        /// other code keeps the previous paytype and the designer label.
        /// </summary>
        private void A_StartWosai_10(int iPayType)
        {
            switch (iPayType)
            {
                case 9://微信支付
                    paytype = TPaySDK.PayType.wx_scan;
                    lbType.Text = "微信支付";
                    break;
                case 8://支付宝支付						
                    paytype = TPaySDK.PayType.alipay_scan;
                    lbType.Text = "支付宝";
                    break;
                case 11://银联钱包
                    paytype = TPaySDK.PayType.bestpay_scan;
                    lbType.Text = "银联钱包";
                    break;
                case 12://百度钱包
                    paytype = TPaySDK.PayType.baidupay_scan;
                    lbType.Text = "百度钱包";
                    break;
                case 13://京东钱包
                    paytype = TPaySDK.PayType.jdpay_scan;
                    lbType.Text = "京东钱包";
                    break;
                default:
                    break;
            }
            // Because of the null check, the client is built only once per process and later forms
            // reuse it. If the constructor throws, SysVar.pay stays null and the next form tries
            // again. If Start throws, the object is already assigned, so later forms skip it
            // without calling Start again.
            if (SysVar.pay == null)
            {
                try
                {
                    SysVar.pay = new TPaySDK.TPay(SysVar.mbPay_storeid, SysVar.mbPay_appid, SysVar.mbPay_appkey);
                    // isUI is set to false before Start, so the SDK is configured before it
                    // starts.
                    SysVar.pay.isUI = false;
                    SysVar.pay.Start();
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// Same pattern as A_StartWosai_10, but it uses the non-scan pay types (wechat, alipay,
        /// baidupay, jdpay) and has no case for code 11. It lazily creates SysVar.pay2 from the
        /// vendor settings and the activation code.
        /// </summary>
        private void A_StartWosai_20(int iPayType)
        {
            switch (iPayType)
            {
                case 9://微信支付
                    paytype = TPaySDK.PayType.wechat;
                    lbType.Text = "微信支付";
                    break;
                case 8://支付宝支付						
                    paytype = TPaySDK.PayType.alipay;
                    lbType.Text = "支付宝";
                    break;
                case 12://百度钱包
                    paytype = TPaySDK.PayType.baidupay;
                    lbType.Text = "百度钱包";
                    break;
                case 13://京东钱包
                    paytype = TPaySDK.PayType.jdpay;
                    lbType.Text = "京东钱包";
                    break;
                default:
                    break;
            }
            if (SysVar.pay2 == null)
            {
                try
                {
                    SysVar.pay2 = new TPaySDK.TPay2(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code);
                    SysVar.pay2.Start();
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// 行云管家
        /// </summary>
        /// <param name="iPayType"></param>
        private void A_StartWosai_WebAPI(int iPayType)
        {
            // Adds code 18 (yunshanpay) to the A_StartWosai_20 mapping. Codes 10 and 11 are
            // matched but set nothing, so paytype stays at its wx_scan default and the label keeps
            // its designer text.
            switch (iPayType)
            {
                case 9://微信支付
                    paytype = TPaySDK.PayType.wechat;
                    lbType.Text = "微信支付";
                    break;
                case 8://支付宝支付						
                    paytype = TPaySDK.PayType.alipay;
                    lbType.Text = "支付宝";
                    break;
                case 12://百度钱包
                    paytype = TPaySDK.PayType.baidupay;
                    lbType.Text = "百度钱包";
                    break;
                case 13://京东钱包
                    paytype = TPaySDK.PayType.jdpay;
                    lbType.Text = "京东钱包";
                    break;
                case 18://银联云闪付
                    paytype = TPaySDK.PayType.yunshanpay;
                    lbType.Text = "云闪付";
                    break;
                case 10://微信刷脸支付
                    break;
                case 11://支付宝刷脸支付
                    break;
                default:
                    break;
            }
            if (SysVar.pay_web == null)
            {
                try
                {
                    SysVar.pay_web = new TPaySDK.WoSai_WebPay(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code, SysVar.mbPay_WebAPI_Http);
                    // StartupPath is set to the application base directory plus a trailing
                    // backslash. This happens before Start, so the client has the path when it
                    // starts.
                    SysVar.pay_web.StartupPath = System.AppDomain.CurrentDomain.BaseDirectory + "\\";

                    SysVar.pay_web.Start();
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// Ignores iPayType and always shows the combined wallet label. The client is only
        /// constructed; no Start call is made on this path.
        /// </summary>
        private void A_StartCash_CaiBo()
        {
            lbType.Text = "微信/支付宝";
            if (SysVar.caibo_webpay == null)
            {
                try
                {
                    SysVar.caibo_webpay = new TPaySDK.Caibo_WebPay(SysVar.mFPay_CaiBo_App, SysVar.mFPay_CaiBo_Key, SysVar.mFPay_CaiBo_OperatorID);                    
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// XJL setup, used for type 5. It shows the combined label and lazily creates and starts
        /// SysVar.XPay from the XJL code and key.
        /// </summary>
        private void A_StartCash_XJL(int iPayType)
        {
            lbType.Text = "微信/支付宝";
            if (SysVar.XPay == null)
            {
                try
                {
                    SysVar.XPay = new TPaySDK.XPaySDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                    SysVar.XPay.Start();
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// Fubei setup, used for type 12. It builds SysVar.FPay from the same XJL code and key
        /// settings and does not call Start.
        /// </summary>
        private void A_StartCash_Fubei(int iPayType)
        {
            lbType.Text = "微信/支付宝";
            if (SysVar.FPay == null)
            {
                try
                {
                    SysVar.FPay = new TPaySDK.FubeiSDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// XJL20 setup, used for type 10. It reuses the XJL code and key to create and start
        /// SysVar.XPay20, which is separate from SysVar.XPay.
        /// </summary>
        private void A_StartCash_XJL20(int iPayType)
        {
            lbType.Text = "微信/支付宝";
            if (SysVar.XPay20 == null)
            {
                try
                {
                    SysVar.XPay20 = new TPaySDK.XLFTPaySDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                    SysVar.XPay20.Start();
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// Miya setup, used for type 8. MPaySDK is built without parameters; its store and operator
        /// values are supplied on each request in A_SetPaySDK_Miya.
        /// </summary>
        private void A_StartCash_Miya(int iPayType)
        {
            lbType.Text = "微信/支付宝";
            if (SysVar.MPay == null)
            {
                try
                {
                    SysVar.MPay = new TPaySDK.MPaySDK();
                }
                catch (Exception eee)
                {
                    MessageBox.Show(eee.Message);
                }
            }
        }
        /// <summary>
        /// The barcode box is cleared before Close because frmMicroPay_FormClosing cancels any
        /// close while txtPayCode has text. btnCancel is also the form's CancelButton, so Esc goes
        /// through here too.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            txtPayCode.Text = "";
            Close();
        }
        private void frmMicroPay_Load(object sender, EventArgs e)
        {
            // stateControls is filled here, after InitializeComponent has created the panels.
            // Until the form loads, otherSetStateControls has nothing to toggle.
            stateControls.Add(pnl_Data); stateControls.Add(pnlTool);
            // Replaces the designer's loading image with the submit caption. otherSetStateControls
            // switches between these same two looks.
            btn_SendPay.Text = "提交(Enter)"; btn_SendPay.BackgroundImage = null;
            lbl_msg1.Text = "";
        }
        private void frmMicroPay_Shown(object sender, EventArgs e)
        {
            // Auto-submit path: a code supplied by the caller skips the KeyDown check that
            // requires 18 or 19 characters, and goes straight into button1_Click's checks.
            if (sMobilePayCode != "")
            {
                txtPayCode.Text = sMobilePayCode;
                button1_Click(null, null);
            }
            else { }
            txtPayCode.Focus();
        }
        /// <summary>
        /// Runs the emptiness test on the UI thread through Invoke, so worker threads can call it.
        /// Invoke is synchronous, so ret is set before it is returned. Text made only of spaces
        /// fails, because it is trimmed first. If the window handle does not exist yet, the test is
        /// skipped and the method returns true.
        /// </summary>
        private bool checkData(TextBox textbox, string error_info)
        {
            bool ret = true;
            if (this.IsHandleCreated) this.Invoke(new Action(() =>
              {
                  if (string.IsNullOrEmpty(textbox.Text.Trim()))
                  {
                      MessageBox.Show(error_info);
                      ret = false;
                  }
              }));
            return ret;
        }
        /// <summary>
        /// Disabling pnl_Data and pnlTool also disables the barcode box and the toolbar buttons
        /// inside them. Enabled is set through each control's Invoke, but the caption, cursor and
        /// focus changes below run on the calling thread.
        /// </summary>
        private void otherSetStateControls(bool _Enabled)
        {
            foreach (Control item in stateControls)
            {
                item.Invoke(new MethodInvoker(delegate
                {
                    item.Enabled = _Enabled;
                }));
            }
            if (_Enabled)
            {
                btn_SendPay.Text = "提交(Enter)"; btn_SendPay.BackgroundImage = null;
                this.Cursor = Cursors.Default;
                this.Refresh();
                // Focus goes back to the barcode box, so the scanner's next input lands there once
                // the controls are enabled again.
                txtPayCode.Focus();
            }
            else
            {
                // The empty caption with the Loading image is the busy look; the enabled branch
                // above restores the submit caption.
                btn_SendPay.Text = ""; btn_SendPay.BackgroundImage = global::POS.Properties.Resources.Loading;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
            }
        }
        /// <summary>
        /// Send path for types 1–4, 6 and 7. The order number comes from sPosBillNo, and the amount
        /// label is converted to whole cents, for example "12.34" becomes 1234. Convert.ToInt32
        /// rounds halves to even, so "12.345" gives 1234.5 and then 1234. A paid reply fills
        /// SysVar.mPOS_* and closes with OK. Other replies clear the barcode and start an immediate
        /// query of the same order number.
        /// </summary>
        public void A_SetPaySDK()
        {
            if (isSendPay) return;
            // The gateway order number is derived again on every send, so txtBillCode always
            // reflects sPosBillNo and never an operator edit, because the box is hidden.
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(txtBillCode, "请输入订单号！")) { txtBillCode.Focus(); return; }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            // setTastState(1) hides the query, stop, confirm and submit buttons, disables Cancel
            // and sets SysVar.isQueryPay, so the form can only wait until the send returns.
            setTastState(1);
            SysClass.SetPayResultNull();
            isSendPay = true;
            string MobilePayCode = this.lbType.Text + ",单号[" + txtBillCode.Text.Trim() + "]，支付金额[" + lblRealAmt.Text + "]";
            // The first log call passes 0 and 0 and returns an id. Every later log line for this
            // attempt passes 1 with that id, so the lines are linked together.
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                TPaySDK.PayParam param = new TPaySDK.PayParam();
                param.Mark = txtDesc.Text;
                param.OrderCode = txtBillCode.Text;
                param.Operator = "p1";
                param.type = paytype;
                param.Shopid = SysVar.mbPay_shopid;
                param.Amount = Convert.ToInt32(Convert.ToDecimal(lblRealAmt.Text) * 100);
                param.PayCode = txtPayCode.Text.Trim();
                TPaySDK.PayResult psresult = new TPaySDK.PayResult();
                try
                {
                    // Only 1–4, 6 and 7 are handled here, matching what button1_Click routes to
                    // this method. Any other type leaves psresult as newly constructed.
                    switch (SysVar.mbPay_type)
                    {
                        case 1:
                        case 2:
                        case 3:
                            SysVar.pay.PayCreate(param, ref psresult);
                            break;
                        case 4:
                            SysVar.pay2.PayCreate(param, ref psresult);
                            break;
                        case 6:
                        case 7:
                             SysVar.pay_web.PayCreate(param, ref psresult);
                            break;
                    }

                }
                catch
                {
                    // This catch takes no exception variable, so the message shown is whatever
                    // Error_Text the SDK had already left in psresult.
                    otherSetStateControls(true);
                    psresult.isSuccess = false;
                    lbl_msg1.Text = "错误：" + psresult.Error_Text;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                // Result is assigned before success is checked. After a failed send it holds the
                // failed reply until a later query replaces it.
                this.Result = psresult;

                if (psresult.isSuccess)
                {
                    // Gateway strings are stripped of NUL characters before they are logged or
                    // stored. ConvertDBNullToString guards Pay_No, but Wosai_No here is used
                    // directly.
                    string MobilePayCode2 = "交易单号：" + CommFunc.ConvertDBNullToString(psresult.Pay_No).Replace("\0", "") + ";平台单号：" + psresult.Wosai_No.Replace("\0", "");
                    SysFunction.WriteWxPayLog(MobilePayCode2, 1, iLogKinterID, psresult.isSuccess);
                    txtPayCode.Text = "";
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;

                    // The caller reads these globals: Refno is the order number sent, Trace is the
                    // platform number, CardType is the label text, and POSID is Pay_No (or Voucher
                    // for types 6 and 7, below).
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = CommFunc.ConvertDBNullToString(psresult.Wosai_No).Replace("\0", "");
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = CommFunc.ConvertDBNullToString(psresult.Pay_No).Replace("\0", "");

                    if (SysVar.mbPay_type == 6 || SysVar.mbPay_type == 7)
                    {
                        SysVar.mPOS_POSID = CommFunc.ConvertDBNullToString(psresult.Voucher).Replace("\0", "");
                    }
                    // Setting DialogResult closes the modal form. txtPayCode was cleared above;
                    // otherwise frmMicroPay_FormClosing would cancel the close.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Failure: the controls are re-enabled, the barcode is cleared so the customer
                    // must scan again, and both the shown message and Result_Text are logged.
                    // btnQueryAgin_Click then queries the same order number, so a payment that
                    // completes after a failed reply can still be picked up.
                    otherSetStateControls(true);
                    lbl_msg1.Text = "返回失败：" + psresult.Error_Text.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.isSuccess);
                    SysFunction.WriteWxPayLog(psresult.Result_Text, 1, iLogKinterID, psresult.isSuccess);
                    btnQueryAgin_Click(null, null);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                // This runs after the success, failure and exception branches, including after the
                // nested query, whose own finally has already re-enabled the controls. Clearing
                // isSendPay here allows the next Enter to send again.
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Send path for types 5 (XPay) and 10 (XPay20). On a paid reply, the transaction number is
        /// read from the client's stored payResults, not from psresult. Error code S0002 only shows
        /// and logs the message: it leaves the barcode in place and starts no query, though finally
        /// still re-enables the controls. Any other failure clears the barcode and queries at once.
        /// </summary>
        public void A_SetPaySDK_XJL()
        {
            TransactionID = "";
            if (isSendPay) return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(txtBillCode, "请输入订单号！")) { txtBillCode.Focus(); return; }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false); setTastState(1);
            SysClass.SetPayResultNull();
            isSendPay = true;
            string MobilePayCode = this.lbType.Text + ",单号[" + txtBillCode.Text.Trim() + "]，支付金额[" + lblRealAmt.Text + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                bool success = false;
                TPaySDK.PayReq param = new TPaySDK.PayReq();
                TPaySDK.PayReq20 param20 = new TPaySDK.PayReq20();
                TPaySDK.Result psresult = new TPaySDK.Result();
                // The chained assignments give PayReq and PayReq20 the same order number, amount
                // and barcode, whichever client ends up being called.
                param.orderNo = param20.outTradeNo = txtBillCode.Text;
                // Unlike the cent conversion in A_SetPaySDK, the amount is passed as the label
                // text itself, for example "12.34".
                param.realAmt = param20.totalAmount = lblRealAmt.Text;
                param.payerAccount = param20.authCode = txtPayCode.Text.Trim();
                try
                {
                    // A type other than 5 or 10 calls neither client, so psresult stays as
                    // constructed and the failure branch runs.
                    if (SysVar.mbPay_type == 5) success = SysVar.XPay.PayCreate(param, ref psresult);
                    else if (SysVar.mbPay_type == 10) success = SysVar.XPay20.PayCreate(param20, ref psresult);
                }
                catch (Exception ex)
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                if (psresult.Success)
                {
                    // For type 5 the number is orderNo, and for type 10 it is outTradeNo. Both are
                    // trimmed and stripped of NUL characters before being used as Trace and POSID.
                    if (SysVar.mbPay_type == 5) TransactionID = SysVar.XPay.payResults.orderInfo.order.orderNo.Trim().Replace("\0", "");
                    else if (SysVar.mbPay_type == 10) TransactionID = SysVar.XPay20.payResults20.orderInfo.order.outTradeNo.Trim().Replace("\0", "");
                    string txt_Msg2 = "交易单号：" + TransactionID;
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, success);
                    txtPayCode.Text = "";
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    PayResult jgResult = new PayResult() { Wosai_No = TransactionID };
                    Result = jgResult;
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = TransactionID;
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = TransactionID;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // S0002 is handled apart from other errors: the controls stay disabled until
                    // finally, and no query is started from here.
                    if (psresult.err_code == "S0002")
                    {
                        if (SysVar.mbPay_type == 5) lbl_msg1.Text = "返回失败：" + SysVar.XPay.payResults.err_msg.Replace("\0", "");
                        else if (SysVar.mbPay_type == 10) lbl_msg1.Text = "返回失败：" + SysVar.XPay20.payResults.err_msg.Replace("\0", "");
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.Success);
                    }
                    else
                    {
                        otherSetStateControls(true);
                        if (SysVar.mbPay_type == 5) lbl_msg1.Text = "返回失败：" + SysVar.XPay.payResults.err_msg.Replace("\0", "");
                        else if (SysVar.mbPay_type == 10) lbl_msg1.Text = "返回失败：" + SysVar.XPay20.payResults.err_msg.Replace("\0", "");
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                        txtPayCode.Text = "";
                        txtPayCode.Focus();
                        btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.Success);
                        btnQueryAgin_Click(null, null);
                    }
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Send path for type 9. The amount goes as a cent string, for example "12.34" becomes
        /// "1234". If PayCreate fails with WAIT_PAY, the method checks once through PayBLL:
        /// payresult() first, then QueryBill with the voucher. A success there replaces the voucher
        /// with the returned outOrderNo and marks psresult as paid. A WAIT_PAY that stays
        /// unresolved only shows and logs the status.
        /// </summary>
        public void A_SetPaySDK_CaiBo()
        {
            TransactionID = "";
            if (isSendPay) return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(txtBillCode, "请输入订单号！")) { txtBillCode.Focus(); return; }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            setTastState(1);
            SysClass.SetPayResultNull();
            isSendPay = true;
            string MobilePayCode = this.lbType.Text + ",单号[" + txtBillCode.Text.Trim() + "]，支付金额[" + lblRealAmt.Text + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                bool success = false;
                TPaySDK.Caibo_PayParam param = new TPaySDK.Caibo_PayParam();
                TPaySDK.PayResult psresult = new TPaySDK.PayResult();
                param.billNo = txtBillCode.Text;
                param.amount = Convert.ToInt32(Convert.ToDecimal(lblRealAmt.Text) * 100).ToString();
                param.barcode = txtPayCode.Text.Trim();
                // The notify URL comes from SysVar.caibao_NofityUrl and is sent with each request.
                param.notify_url = SysVar.caibao_NofityUrl;
                try
                {
                    success = SysVar.caibo_webpay.PayCreate(param, ref psresult);
                    // Only a failed call whose Error_Code is WAIT_PAY leads to the extra check;
                    // any other failure goes straight to the failure branch below.
                    if( ! success && psresult.Error_Code.Equals("WAIT_PAY"))
                    {
                        //主动查询一次
                        PayBLL payBLL = new PayBLL(new caibaoQueryParam {
                            AppOrderNo = txtBillCode.Text.Trim() ,
                            cbOrderNo = psresult.Voucher
                    });
                       // payresult() is tried first. QueryBill with the gateway voucher runs only
                       // when payresult() returns false.
                       success =  payBLL.payresult();
                       if( ! success)
                        {
                            Caibo_QueryParam qrparam = new Caibo_QueryParam();
                            qrparam.cbNo = psresult.Voucher;
                            success = payBLL.QueryBill ( psresult.Voucher ) ;                           
                        }

                       if( success)
                        {
                            // On success, the voucher is replaced by CaiBaoParam.outOrderNo. That
                            // value becomes TransactionID and is written to Trace and POSID below.
                            psresult.Voucher = payBLL.CaiBaoParam.outOrderNo;
                        }
                            // Whichever way the check ended, isSuccess takes its outcome and
                            // Error_Text takes the order status, so the branch below reports the
                            // status that was found.
                            psresult.isSuccess = success;
                            psresult.Error_Text = payBLL.CaiBaoParam.orderStatus;
                    }
                }
                catch (Exception ex)
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                if (psresult.isSuccess)
                {
                    TransactionID = psresult.Voucher;
                    string txt_Msg2 = "交易单号：" + TransactionID;
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, success);
                    txtPayCode.Text = "";
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    PayResult jgResult = new PayResult() { Wosai_No = TransactionID };
                    Result = jgResult;
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = TransactionID;
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = TransactionID;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // WAIT_PAY is still the Error_Code from PayCreate. It only shows and logs the
                    // message, keeping the barcode and starting no query.
                    if( psresult.Error_Code == "WAIT_PAY")
                    {
                        lbl_msg1.Text = "返回失败：" + psresult.Error_Text ;
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.isSuccess);
                    }
                    else
                    {
                        otherSetStateControls(true);
                        lbl_msg1.Text = "返回失败：" + psresult.Error_Text;
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                        txtPayCode.Text = "";
                        txtPayCode.Focus();
                        btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.isSuccess);
                        btnQueryAgin_Click(null, null);
                    }                    
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Send path for type 8. It first writes the goods request from dt_good; if that fails, it
        /// returns before isSendPay or any control is changed. The request carries transaction code
        /// "11", the store code from mbPay_activate_code, the user and POS numbers, and the amount
        /// in cents. A paid reply sets Trace to the order number and POSID to the returned BillNo.
        /// </summary>
        public void A_SetPaySDK_Miya()
        {
            TransactionID = "";
            if (isSendPay) return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!A_WriteGoodsRequest(dt_good))
            {
                lbl_msg1.Text = "错误：生成单品信息失败。";
                txtBillCode.Focus(); return;
            }
            if (!checkData(txtBillCode, "请输入订单号！")) { txtBillCode.Focus(); return; }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false); setTastState(1);
            SysClass.SetPayResultNull();
            isSendPay = true;
            string MobilePayCode = this.lbType.Text + ",单号[" + txtBillCode.Text.Trim() + "]，支付金额[" + lblRealAmt.Text + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                bool success = false;
                TPaySDK.MPayReq param = new TPaySDK.MPayReq();
                TPaySDK.MResult psresult = new TPaySDK.MResult();
                // A_getQueryAgin_Miya sends "12" through the same PayCreate call; this code is the
                // only field that tells a send from a query.
                param.sTransCode = "11";//交易交易
                param.StockCode = SysVar.mbPay_activate_code;
                param.opratorCode = SysVar.sUCode;//warekeeper
                param.PosCode = SysVar.sPosNumber;
                param.orderNo = txtBillCode.Text;
                // The amount goes in cents as a string, for example "12.34" becomes "1234".
                // Convert.ToInt32 rounds halves to even.
                param.realAmt = Convert.ToInt32((CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) * 100)).ToString();
                param.payerAccount = txtPayCode.Text.Trim();
                param.GoodInfo = "1";
                try
                {
                    success = SysVar.MPay.PayCreate(param, ref psresult);
                }
                catch (Exception ex)
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                if (psresult.Success)
                {
                    TransactionID = psresult.BillNo;
                    string txt_Msg2 = "交易单号：" + TransactionID;
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, success);
                    txtPayCode.Text = "";
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = TransactionID;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    otherSetStateControls(true);
                    // Runs of whitespace in BackStr are collapsed to single spaces before display.
                    // For example, "a\r\n  b" becomes "a b", which keeps the message on one line
                    // in the label.
                    string backStr2 = new System.Text.RegularExpressions.Regex("[\\s]+").Replace(psresult.BackStr, " ");
                    lbl_msg1.Text = "返回失败：" + backStr2.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.Success);
                    btnQueryAgin_Click(null, null);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Synchronous send for SXF. It never calls otherSetStateControls, so the panels stay
        /// enabled throughout. SetPay returns success and fills msgCode, MobilePayCode and
        /// TransactionID by ref. button1_Click uses A_SetPaySDK_SXF_Thread for type 11 rather than
        /// this method.
        /// </summary>
        public void A_SetPaySDK_SXF()
        {
            TransactionID = "";
            if (isSendPay) return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(txtBillCode, "请输入订单号！")) { txtBillCode.Focus(); return; }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            setTastState(1);
            SysClass.SetPayResultNull();
            isSendPay = true;
            string MobilePayCode = this.lbType.Text + ",单号[" + txtBillCode.Text.Trim() + "]，支付金额[" + lblRealAmt.Text + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                Boolean success = false;
                string msgCode = "";
                SxfPay sxfpay = new SxfPay();
                try
                {
                    // MobilePayCode enters holding the log text and is overwritten by SetPay. The
                    // failure branch shows whatever text SetPay left in it.
                    success = sxfpay.SetPay(txtBillCode.Text, txtPayCode.Text, CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text),
                        ref msgCode, ref MobilePayCode, ref TransactionID);
                }
                catch (Exception ex)
                {
                    lbl_msg1.Text = "错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }

                if (success)
                {
                    string txt_Msg2 = "交易单号：" + TransactionID;
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, success);
                    txtPayCode.Text = "";
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    // Code "2002" counts as success but not as paid, so the order is queried
                    // instead of closing the form.
                    if (msgCode == "2002")
                    {
                        btnQueryAgin_Click(null, null);
                    }
                    else
                    {
                        SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                        SysVar.mPOS_Trace = txtBillCode.Text.Trim();
                        SysVar.mPOS_CardType = this.lbType.Text;
                        SysVar.mPOS_POSID = TransactionID;
                        TPaySDK.PayResult psresult = new TPaySDK.PayResult();
                        psresult.Wosai_No = txtBillCode.Text;
                        Result = psresult;
                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    lbl_msg1.Text = "返回失败：" + MobilePayCode.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, success);
                    btnQueryAgin_Click(null, null);
                }
            }
            catch (Exception e2)
            {
                lbl_msg1.Text = "错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
                btnQueryAgin_Click(null, null);
            }
        }
        /// <summary>
        /// Type 11 send. The bill code is derived on the UI thread and copied into sBillCode, so
        /// the query thread is given that value directly. Two threads start right away: one sends,
        /// and the other waits 5 seconds and then starts the polling query, without waiting for the
        /// send to finish.
        /// </summary>
        public void A_SetPaySDK_SXF_Thread()
        {
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            string sBillCode = txtBillCode.Text;
            // Maximum stack size of 1024 × 512 = 524288 bytes; the query thread below uses the
            // same size.
            paySendThread = new Thread(() => A_SetPaySDK_SXF_ThreadPay(), 1024 * 512); //实例化线程 
            paySendThread.Name = string.Format("Thread{0}", txtBillCode.Text);
            paySendThread.Start();      //启动线程  
           

            Thread queryThread = new Thread(() => A_getQueryAgin_Sxf_Thread(sBillCode), 1024 * 512); //实例化线程 
            queryThread.Name = string.Format("Thread{0}", sBillCode);
            queryThread.Start();      //启动线程  

        }

        /// <summary>
        /// 扫码查询单号线程
        /// </summary>
        /// <param name="sBillCode"></param>
        public void A_getQueryAgin_Sxf_Thread(string sBillCode)
        {
            // The 5000 ms wait gives the send thread time to reach the gateway before the first
            // query.
            Thread.Sleep(5000);
            A_getQueryAgin_Sxf(sBillCode);
        }
        /// <summary>
        /// 扫码支付线程
        /// </summary>
        /// <param name="sBillCode"></param>
        private void A_SetQuery_SXF_ThreadPay(string sBillCode)
        {
            // Shows the confirm button and hint labels, then switches to the querying state before
            // starting the background query.
            setConfirmPayed();
            setTastState(2);
            A_getQueryAgin_Sxf(sBillCode);
        }
        /// <summary>
        /// 扫码支付线程执行
        /// </summary>
        public void A_SetPaySDK_SXF_ThreadPay()
        {
            // Everything inside this Invoke runs on the UI thread, including the SetPay call,
            // while the worker thread only waits for it. If the window handle does not exist yet,
            // nothing runs and the method ends.
            TransactionID = "";
            if (isSendPay) return;
            int iLogKinterID = 0;
            try
            {
                if (this.IsHandleCreated) this.Invoke(new Action(() =>
                {
                    // This return leaves only the lambda; Invoke then returns and the method ends
                    // with nothing sent.
                    if (!checkData(txtBillCode, "请输入订单号！")) { txtBillCode.Focus(); return; }
                    lbl_msg1.Text = "提示：正在处理,请稍候........";
                    setTastState(1);
                    SysClass.SetPayResultNull();
                    string MobilePayCode = this.lbType.Text + ",单号[" + txtBillCode.Text.Trim() + "]，支付金额[" + lblRealAmt.Text + "]";
                    iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
                    Boolean success = false;
                    string msgCode = "";
                    try
                    {
                        isSendPay = true;
                        SxfPay sxfpay = new SxfPay();
                        success = sxfpay.SetPay(txtBillCode.Text, txtPayCode.Text, CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text),
                            ref msgCode, ref MobilePayCode, ref TransactionID);
                    }
                    catch (Exception ex)
                    {
                        lbl_msg1.Text = "错误：" + ex.Message;
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    }

                    if (success)
                    {
                        string txt_Msg2 = "交易单号：" + TransactionID;
                        SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, success);
                        txtPayCode.Text = "";
                        btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                        // A "2002" reply leaves the form open with nothing more done here. The
                        // query thread started by A_SetPaySDK_SXF_Thread is what can still close
                        // it.
                        if (msgCode == "2002")
                        {

                        }
                        else
                        {
                            // A paid send clears SysVar.isQueryPay, which setTastState(1) set at
                            // the start of this send.
                            SysVar.isQueryPay = false;
                            SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                            SysVar.mPOS_Trace = txtBillCode.Text.Trim();
                            SysVar.mPOS_CardType = this.lbType.Text;
                            SysVar.mPOS_POSID = TransactionID;
                            TPaySDK.PayResult psresult = new TPaySDK.PayResult();
                            psresult.Wosai_No = txtBillCode.Text;
                            Result = psresult;
                            DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        lbl_msg1.Text = "返回失败：" + MobilePayCode.Replace("\0", "");
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                        txtPayCode.Text = "";
                        txtPayCode.Focus();
                        btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;

                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, success);
                    }

                }));
            }
            catch (Exception e2)
            {
                // Control.Invoke rethrows, on this worker thread, an exception raised inside the
                // delegate. This catch receives it and reports it through a second Invoke.
                if (this.IsHandleCreated) this.Invoke(new Action(() =>
                {
                    lbl_msg1.Text = "错误：" + e2.Message.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
                }));
            }
        }
        /// <summary>
        /// Send path for type 12, through FubeiSDK.OrderPay. The amount is sent as the label text.
        /// The transaction number is the reply's return_code, used as Trace and POSID. S0002 and
        /// other errors are handled as in A_SetPaySDK_XJL, but the message comes from
        /// psresult.err_msg.
        /// </summary>
        public void A_SetPaySDK_Fubei()
        {
            TransactionID = "";
            if (isSendPay) return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(txtBillCode, "请输入订单号！")) { txtBillCode.Focus(); return; }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false); setTastState(1);
            SysClass.SetPayResultNull();
            isSendPay = true;
            string MobilePayCode = this.lbType.Text + ",单号[" + txtBillCode.Text.Trim() + "]，支付金额[" + lblRealAmt.Text + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                bool success = false;
                TPaySDK.PayReq param = new TPaySDK.PayReq();
                TPaySDK.Result psresult = new TPaySDK.Result();
                param.orderNo = txtBillCode.Text;
                param.realAmt = lblRealAmt.Text;
                param.payerAccount = txtPayCode.Text.Trim();
                try
                {
                    success = SysVar.FPay.OrderPay(param, ref psresult);
                }
                catch (Exception ex)
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                if (psresult.Success)
                {
                    TransactionID = psresult.return_code;
                    string txt_Msg2 = "交易单号：" + TransactionID;
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, success);
                    txtPayCode.Text = "";
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    PayResult jgResult = new PayResult() { Wosai_No = TransactionID };
                    Result = jgResult;
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = TransactionID;
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = TransactionID;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    if (psresult.err_code == "S0002")
                    {
                        lbl_msg1.Text = "返回失败：" + psresult.err_msg.Replace("\0", "");
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.Success);
                    }
                    else
                    {
                        otherSetStateControls(true);
                        lbl_msg1.Text = "返回失败：" + psresult.err_msg.Replace("\0", "");
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                        txtPayCode.Text = "";
                        txtPayCode.Focus();
                        btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.Success);
                        btnQueryAgin_Click(null, null);
                    }
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Reads the barcode's first character when the code has at least 15 characters. "1" sets
        /// mPOS_PayIndex to 9 and, for types 4, 6 and 7, paytype to wechat; "2" sets 8 and alipay
        /// in the same way. For example, "134…" under type 4 gives wechat and 9, while under type 1
        /// paytype keeps the constructor's scan type. "6" always selects yunshanpay, and any other
        /// first character changes nothing.
        /// </summary>
        private void SetAutoPayType()
        {
            string sPayCode = txtPayCode.Text;
            if (sPayCode.Length < 15) return;
            string sPayType = sPayCode.Substring(0, 1);
            if (sPayType == "1") //微信付款码，说明扣款
            {
                SysVar.mPOS_PayIndex = 9;
                if (SysVar.mbPay_type == 4 || SysVar.mbPay_type == 6 || SysVar.mbPay_type == 7) paytype = TPaySDK.PayType.wechat;//20181220 沙方新版本的pay类型不一样 21使支持微信支付宝刷脸支付
            }
            else if (sPayType == "2")
            {
                SysVar.mPOS_PayIndex = 8;
                if (SysVar.mbPay_type == 4 || SysVar.mbPay_type == 6 || SysVar.mbPay_type == 7) paytype = TPaySDK.PayType.alipay;//20181220 沙方新版本的pay类型不一样 21使支持微信支付宝刷脸支付
            }
            else if (sPayType == "6")
            {
                paytype = TPaySDK.PayType.yunshanpay;
                // mPOS_PayIndex is global, so an 8 or 9 left from an earlier barcode stops a "6"
                // code from setting 18.
                if (SysVar.mPOS_PayIndex != 8 && SysVar.mPOS_PayIndex != 9)
                    SysVar.mPOS_PayIndex = 18;
            }
        }
        /// <summary>
        /// Entry point for the submit button, Enter and the auto-submit in Shown. It refreshes so
        /// the pending state is painted, rejects an empty description or barcode, corrects paytype
        /// from the barcode and dispatches by SysVar.mbPay_type. Types 5 and 10 share the XJL
        /// method. A type without a case only writes an error into txt_Msg.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (!checkData(txtDesc, "请输入订单描述！")) { txtDesc.Focus(); return; }
            if (!checkData(txtPayCode, "请扫描付款条码！")) { txtPayCode.Focus(); return; }



            SetAutoPayType();

            switch (SysVar.mbPay_type)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                case 7:
                    A_SetPaySDK();
                    break;
                case 5:
                    A_SetPaySDK_XJL();
                    break;
                case 8:
                    A_SetPaySDK_Miya();
                    break;
                case 9:
                    A_SetPaySDK_CaiBo();
                    break;
                case 10:
                    A_SetPaySDK_XJL();
                    break;
                case 11:
                    A_SetPaySDK_SXF_Thread();
                    break;
                case 12:
                    A_SetPaySDK_Fubei();
                    break;
                default:
                    txt_Msg.Text = "支付参数错误.";
                    break;
            }
        }
        /// <summary>
        /// While the barcode box has text, any close request is cancelled, whether from Esc,
        /// Close() or setting DialogResult. Paths that close the form therefore empty txtPayCode
        /// first.
        /// </summary>
        private void frmMicroPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (txtPayCode.Text != "")
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// KeyPreview is on, so the form receives these keys before the focused control. Enter
        /// submits only for an 18- or 19-character barcode; a 16-character code, for example, is
        /// rejected, cleared and refocused. F4, F5 and F6 act only while their buttons are visible
        /// or enabled, following the states set by setTastState.
        /// </summary>
        private void frmMicroPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (txtPayCode.TextLength == 18 || txtPayCode.TextLength == 19)
                {
                    e.Handled = true;
                    button1_Click(btn_SendPay, null);
                }
                else
                {
                    lbl_msg1.Text = "错误：输入的支付码无效。";
                    txtPayCode.Clear();
                    if (txtPayCode.Enabled) txtPayCode.Focus();
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (btnStopQuery.Visible) btnStopQuery_Click(btnStopQuery, null);
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (btnQueryAgin.Enabled) btnQueryAgin_Click(btnQueryAgin, null);
            }
            else if (e.KeyCode == Keys.F6)
            {
                if (btnConfirmPayed.Enabled) btnConfirmPayed_Click(btnConfirmPayed, null);
            }
        }
        private void panel4_Click(object sender, EventArgs e)
        {
            txtPayCode.Focus();
            // 220 is more than the box's 30-character MaxLength, so the whole scanned code is
            // selected and the next scan replaces it.
            txtPayCode.SelectionStart = 0; txtPayCode.SelectionLength = 220;
        }

        /// <summary>
        /// setConfirmPayed shows the confirm button and both hint labels, then setTastState(2)
        /// hides the confirm button again and shows Stop. After this the labels stay visible, but
        /// the confirm button is hidden. The query uses the order number already in txtBillCode,
        /// which only a send fills. Type 12 has no query here.
        /// </summary>
        private void btnQueryAgin_Click(object sender, EventArgs e)
        {
            setConfirmPayed();
            if (!checkData(txtBillCode, "请输入订单号！")) { txtBillCode.Focus(); return; }
            setTastState(2);
            switch (SysVar.mbPay_type)
            {
                case 1:
                case 2:
                case 3:
                    A_getQueryAgin10(txtBillCode.Text);
                    break;
                case 4:
                    A_getQueryAgin20(txtBillCode.Text);
                    break;
                case 5:
                    A_getQueryAginXJL(txtBillCode.Text);
                    break;
                case 6:
                case 7:
                    A_getQueryAginWebAPI(txtBillCode.Text);
                    break;
                case 8:
                    A_getQueryAgin_Miya(txtBillCode.Text);
                    break;
                case 9:
                    A_getQueryAginCaibo(txtBillCode.Text);
                    break;
                case 10:
                    A_getQueryAginXJL(txtBillCode.Text);
                    break;
                case 11:
                    A_getQueryAgin_Sxf(txtBillCode.Text);
                    break;
                case 12:
                    break;
                default:
                    txt_Msg.Text = "支付参数错误.";
                    break;
            }
        }
        /// <summary>
        /// Query for types 1–3 through SysVar.pay.QueryAgin with the order number. A paid reply
        /// replaces Result and closes with OK, but unlike the send it does not write SysVar.mPOS_*.
        /// A failure shows the error and clears the barcode.
        /// </summary>
        private void A_getQueryAgin10(string sWosaiCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            string MobilePayCode = this.lbType.Text + ",查询单号[" + txtBillCode.Text.Trim() + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                TPaySDK.PayParam param = new TPaySDK.PayParam();
                param.Mark = txtDesc.Text;
                param.OrderCode = txtBillCode.Text;
                param.Operator = "p1";
                param.type = paytype;
                param.PayCode = txtPayCode.Text.Trim();

                TPaySDK.PayResult psresult = new TPaySDK.PayResult();
                try
                {
                    SysVar.pay.QueryAgin(sWosaiCode, ref psresult);
                }
                catch
                {
                    otherSetStateControls(true);
                    psresult.isSuccess = false;
                    lbl_msg1.Text = "查询错误：" + psresult.Error_Text;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                this.Result = psresult;

                if (psresult.isSuccess)
                {
                    string MobilePayCode2 = "查询交易单号：" + psresult.Pay_No.Replace("\0", "") + ";平台单号：" + psresult.Wosai_No.Replace("\0", "");
                    SysFunction.WriteWxPayLog(MobilePayCode2, 1, iLogKinterID, psresult.isSuccess);
                    txtPayCode.Text = "";
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询返回失败：" + psresult.Error_Text.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, psresult.isSuccess);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "查询错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Query for type 4 through pay2.QueryCreate, with an empty first argument and the order
        /// number. Only status SUCCESS together with order_status PAID counts as paid. Result is
        /// the QueryResult cast to PayResult, and its Wosai_No and Pay_No then become Trace and
        /// POSID.
        /// </summary>
        private void A_getQueryAgin20(string sWosaiCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            string MobilePayCode = this.lbType.Text + ",查询单号[" + txtBillCode.Text.Trim() + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                TPaySDK.PayParam param = new TPaySDK.PayParam();
                param.Mark = txtDesc.Text;
                param.OrderCode = txtBillCode.Text;
                param.Operator = "p1";
                param.type = paytype;
                param.PayCode = txtPayCode.Text.Trim();

                TPaySDK.QueryResult qrResult = new TPaySDK.QueryResult();
                try
                {
                    qrResult = SysVar.pay2.QueryCreate("", sWosaiCode);
                }
                catch
                {
                    otherSetStateControls(true);
                    qrResult.biz_response.result_code = "FAILE";
                    lbl_msg1.Text = "查询错误：" + qrResult.error_message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                // The cast gives the caller a PayResult like the send path does; Trace and POSID
                // below are read back from this cast value.
                this.Result = (TPaySDK.PayResult)qrResult;
                if (qrResult.biz_response.data.status == "SUCCESS" && qrResult.biz_response.data.order_status == "PAID")
                {
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = CommFunc.ConvertDBNullToString(Result.Wosai_No).Replace("\0", "");
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = CommFunc.ConvertDBNullToString(Result.Pay_No).Replace("\0", "");

                    // The log records the query's client_sn and sn, each stripped of NUL
                    // characters.
                    string MobilePayCode2 = "查询交易单号：" + qrResult.biz_response.data.client_sn.Replace("\0", "") + ";平台单号：" + qrResult.biz_response.data.sn.Replace("\0", "");
                    SysFunction.WriteWxPayLog(MobilePayCode2, 1, iLogKinterID, true);
                    txtPayCode.Text = "";
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询返回失败：" + qrResult.error_message.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, false);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "查询错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Query for type 8. It rebuilds the send request but with transaction code "12" and no
        /// GoodInfo, and sends it through the same PayCreate. Success sets both Trace and POSID to
        /// the returned BillNo. A failure re-enables the controls and shows BackStr with whitespace
        /// collapsed, but leaves the barcode in place.
        /// </summary>
        private void A_getQueryAgin_Miya(string sBillCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            string MobilePayCode = this.lbType.Text + ",查询单号[" + txtBillCode.Text.Trim() + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                bool success = false;
                TPaySDK.MPayReq param = new TPaySDK.MPayReq();
                TPaySDK.MResult psresult = new TPaySDK.MResult();
                param.sTransCode = "12";//交易交易
                param.StockCode = SysVar.mbPay_activate_code;
                param.opratorCode = SysVar.sUCode;//warekeeper
                param.PosCode = SysVar.sPosNumber;
                param.orderNo = txtBillCode.Text;
                param.realAmt = Convert.ToInt32((CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) * 100)).ToString();
                param.payerAccount = txtPayCode.Text.Trim();
                try
                {
                    success = SysVar.MPay.PayCreate(param, ref psresult);
                }
                catch (Exception ex)
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                if (psresult.Success)
                {
                    TransactionID = psresult.BillNo;
                    string txt_Msg2 = "查询-交易单号：" + TransactionID;
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, success);
                    txtPayCode.Text = "";
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = TransactionID;
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = TransactionID;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    otherSetStateControls(true);
                    string backStr2 = new System.Text.RegularExpressions.Regex("[\\s]+").Replace(psresult.BackStr, " ");
                    lbl_msg1.Text = "返回失败：" + backStr2.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, false);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "错误：无法取返回值。";
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Runs on payQueryThread. The gateway call runs on the worker thread; a paid result is
        /// taken and the dialog closed on the UI thread.
        /// </summary>
        private void A_SxfPayTradeQuery(string sBillCode)
        {
            Boolean success = false;
            string x = "";
            string y = "";
            SxfPay sxfpay = new SxfPay();
            // tradeQuery runs on the worker thread and writes TransactionID by ref directly. Only
            // the form changes below go through Invoke.
            success = sxfpay.tradeQuery(sBillCode, ref x, ref TransactionID, ref y);
            // When tradeQuery returns false, the method ends without touching the form; Stop
            // query, query again or confirm are left to the operator.
            if (success)
            {
                if (this.IsHandleCreated) this.Invoke(new Action(() => {
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = this.lbType.Text;

                    // Result carries the bill code as Wosai_No. Refno and CardType are set here,
                    // but Trace and POSID are not.
                    PayResult jgResult = new PayResult() { Wosai_No = sBillCode };
                    Result = jgResult;
                    DialogResult = DialogResult.OK;
                }));
            }
        }
        /// <summary>
        /// Callable from both the UI thread (btnQueryAgin_Click) and a worker thread
        /// (A_getQueryAgin_Sxf_Thread), since Invoke runs inline on the UI thread. It swaps the
        /// query button for Stop and returns at once. The result arrives later from payQueryThread,
        /// and each call starts a new thread.
        /// </summary>
        private void A_getQueryAgin_Sxf(string sBillCode)
        {
            string msg = "";
            if (this.IsHandleCreated) this.Invoke(new Action(() => {
                lbl_msg1.Text = "提示：正在处理,请稍候........";
                msg = this.lbType.Text + ",查询单号[" + txtBillCode.Text.Trim() + "]";
            }));
            try
            {
                try
                {
                    if (this.IsHandleCreated) this.Invoke(new Action(() => {
                        btnStopQuery.Visible = true; btnQueryAgin.Visible = false;
                    }));
                    payQueryThread = new Thread(() => A_SxfPayTradeQuery(txtBillCode.Text), 1024 * 512);//实例化线程              
                    payQueryThread.Name = string.Format("Thread{0}", txtBillCode.Text);
                    // As a background thread, the query does not keep the process alive after the
                    // main window closes.
                    payQueryThread.IsBackground = true;
                    payQueryThread.Start();      //启动线程  
                }
                catch (Exception e2)
                {
                    if (this.IsHandleCreated) this.Invoke(new Action(() =>
                    {
                        lbl_msg1.Text = "查询错误：" + e2.Message;
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    }));
                }
            }
            catch (Exception e3)
            {
                if (this.IsHandleCreated) this.Invoke(new Action(() =>
                {
                    SysFunction.WriteWxPayLog(e3.Message, 1, 0, false);
                }));
            }
        }
        /// <summary>
        /// Synchronous SXF query on the calling thread. A paid reply closes with the bill code as
        /// Wosai_No. Otherwise the controls are re-enabled and the first returned string is shown
        /// with its whitespace collapsed. There is no finally, so isSendPay and the controls are
        /// left as the branches set them.
        /// </summary>
        private void A_getQueryAgin_Sxf_bak(string sBillCode)
        {
            TransactionID = "";
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            string MobilePayCode = this.lbType.Text + ",查询单号[" + txtBillCode.Text.Trim() + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                Boolean success = false;
                string x = "";
                string y = "";
                try
                {
                    SxfPay sxfpay = new SxfPay();
                    success = sxfpay.tradeQuery(sBillCode, ref x, ref TransactionID, ref y);
                }
                catch (Exception ex)
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }

                if (success)
                {
                    string txt_Msg2 = "查询-交易单号：" + TransactionID;
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, success);
                    txtPayCode.Text = "";
                    btnQueryAgin.Enabled = true; btnQueryAgin.Visible = true;
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = this.lbType.Text;

                    PayResult jgResult = new PayResult() { Wosai_No = sBillCode };
                    Result = jgResult;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    otherSetStateControls(true);
                    string backStr2 = new System.Text.RegularExpressions.Regex("[\\s]+").Replace(x, " ");
                    lbl_msg1.Text = "返回失败：" + backStr2.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, false);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "错误：无法取返回值。";
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
            }
        }
        /// <summary>
        /// Query for types 6 and 7. It works like A_getQueryAgin20 but calls pay_web.QueryCreate,
        /// and its outer catch shows a fixed message instead of the exception text.
        /// </summary>
        private void A_getQueryAginWebAPI(string sWosaiCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            string MobilePayCode = this.lbType.Text + ",查询单号[" + txtBillCode.Text.Trim() + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                TPaySDK.PayParam param = new TPaySDK.PayParam();
                param.Mark = txtDesc.Text;
                param.OrderCode = txtBillCode.Text;
                param.Operator = "p1";
                param.type = paytype;
                param.PayCode = txtPayCode.Text.Trim();

                TPaySDK.QueryResult qrResult = new TPaySDK.QueryResult();
                try
                {
                    qrResult = SysVar.pay_web.QueryCreate("", sWosaiCode);
                }
                catch
                {
                    otherSetStateControls(true);
                    qrResult.biz_response.result_code = "FAILE";
                    lbl_msg1.Text = "查询错误：" + qrResult.error_message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                this.Result = (TPaySDK.PayResult)qrResult;
                // As with type 4, success needs status SUCCESS and order_status PAID.
                if (qrResult.biz_response.data.status == "SUCCESS" && qrResult.biz_response.data.order_status == "PAID")//行云管家查询空的时候返回状态是Null
                {
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = CommFunc.ConvertDBNullToString(Result.Wosai_No).Replace("\0", "");
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = CommFunc.ConvertDBNullToString(Result.Pay_No).Replace("\0", "");

                    string MobilePayCode2 = "查询交易单号：" + qrResult.biz_response.data.client_sn.Replace("\0", "") + ";平台单号：" + qrResult.biz_response.data.sn.Replace("\0", "");
                    SysFunction.WriteWxPayLog(MobilePayCode2, 1, iLogKinterID, true);
                    txtPayCode.Text = "";
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询返回失败：" + qrResult.error_message.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, false);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "错误：无法取返回值。";
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Text = "";
                txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// Query for types 5 and 10. QueryCreate fills qrResult by ref. A paid reply takes the
        /// transaction number from return_code for type 10, and from XPay.QueryResults' orderNo for
        /// type 5. Trace is the order number, while POSID is that transaction number.
        /// </summary>
        private void A_getQueryAginXJL(string sBillCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            string MobilePayCode = this.lbType.Text + ",查询单号[" + txtBillCode.Text.Trim() + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                TPaySDK.Result qrResult = null;
                try
                {
                    if (SysVar.mbPay_type == 5) SysVar.XPay.QueryCreate(txtBillCode.Text.Trim(), ref qrResult);
                    else if (SysVar.mbPay_type == 10) SysVar.XPay20.QueryCreate(txtBillCode.Text.Trim(), ref qrResult);
                }
                catch
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询错误：" + qrResult.err_msg;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                if (qrResult.Success)
                {
                    TransactionID = (SysVar.mbPay_type == 10 ? qrResult.return_code : SysVar.XPay.QueryResults.orderInfo.order.orderNo).Trim();
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = TransactionID;
                    string txt_Msg2 = "查询交易单号：" + txtBillCode.Text.Trim();
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, true);
                    txtPayCode.Text = "";
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询返回失败：" + qrResult.err_msg.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, false);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "查询错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }

        /// <summary>
        /// Query for type 9 by order number, with an empty cbNo. Any non-null biz_response.data
        /// counts as paid, with no status field checked. trade_no becomes TransactionID and POSID,
        /// and Trace is the order number.
        /// </summary>
        private void A_getQueryAginCaibo(string sBillCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            otherSetStateControls(false);
            string MobilePayCode = this.lbType.Text + ",查询单号[" + txtBillCode.Text.Trim() + "]";
            int iLogKinterID = SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            try
            {
                TPaySDK.QueryResult qrResult = null;
                try
                {
                    TPaySDK.Caibo_QueryParam param = new TPaySDK.Caibo_QueryParam();
                    param.billNo = txtBillCode.Text.Trim();
                    param.cbNo = "";
                    qrResult = SysVar.caibo_webpay.QueryCreate(param);
                }
                catch
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询错误：" + qrResult.error_message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                if (qrResult.biz_response.data != null)
                {
                    TransactionID = qrResult.biz_response.data.trade_no.Trim();
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = TransactionID;
                    string txt_Msg2 = "查询交易单号：" + txtBillCode.Text.Trim();
                    SysFunction.WriteWxPayLog(txt_Msg2, 1, iLogKinterID, true);
                    txtPayCode.Text = "";
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    otherSetStateControls(true);
                    lbl_msg1.Text = "查询返回失败：" + qrResult.error_message.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    txtPayCode.Text = "";
                    txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogKinterID, false);
                }
            }
            catch (Exception e2)
            {
                otherSetStateControls(true);
                lbl_msg1.Text = "查询错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogKinterID, false);
            }
            finally
            {
                otherSetStateControls(true);
                isSendPay = false;
            }
        }
        /// <summary>
        /// One silent query for types 5 and 10. It returns true and fills SysVar.mPOS_* when the
        /// order is paid, and otherwise returns the gateway message through msg. It does not log,
        /// toggle controls or set DialogResult; A_setQueryAginXJL_Auto does that.
        /// </summary>
        private bool A_getQueryAginXJL_Auto(string sBillCode, ref string msg)
        {
            bool ret = false;
            // Shows the waiting-for-password prompt that A_setQueryAginXJL_Auto displays between
            // polls.
            lbl_msg1.Text = "提示：正在等待输入密码,请稍候........";
            try
            {
                TPaySDK.Result qrResult = null;
                try
                {
                    if (SysVar.mbPay_type == 5) SysVar.XPay.QueryCreate(txtBillCode.Text.Trim(), ref qrResult);
                    else if (SysVar.mbPay_type == 10) SysVar.XPay20.QueryCreate(txtBillCode.Text.Trim(), ref qrResult);
                }
                catch
                {
                    msg = qrResult.err_msg;
                }
                if (qrResult.Success)
                {
                    TransactionID = (SysVar.mbPay_type == 10 ? qrResult.return_code : SysVar.XPay.QueryResults.orderInfo.order.orderNo).Trim();
                    SysVar.mPOS_Refno = txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = this.lbType.Text;
                    SysVar.mPOS_POSID = TransactionID;
                    ret = true;
                }
                else
                {
                    msg = qrResult.err_msg;
                }
            }
            catch (Exception e2)
            {
                lbl_msg1.Text = "查询错误：" + e2.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
            }

            return ret;
        }
        /// <summary>
        /// Polls A_getQueryAginXJL_Auto on the calling thread, sleeping 5 s before each try. iTime
        /// runs 1…10 and the loop stops after the tenth failure. That makes at most 10 queries and
        /// about 50 s of waiting. The lines after the if run whether or not the query succeeded.
        /// </summary>
        public void A_setQueryAginXJL_Auto()
        {
            otherSetStateControls(false);
            string msg = "";
            bool success = false;
            int iTime = 1;
            while (true)
            {
                txt_Msg.Text = "正在等待输入密码,请稍候";
                System.Threading.Thread.Sleep(5000);
                success = A_getQueryAginXJL_Auto(txtBillCode.Text, ref msg);
                if (success)
                {
                    iTime = 10;
                    break;
                }
                // Trace: a failure at iTime 9 increments it to 10, and a failure at 10 breaks, so
                // exactly ten attempts are made when none succeeds.
                if (iTime > 9) break;
                iTime++;
            }
            if (success)
            {
                txtPayCode.Text = "";
                DialogResult = DialogResult.OK;
            }
            otherSetStateControls(true);
            txtPayCode.Text = "";
            txt_Msg.Text = "等待输入密码超时，如要再次确认，请按F5.";
            SysFunction.WriteWxPayLog(txt_Msg.Text, 1, 0, false);
        }
        /// <summary>
        /// Delegates to SysClass.WriteGoodsRequest; its bool result decides whether
        /// A_SetPaySDK_Miya goes on to send.
        /// </summary>
        private bool A_WriteGoodsRequest(DataTable dt)
        {
            SysClass sc = new SysClass();
            return sc.WriteGoodsRequest(dt);
        }
        /// <summary>
        /// Manual confirmation after the operator answers Yes. No gateway is called: the form logs
        /// the confirmation, sets Refno, CardType and mPOS_State, and returns the POS bill number
        /// as both Wosai_No and TransactionID. The close still passes through FormClosing, so it
        /// completes only when txtPayCode is empty.
        /// </summary>
        private void btnConfirmPayed_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("本次支付未查询到结果，确认已收到款并完成支付吗?", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
            string MobilePayCode = "确认已收款[" + txtBillCode.Text.Trim() + "]";
            SysFunction.WriteWxPayLog(MobilePayCode, 0, 0, false);
            SysVar.mPOS_Refno = txtBillCode.Text.Trim();
            SysVar.mPOS_CardType = this.lbType.Text;
            SysVar.mPOS_State = 1;//确认支付
            TPaySDK.PayResult psresult = new TPaySDK.PayResult();
            psresult.Wosai_No = sPosBillNo;
            this.TransactionID = sPosBillNo;
            Result = psresult;
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 显示查余结果按钮
        /// </summary>
        private void setConfirmPayed()
        {
            // Goes through Invoke so worker threads can call it. Any exception, such as one from a
            // form whose handle has gone, is swallowed and the buttons simply stay as they were.
            try
            {
                if (this.IsHandleCreated) this.Invoke(new Action(() =>
                {
                    btnConfirmPayed.Enabled = true; btnConfirmPayed.Visible = true;
                    label6.Visible = true; label7.Visible = true;
                }));
            }
            catch { }
        }
        /// <summary>
        /// 设置线程状态
        /// </summary>
        /// <param name="type">1-支付中 2-查询中 </param>
        private void setTastState(int type)
        {
            // State 1 (sending) hides Stop, query, confirm and submit and disables the data panel
            // and Cancel. State 2 (querying) shows and enables Stop. State 3 (stopped) clears
            // isQueryPay, shows query and confirm and re-enables Cancel, but leaves the data panel
            // disabled. Any other value does nothing, as does any call made before the handle
            // exists.
            if (type == 1)
            {
                if (this.IsHandleCreated) this.Invoke(new Action(() =>
                {
                    SysVar.isQueryPay = true;
                    btnCancel.Enabled = false;

                    btnStopQuery.Visible = false;
                    btnQueryAgin.Visible = false; btnQueryAgin.Enabled = false;
                    btnConfirmPayed.Visible = false; btnConfirmPayed.Enabled = false;  //收到款
                    pnl_Data.Enabled = false;
                    btn_SendPay.Visible = false;
                }));
            }
            else if (type == 2)
            {
                if (this.IsHandleCreated) this.Invoke(new Action(() =>
                {
                    SysVar.isQueryPay = true;
                    btnStopQuery.Visible = true; btnStopQuery.Enabled = true;
                    btnQueryAgin.Visible = false; btnQueryAgin.Enabled = false;
                    btnConfirmPayed.Visible = false; btnConfirmPayed.Enabled = false;  //收到款
                    btn_SendPay.Visible = false;
                    pnl_Data.Enabled = false;
                    btnCancel.Enabled = false;
                }));
            }
            else if (type == 3)
            {
                if (this.IsHandleCreated) this.Invoke(new Action(() =>
                {
                    SysVar.isQueryPay = false;
                    btnStopQuery.Visible = false;
                    btnQueryAgin.Visible = true; btnQueryAgin.Enabled = true;
                    btnConfirmPayed.Visible = true; btnConfirmPayed.Enabled = true;  //收到款
                    btn_SendPay.Visible = false;
                    pnl_Data.Enabled = false;
                    btnCancel.Enabled = true;
                }));
            }
        }
        /// <summary>
        /// Only switches the buttons to state 3; it does not abort payQueryThread. A tradeQuery
        /// already running can still finish and close the form with OK.
        /// </summary>
        private void btnStopQuery_Click(object sender, EventArgs e)
        {
            setTastState(3);
        }
    }
}
