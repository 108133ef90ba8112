using System;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TPaySDK;

namespace POS
{
    /// <summary>
    /// 充值移动支付退款: gives back the mobile payment of one member recharge (a VIP_SpareJe row,
    /// KInterID) through the provider chosen by SysVar.mbPay_type, with the same SDK calls as the
    /// refund paths of frmMobilePay_Return. The provider's order number is the row's POS_Trace
    /// (what the recharge's payment returned) and the amount its mActualAmount. OK means the
    /// money went back; the callers then write the refund of the recharge themselves.
    /// </summary>
    public partial class frmMobilePay_ReturnDpt : BaseForm.BaseForm
    {
        private long mKInterID = 0;
        private DataRow drDeposit = null;
        private bool isSendPay = false;

        public frmMobilePay_ReturnDpt(long iKInterID)
        {
            InitializeComponent();
            mKInterID = iKInterID;
        }

        private void frmMobilePay_ReturnDpt_Load(object sender, EventArgs e)
        {
            try
            {
                string sSql = @"SELECT a.KInterID, a.FBillNo, a.mActualAmount, a.mDate, a.FPayTypeID, a.POS_Trace,
                    p.mpayname, p.mpayindex FROM VIP_SpareJe a LEFT JOIN PayTypeInfo p ON a.FPayTypeID = p.mpayid
                    WHERE a.KInterID = @KInterID";
                SQLiteParameter[] pars = { new SQLiteParameter("@KInterID", mKInterID) };
                DataTable dt = SQLiteHelper.ExecuteDataSet(SysVar.sLocalCon, sSql, CommandType.Text, pars).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    drDeposit = dt.Rows[0];
                    txtBillNo.Text = CommFunc.ConvertDBNullToString(drDeposit["FBillNo"]);
                    txtPayName.Text = CommFunc.ConvertDBNullToString(drDeposit["mpayname"]);
                    txtAmount.Text = CommFunc.ConvertDBNullToDecimal(drDeposit["mActualAmount"]).ToString("#0.00");
                    txtTrace.Text = CommFunc.ConvertDBNullToString(drDeposit["POS_Trace"]);
                }
                else
                {
                    lbl_msg.Text = "未找到要退款的充值单！";
                }
            }
            catch (Exception ex)
            {
                lbl_msg.Text = "错误：" + ex.Message;
            }
            A_StartPaySDK();
        }

        /// <summary>
        /// Each provider client lives in SysVar and is created once per process, as in
        /// frmMobilePay_Return.
        /// </summary>
        private void A_StartPaySDK()
        {
            try
            {
                switch (SysVar.mbPay_type)
                {
                    case 1:
                    case 2:
                    case 3:
                        if (SysVar.pay == null)
                        {
                            SysVar.pay = new TPay(SysVar.mbPay_storeid, SysVar.mbPay_appid, SysVar.mbPay_appkey);
                            SysVar.pay.isUI = false;
                            SysVar.pay.Start();
                        }
                        break;
                    case 4:
                        if (SysVar.pay2 == null)
                        {
                            SysVar.pay2 = new TPay2(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code);
                            SysVar.pay2.Start();
                        }
                        break;
                    case 5:
                        if (SysVar.XPay == null)
                        {
                            SysVar.XPay = new XPaySDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                            SysVar.XPay.Start();
                        }
                        break;
                    case 6:
                    case 7:
                        if (SysVar.pay_web == null)
                        {
                            SysVar.pay_web = new WoSai_WebPay(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code, SysVar.mbPay_WebAPI_Http);
                            SysVar.pay_web.StartupPath = AppDomain.CurrentDomain.BaseDirectory + "\\";
                            SysVar.pay_web.Start();
                        }
                        break;
                    case 8:
                        if (SysVar.MPay == null) SysVar.MPay = new MPaySDK();
                        break;
                    case 9:
                        if (SysVar.caibo_webpay == null) SysVar.caibo_webpay = new Caibo_WebPay(SysVar.mFPay_CaiBo_App, SysVar.mFPay_CaiBo_Key, SysVar.mFPay_CaiBo_OperatorID);
                        break;
                    case 10:
                        if (SysVar.XPay20 == null)
                        {
                            SysVar.XPay20 = new XLFTPaySDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                            SysVar.XPay20.Start();
                        }
                        break;
                    case 12:
                        if (SysVar.FPay == null) SysVar.FPay = new FubeiSDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public override void DoOK()
        {
            if (drDeposit == null)
            {
                MessageBox.Show("未找到要退款的充值单！");
                return;
            }
            if (isSendPay) return;
            string sRetMsg = "移动退款失败";
            if (A_SetRefund(drDeposit, ref sRetMsg))
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            lbl_msg.Text = "返回失败：" + sRetMsg;
            txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg.Text;
        }

        /// <summary>
        /// Refunds through the configured provider and tells whether the provider reported
        /// success; sRetStr takes the provider's message. With no provider set there is nothing
        /// to call and the refund counts as done, as in frmMobilePay_Return.
        /// </summary>
        private bool A_SetRefund(DataRow dr, ref string sRetStr)
        {
            string sTrace = CommFunc.ConvertDBNullToString(dr["POS_Trace"]);
            string sBillNo = CommFunc.ConvertDBNullToString(dr["FBillNo"]);
            decimal dAmount = CommFunc.ConvertDBNullToDecimal(dr["mActualAmount"]);
            // Providers take the amount in fen: 12.34 becomes 1234.
            long iAmount = Convert.ToInt32(dAmount * 100);
            string sRetOrderNo = SysFunction.GetMobilePayClientSn(sBillNo);
            int iPayIndex = CommFunc.ConvertDBNullToInt32(dr["mpayindex"]);
            if (dr["mpayindex"] == DBNull.Value) iPayIndex = CommFunc.ConvertDBNullToInt32(dr["FPayTypeID"]);

            TPaySDK.PayType paytype = TPaySDK.PayType.微信支付;
            string sMsg = "微信退款";
            if (iPayIndex == 8)
            {
                sMsg = "支付宝退款";
                paytype = TPaySDK.PayType.支付宝支付;
            }
            else if (iPayIndex == 9 && SysVar.mbPay_type == 4)
            {
                paytype = TPaySDK.PayType.刷卡支付;
            }

            lbl_msg.Text = "提示：正在处理,请稍候........";
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            SysClass.SetPayResultNull();
            isSendPay = true;
            int iLog = SysFunction.WriteWxPayLog(sMsg + ",充值单号[" + sBillNo + "],商户单号[" + sTrace + "]，退款金额[" + dAmount.ToString("#0.00") + "]", 0, 0, false);
            bool isOk = false;
            try
            {
                PayResult res = new PayResult();
                switch (SysVar.mbPay_type)
                {
                    case 1:
                    case 2:
                    case 3:
                        SysVar.pay.RefundCreate(sTrace, paytype, iAmount, ref res);
                        isOk = res.isSuccess;
                        sRetStr = CommFunc.ConvertDBNullToString(res.Error_Text);
                        break;
                    case 4:
                        SysVar.pay2.RefundCreate(sRetOrderNo, sTrace, sBillNo + "R", paytype, iAmount, "1001", ref res);
                        isOk = res.isSuccess;
                        sRetStr = CommFunc.ConvertDBNullToString(res.Error_Text);
                        break;
                    case 6:
                    case 7:
                        ((TPaySDK.Wosai_APay)SysVar.pay_web).RefundCreate(sRetOrderNo, sTrace, sRetOrderNo, paytype, iAmount, "1001", ref res);
                        isOk = res.isSuccess;
                        sRetStr = CommFunc.ConvertDBNullToString(res.Error_Text);
                        break;
                    case 9:
                        TPaySDK.Caibo_RefundParam rp = new TPaySDK.Caibo_RefundParam();
                        rp.local_order_no = sBillNo;
                        rp.cb_order_no = sTrace;
                        rp.local_refund_no = sRetOrderNo;
                        SysVar.caibo_webpay.RefundCreate(rp, ref res);
                        isOk = res.isSuccess;
                        sRetStr = CommFunc.ConvertDBNullToString(res.Error_Text);
                        break;
                    case 10:
                        SysVar.XPay20.RefundCreate(sTrace, "", ref res);
                        isOk = res.isSuccess;
                        sRetStr = CommFunc.ConvertDBNullToString(res.Error_Text);
                        break;
                    case 5:
                        {
                            // Two steps: create the refund, then approve it with the new order
                            // number it returns.
                            TPaySDK.Result r1 = null;
                            SysVar.XPay.RefundCreate(sTrace, "退款申请", ref r1);
                            if (r1.Success)
                            {
                                TPaySDK.ApprovalReq app = new TPaySDK.ApprovalReq();
                                app.account = SysVar.mFPay_XJL_Code;
                                app.password = SysVar.mFPay_XJL_Key;
                                app.oldOrderNo = sTrace;
                                app.newOrderNo = SysVar.XPay.RefundResults.refundInfo.newOrderNo;
                                TPaySDK.Result r2 = null;
                                SysVar.XPay.RefundApproval(app, ref r2);
                                isOk = r2.Success;
                                sRetStr = CommFunc.ConvertDBNullToString(r2.err_msg);
                            }
                            else
                            {
                                sRetStr = CommFunc.ConvertDBNullToString(r1.err_msg);
                            }
                        }
                        break;
                    case 8:
                        {
                            MPayReq req = new MPayReq();
                            MResult mres = new MResult();
                            req.sTransCode = "14";
                            req.StockCode = SysVar.mbPay_activate_code;
                            req.opratorCode = SysVar.sUCode;
                            req.PosCode = SysVar.sPosNumber;
                            req.orderNo = sTrace;
                            req.realAmt = iAmount.ToString();
                            req.ReFundNo = sRetOrderNo;
                            req.payerAccount = "";
                            SysVar.MPay.PayCreate(req, ref mres);
                            isOk = mres.Success;
                            sRetStr = new Regex("[\\s]+").Replace(CommFunc.ConvertDBNullToString(mres.BackStr), " ");
                        }
                        break;
                    case 11:
                        {
                            string sSxfMsg = "";
                            isOk = new SxfPay().SetRefund(sRetOrderNo, sTrace, Math.Round(dAmount, 2), ref sSxfMsg);
                            sRetStr = sSxfMsg;
                        }
                        break;
                    case 12:
                        {
                            TPaySDK.Result fres = new TPaySDK.Result();
                            isOk = SysVar.FPay.Refund(sTrace, sRetOrderNo, dAmount, ref fres);
                            sRetStr = CommFunc.ConvertDBNullToString(fres.err_msg);
                        }
                        break;
                    default:
                        SysFunction.WriteWxPayLog("非第三方支付退款,充值单号：" + sBillNo, 1, iLog, true);
                        return true;
                }
                sRetStr = sRetStr.Replace("\0", "");
                if (isOk)
                    SysFunction.WriteWxPayLog("退款成功，商户单号：" + sRetOrderNo + ";充值单号：" + sBillNo, 1, iLog, true);
                else
                    SysFunction.WriteWxPayLog(sRetStr, 1, iLog, false);
            }
            catch (Exception ex)
            {
                sRetStr = ex.Message.Replace("\0", "");
                SysFunction.WriteWxPayLog("错误：" + sRetStr, 1, iLog, false);
                isOk = false;
            }
            finally
            {
                isSendPay = false;
                this.Cursor = Cursors.Default;
            }
            return isOk;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoOK();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmMobilePay_ReturnDpt_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 27:
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case 13:
                    DoOK();
                    break;
            }
        }
    }
}
