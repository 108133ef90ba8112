/*
 * Runs checkout for one bill at the till. On Load it shows optional advert images and creates the
 * shared payment client chosen by SysVar.mbPay_type; on Shown it totals dtSlaver into dRealAmount
 * and lblRealAmt. A scanned code in txtPayCode goes through button1_Click, which sets the pay type
 * from the code's first digit and calls one A_SetPaySDK* charge method per provider. Failed
 * charges fall back to the matching A_getQueryAgin* query, and the member button instead debits
 * stored value through A_SetMemberPay. Successful charges and queries hand over to A_SaveData,
 * which writes header, line and payment tables locally, adds points and coupons, and sets
 * DialogResult to OK; isSendPay and the SysVar.mPOS_* fields carry state between these steps.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Loading;
using Model;
using POS.Models;
using TPaySDK;

namespace POS
{
    public partial class frmMainPay : HZH_Controls.Forms.FrmBase
    {
        /// <summary>
        /// Backing field for Result. The A_SetPaySDK charge and the P10, P20 and Web API queries
        /// store their PayResult here whether it succeeded or not. The XJL, CaiBo and Fubei charges
        /// store one only on success, holding just the trade number in Wosai_No. The Miya and SXF
        /// paths never write it, so after those the caller sees whatever an earlier call left.
        /// </summary>
        private PayResult result;
        /// <summary>
        /// Read by the code that opened this form once it returns, so it can get platform numbers
        /// such as Wosai_No; only methods of this form can set it.
        /// </summary>
        public PayResult Result
        {
            get { return result; }
            private set { result = value; }
        }

        /// <summary>
        /// Re-entry guard for the charge methods. Each one returns at once while it is true, sets
        /// it just before contacting the platform and clears it in its finally block. Most query
        /// methods also clear it in their own finally, so a query run from a failure branch drops
        /// it to false before the charge's finally runs.
        /// </summary>
        private bool isSendPay = false;


        /// <summary>
        /// Only builds the designer controls. The caller must fill dtMaster and dtSlaver, each with
        /// at least one row, before the form is shown, because the Shown handler reads Rows[0] of
        /// both. iPosMemberID, iPosMemberNo, sPosBillNo and dtPosPay should also be set beforehand.
        /// </summary>
        public frmMainPay()
        {
            InitializeComponent();
        }
        #region 全局变量
        /// <summary>
        /// Zero means no member on the bill: the stored-value button then refuses to pay and
        /// SumVIP_PileRule returns 0 at once without computing points.
        /// </summary>
        public long iPosMemberID = 0;
        /// <summary>
        /// Card number passed to A_SetMemberPay as its sCardNo argument; the member lookup itself
        /// uses iPosMemberID.
        /// </summary>
        public string iPosMemberNo = "";
        /// <summary>
        /// Single-row bill header. A_SaveData writes keys, totals and timestamps into Rows[0] and
        /// saves a copy as Pr_PosK; A_SetPayFlag reads KInterID from it.
        /// </summary>
        public DataTable dtMaster = null;
        /// <summary>
        /// Bill lines. getBillAmount sums mFAmount and mFActualAmount over these rows, and
        /// A_SaveData saves a copy as Pr_PosMx after spreading any extra reduction over it.
        /// </summary>
        public DataTable dtSlaver = null;
        /// <summary>
        /// Payment rows for this bill. A_SetPayFlag replaces the whole table each time it runs, so
        /// after a payment it holds that one new row plus any stored rows whose MInterID is 0.
        /// </summary>
        public DataTable dtPosPay = null;
        public decimal dAmount = 0;
        /// <summary>
        /// Unrounded amount due, set by getBillAmount. A_SetPaySDK charges it in cents: 12.345
        /// gives 1234.5, which Convert.ToInt32 rounds to the even 1234. It is also written as the
        /// payment row's amount.
        /// </summary>
        public decimal dRealAmount = 0;
        /// <summary>
        /// Discount part of the bill: sum of mFAmount minus dRealAmount. A_SaveData stores it,
        /// rounded to 4 places, as PDisAmount.
        /// </summary>
        public decimal dDisAmount = 0;
        /// <summary>
        /// Platform trade number from the latest charge or query. Most charge methods clear it
        /// first, and A_SaveData copies it into POS_CardNo on payment rows whose POS_PayID is 9.
        /// </summary>
        public string TransactionID = "";
        /// <summary>
        /// Bill number. GetMobilePayClientSn derives the order code sent to the platform from it.
        /// A_SaveData creates one when it is empty, and A_SetPosBillNo may replace it after saving.
        /// </summary>
        public string sPosBillNo = "";
        #region 全局变量

        /// <summary>
        /// Header key for Pr_PosK. The member button allocates it before debiting so the deposit
        /// row can point to it; otherwise A_SaveData allocates it when it is still 0.
        /// </summary>
        private int iPosKInterID = 0;
        public string sMobilePayCode = "";
        /// <summary>
        /// Overlay shown over pnl_Main while a charge or a member debit is in progress. Every
        /// ShowOpaqueLayer here is paired with HideOpaqueLayer in a finally block, so an exception
        /// cannot leave the panel covered.
        /// </summary>
        private OpaqueCommand cmd = new OpaqueCommand();
        /// <summary>
        /// Pay type sent in PayParam. It starts as the PayType whose underlying value is 2 and
        /// changes only when SetAutoPayType recognises the scanned code's first digit.
        /// </summary>
        private TPaySDK.PayType paytype = (TPaySDK.PayType)2;
        /// <summary>
        /// Non-zero enables SetBackAmount, which copies prices from pr_PosTemp into the saved
        /// lines; when it is 0 that step does nothing.
        /// </summary>
        public decimal mBackAmount = 0;

        #endregion

        #endregion

        /// <summary>
        /// 设置开启移动支付
        /// </summary>
        private void A_StarMobilePay()
        {
            int iPayType = 8;           //默认为秘镜支付宝

            // Creates the client matching the configured provider. Values 1 to 3 share the P10
            // client and 6 and 7 share the Web API client. Value 11 has no starter because
            // A_SetPaySDK_SXF builds its client on every call, and any value not listed starts
            // nothing.
            switch (SysVar.mbPay_type)
            {
                case 1:
                case 2:
                case 3:
                    A_StartWosai_10(iPayType);      //西晒P10展示
                    break;
                case 4:
                    A_StartWosai_20(iPayType);      //西晒P20展示
                    break;
                case 5:
                    A_StartCash_XJL(iPayType);      //现金流展示
                    break;
                case 6:
                case 7:
                    A_StartWosai_WebAPI(iPayType);      //西晒web API服务接口
                    break;
                case 8:
                    A_StartCash_Miya(iPayType);         //秘鉴支付展示
                    break;
                case 9:
                    A_StartCash_CaiBo();
                    break;
                case 10:
                    A_StartCash_XJL20(iPayType);      //现金流展示
                    break;
                case 12:
                    A_StartCash_Fubei(iPayType);        //服呗支付展示
                    break;
            }
        }

        /// <summary>
        /// 开启支付P10版本
        /// </summary>
        /// <param name="iPayType"></param>
        private void A_StartWosai_10(int iPayType)
        {
            // Created once and kept in SysVar, so later instances of this form reuse the running
            // client. If the constructor succeeds but Start throws, the field stays set and later
            // loads skip this block; either exception is only shown in a message box.
            if (SysVar.pay == null)
            {
                try
                {
                    SysVar.pay = new TPay(SysVar.mbPay_storeid, SysVar.mbPay_appid, SysVar.mbPay_appkey);
                    SysVar.pay.isUI = false;
                    SysVar.pay.Start();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// 开启支付20版本
        /// </summary>
        /// <param name="iPayType"></param>
        private void A_StartWosai_20(int iPayType)
        {
            // Same lazy pattern for the P20 client in SysVar.pay2, built from the vendor serial,
            // key and activation code settings.
            if (SysVar.pay2 == null)
            {
                try
                {
                    SysVar.pay2 = new TPay2(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code);
                    SysVar.pay2.Start();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// 开启WEBAPI
        /// </summary>
        /// <param name="iPayType"></param>
        private void A_StartWosai_WebAPI(int iPayType)
        {
            // Web API client for modes 6 and 7. Before Start, its StartupPath is set to the
            // application base directory with a backslash appended.
            if (SysVar.pay_web == null)
            {
                try
                {
                    SysVar.pay_web = new WoSai_WebPay(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code, SysVar.mbPay_WebAPI_Http);
                    ((Wosai_APay)SysVar.pay_web).StartupPath = AppDomain.CurrentDomain.BaseDirectory + "\\";
                    ((Wosai_APay)SysVar.pay_web).Start();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// 开启彩博平台支付
        /// </summary>
        private void A_StartCash_CaiBo()
        {
            // The CaiBo client is only constructed and has no Start call. Its charge and query
            // methods use SysVar.caibo_webpay directly.
            if (SysVar.caibo_webpay == null)
            {
                try
                {
                    SysVar.caibo_webpay = new Caibo_WebPay(SysVar.mFPay_CaiBo_App, SysVar.mFPay_CaiBo_Key, SysVar.mFPay_CaiBo_OperatorID);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// 开启现金流支付
        /// </summary>
        /// <param name="iPayType"></param>
        private void A_StartCash_XJL(int iPayType)
        {
            // Client for mode 5, built from the XJL code and key settings and started at once.
            if (SysVar.XPay == null)
            {
                try
                {
                    SysVar.XPay = new XPaySDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                    SysVar.XPay.Start();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// 开启福呗现金流支付
        /// </summary>
        /// <param name="iPayType"></param>
        private void A_StartCash_Fubei(int iPayType)
        {
            // Builds SysVar.FPay from the same XJL code and key settings that the XJL clients use.
            // A_SetPaySDK_Fubei calls OrderPay on that field.
            if (SysVar.XPay == null)
            {
                try
                {
                    SysVar.FPay = new FubeiSDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// 开启现金流支付20
        /// </summary>
        /// <param name="iPayType"></param>
        private void A_StartCash_XJL20(int iPayType)
        {
            // Client for mode 10, using the same code and key settings as mode 5.
            if (SysVar.XPay20 == null)
            {
                try
                {
                    SysVar.XPay20 = new XLFTPaySDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                    SysVar.XPay20.Start();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// 开启秘鉴支付
        /// </summary>
        /// <param name="iPayType"></param>
        private void A_StartCash_Miya(int iPayType)
        {
            // The Miya client takes no constructor arguments. Its store, operator and till codes
            // are sent with every request in A_SetPaySDK_Miya instead.
            if (SysVar.MPay == null)
            {
                try
                {
                    SysVar.MPay = new MPaySDK();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Pays the whole bill from the member's stored value. It checks that the member exists,
        /// asks for the card password when one is set, and allocates the header key. It then debits
        /// remotely through A_SetMemberPay and saves through A_SaveData with pay index 2.
        /// </summary>
        private void ucBtn_GotoMember_BtnClick(object sender, EventArgs e)
        {
            if (iPosMemberID == 0)
            {
                MessageBox.Show("没有输入储值会员卡号,不能用储值卡付款方式！", "提示：");
                return;
            }
            // The left join keeps the member row even when the member has no group; VG_Type is
            // then null. iPosMemberID is a long, so formatting it into the SQL adds only digits.
            string sSql = string.Format(@"select VIP_UserInfo.VIP_InterID,VIP_UserInfo.Password,VIP_Group.VG_Type 
                    from VIP_UserInfo left outer JOIN VIP_Group ON VIP_UserInfo.VIP_VGID = VIP_Group.VGItemID 
                    where VIP_UserInfo.VIP_InterID={0}", iPosMemberID);
            DataTable dt = DataHelperLocal.GetDataTable(sSql);

            // No row means the member is unknown in the local database, so nothing is debited.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("储值会员卡不存在!");
                return;
            }
            DataRow dr = dt.Rows[0];
            string cardpass = CommFunc.ConvertDBNullToString(dr["Password"]);
            string strcardpass = KSSecurity.Security.Decrypt(cardpass);
            // The prompt appears only if the stored password is non-empty, differs from that one
            // fixed stored value and decrypts to non-empty text. The typed password is encrypted
            // and compared with the stored string, so a match depends on Encrypt giving the same
            // output for the same input.
            if (cardpass != "" && cardpass != "IKh5dDSp8GJIN2z+h+2Hrg==" && strcardpass != "")
            {
                // An empty reply, from cancelling or from entering nothing, stops the payment with
                // a message.
                string tmpStr2 = SysFunction.GetInpurCharKey(this, "输入密码", "请输入密码:", true);
                if (tmpStr2 == "")
                {
                    MessageBox.Show("请输入密码！");
                    return;
                }
                string strtmpStr2 = KSSecurity.Security.Encrypt(tmpStr2);
                if (cardpass != strtmpStr2)
                {
                    MessageBox.Show("密码错误!");
                    return;
                }
            }
            SysFunction sfun = new SysFunction();

            // Allocating the key here lets A_SetMemberPay record it as mInterID on the VIP_SpareJe
            // row; A_SaveData then keeps it because it is no longer 0.
            iPosKInterID = sfun.GetMaxID("Pr_PosK", "KInterID");
            sfun.GetBillNo("POSDH", "Pr_PosK", "PBillNo");

            int mCardType = CommFunc.ConvertDBNullToInt32(dr["VG_Type"]);
            long sBillOrderID = 0;
            decimal memberAmt = 0;

            // The ref arguments below sit in the opposite slots to their names. mMemberDipositID
            // receives A_SetMemberPay's sBillOrderID, the order entry ID from the service, and
            // sBillOrderID receives the deposit ID. The A_SaveData call swaps them back, so its
            // sBillOrderID parameter gets the order entry ID.
            long mMemberDipositID = 0;
            // The debit amount is the unrounded dRealAmount, while the figure rounded from the
            // label goes in as dPosAmount. memberAmt is passed by value as 0, and A_SetMemberPay
            // reads the real balance itself.
            string sRet = A_SetMemberPay(iPosMemberNo,
                            iPosMemberID,
                            dRealAmount,
                            sPosBillNo,
                            mCardType,
                            iPosKInterID,
                            ref mMemberDipositID,
                            ref sBillOrderID,
                            Math.Round(CommFunc.ConvertDBNullToDecimal(this.lblRealAmt.Text), 4),
                            memberAmt
                            );
            // An empty return means the debit failed. Most failure branches in A_SetMemberPay have
            // already shown a specific message before this general one, and focus goes back to the
            // scan box.
            if (sRet == "")
            {
                MessageBox.Show("储值卡付款失败！", "提示：");
                this.txtPayCode.Focus();
            }
            else
            {
                // Pay index 2 sends A_SaveData down its stored-value branch, which records the
                // payment as FPayIndex 2 with POS_PayID 1.
                A_SaveData(mMemberDipositID, 2, sBillOrderID);
            }
        }

        /// <summary>
        /// Works out the amount due from the lines. It also fills the description that
        /// button1_Click requires before it will charge anything.
        /// </summary>
        private void getBillAmount()
        {

            DataRow mDr = dtMaster.Rows[0];
            // Compute sums over every row. Example: list amounts 100 and 50 with actual amounts 90
            // and 45 give dRealAmount 135 and dDisAmount 15.
            object mFDiscount = dtSlaver.Compute("sum(mFAmount)", "");
            object mFActualAmount = dtSlaver.Compute("sum(mFActualAmount)", "");
            dRealAmount = CommFunc.ConvertDBNullToDecimal(mFActualAmount);
            dDisAmount = CommFunc.ConvertDBNullToDecimal(mFDiscount) - dRealAmount;
            // GetRealAmount applies the till's rounding, and the label shows the result with
            // format "#0.00##", so 135 shows as "135.00" and 12.3456 stays "12.3456". The XJL,
            // CaiBo, Miya, SXF, Fubei and member paths read the amount back from this label, while
            // A_SetPaySDK charges the unrounded dRealAmount.
            SysFunction sfun = new SysFunction();

            //取整后台付款金额
            lblRealAmt.Text = sfun.GetRealAmount(dRealAmount).ToString("#0.00##");

            // The first line's item name becomes the order description, sent as PayParam.Mark.
            // button1_Click refuses to charge while it is blank.
            DataRow dr = dtSlaver.Rows[0];
            txtDesc.Text = CommFunc.ConvertDBNullToString(dr["mFName"]);
        }

        /// <summary>
        /// Runs after Load has started the payment client. Focus goes to txtPayCode so the
        /// scanner's keystrokes, ending in Enter, reach txtPayCode_KeyDown.
        /// </summary>
        private void frmMainPay_Shown(object sender, EventArgs e)
        {
            getBillAmount();
            txtPayCode.Focus();
        }


        /// <summary>
        /// Each advert image is optional and loaded only if its file exists under the Images
        /// folder. Image.FromFile keeps the file open while the image is in use.
        /// </summary>
        private void frmMainPay_Load(object sender, EventArgs e)
        {
            string sFile = Application.StartupPath + "\\Images\\Advert_Pay.jpg";
            if (File.Exists(sFile))
            {
                this.pic_PayAdvert.Image = Image.FromFile(sFile);
            }

            sFile = Application.StartupPath + "\\Images\\Advert_Pay1.jpg";
            if (File.Exists(sFile))
            {
                this.pic_ShopLogo.Image = Image.FromFile(sFile);
            }

            // Starting the client in Load guarantees it exists, or has failed with a message,
            // before the first scan can be submitted.
            A_StarMobilePay();
        }

        /// <summary>
        /// Returns true when the box holds anything other than whitespace. It shows nothing itself;
        /// each caller decides where focus goes on false.
        /// </summary>
        private bool checkData(TextBox textbox, string error_info)
        {
            if (string.IsNullOrEmpty(textbox.Text.Trim()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the payment kind from the code's first digit. Codes shorter than 15 characters
        /// change nothing. Otherwise the label becomes the generic mobile text, and a leading 1, 2
        /// or 6 then sets the label, SysVar.mPOS_PayIndex and sometimes paytype. Example: "28…" in
        /// mode 1 sets index 8 and the WeChat label but leaves paytype as it was.
        /// </summary>
        private void SetAutoPayType()
        {
            string barcode = this.txtPayCode.Text;
            if (barcode.Length < 15)
                return;
            lbType.Text = "移动支付";
            string flgpaytype = barcode.Substring(0, 1);
            if (flgpaytype == "1")
            {
                SysVar.mPOS_PayIndex = 9;
                // paytype is switched only in modes 4, 6 and 7; in the other modes these codes
                // keep the current paytype and only the index and label change.
                if (SysVar.mbPay_type == 4 || SysVar.mbPay_type == 6 || SysVar.mbPay_type == 7)
                    paytype = TPaySDK.PayType.Alipay;
                lbType.Text = "支付宝";
            }
            if (flgpaytype == "2")
            {
                SysVar.mPOS_PayIndex = 8;
                if (SysVar.mbPay_type == 4 || SysVar.mbPay_type == 6 || SysVar.mbPay_type == 7)
                    paytype = TPaySDK.PayType.WechatPay;
                lbType.Text = "微信";
            }
            if (flgpaytype == "6")
            {
                paytype = TPaySDK.PayType.UnionPay;
                // SysVar.mPOS_PayIndex keeps its value across scans. A UnionPay code therefore
                // keeps 8 or 9 if an earlier Alipay or WeChat scan set it, and gets 18 otherwise.
                if (SysVar.mPOS_PayIndex != 8 && SysVar.mPOS_PayIndex != 9)
                    SysVar.mPOS_PayIndex = 18;
                lbType.Text = "银联";
            }
        }

        /// <summary>
        /// 设置收穗支付参数
        /// </summary>
        public void A_SetPaySDK()
        {
            // Charge path for modes 1 to 4, 6 and 7. It sends a PayParam to the configured client,
            // logs the request and result under one log entry, and on success records trade
            // numbers in SysVar.mPOS_* and saves the bill. On failure it queries the same order
            // code at once.
            if (isSendPay)
                return;
            // The order code is derived from the bill number on every attempt and kept in the
            // hidden txtBillCode, where the query methods read it later.
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(this.txtBillCode, "请输入订单号！"))
            {
                this.txtBillCode.Focus();
                return;
            }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();

            isSendPay = true;
            string sDesc = "单号[" + this.txtBillCode.Text.Trim() + "]，支付金额[" + this.lblRealAmt.Text + "]";
            // Mode 0 opens a log entry and returns its ID; later calls with mode 1 and this ID add
            // the outcome to the same entry.
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                PayParam paydata = new PayParam();
                paydata.Mark = this.txtDesc.Text;
                paydata.OrderCode = this.txtBillCode.Text;
                paydata.Operator = "p1";
                paydata.type = paytype;
                paydata.Shopid = SysVar.mbPay_shopid;
                // The platform takes cents: 881.25 becomes 88125. A half-cent is rounded to the
                // even value, so 12.345 becomes 1234.
                paydata.Amount = Convert.ToInt32(dRealAmount * 100);
                paydata.PayCode = this.txtPayCode.Text.Trim();

                PayResult mPayResult = new PayResult();
                try
                {
                    // Only modes 1 to 4, 6 and 7 reach this method from button1_Click, so each
                    // routed mode calls a client; the default PayResult would otherwise stay
                    // unsuccessful.
                    switch (SysVar.mbPay_type)
                    {
                        case 1:
                        case 2:         //支付P10
                        case 3:
                            SysVar.pay.PayCreate(paydata, ref mPayResult);
                            break;
                        case 4:         //支付P20
                            SysVar.pay2.PayCreate(paydata, ref mPayResult);
                            break;
                        case 6:
                        case 7:     //WEB API支付模式
                            ((Wosai_APay)SysVar.pay_web).PayCreate(paydata, ref mPayResult);
                            break;
                    }
                }
                catch
                {
                    // Any exception from the client counts as a failure. The message uses whatever
                    // Error_Text the SDK put into mPayResult before it threw.
                    mPayResult.isSuccess = false;
                    lbl_msg1.Text = "错误：" + mPayResult.Error_Text + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;

                }
                // Stored before the success check, so the caller can also read a failed result.
                Result = mPayResult;

                if (mPayResult.isSuccess)
                {
                    // Replace strips NUL characters that the SDK leaves in its returned text
                    // fields, before the numbers are logged and stored.
                    string res = "交易单号：" + CommFunc.ConvertDBNullToString(mPayResult.Pay_No).Replace("\0", "") + ";平台单号：" + mPayResult.Wosai_No.Replace("\0", "");
                    SysFunction.WriteWxPayLog(res, 1, iLogID, mPayResult.isSuccess);
                    this.txtPayCode.Text = "";
                    // Enabling this lets F5 run a query later, because txtPayCode_KeyDown checks
                    // this flag; the button itself sits in groupBox1, which the designer hides and
                    // disables.
                    this.btnQueryAgin.Enabled = true;

                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = CommFunc.ConvertDBNullToString(mPayResult.Wosai_No).Replace("\0", "");
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = CommFunc.ConvertDBNullToString(mPayResult.Pay_No).Replace("\0", "");
                    // In the Web API modes the till reference comes from Voucher instead of
                    // Pay_No.
                    if (SysVar.mbPay_type == 6 || SysVar.mbPay_type == 7)       //WEB API支付方式
                    {
                        SysVar.mPOS_POSID = CommFunc.ConvertDBNullToString(mPayResult.Voucher).Replace("\0", "");
                    }

                    // Mobile payments pass pay index SysVar.mPOS_PayIndex, so A_SaveData builds
                    // the payment row from that index and the mPOS_* values set above.
                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    lbl_msg1.Text = "返回失败：" + mPayResult.Error_Text.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    this.btnQueryAgin.Enabled = true;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, mPayResult.isSuccess);
                    SysFunction.WriteWxPayLog(mPayResult.Result_Text, 1, iLogID, mPayResult.isSuccess);
                    // Queries the same order code straight away. If the platform reports it paid,
                    // A_SaveData runs from inside this failure branch.
                    btnQueryAgin_Click(null, null);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                this.btnQueryAgin.Enabled = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// 现金流支付宝
        /// </summary>
        public void A_SetPaySDK_XJL()
        {
            // Cleared before the guard, so even a call rejected by isSendPay resets TransactionID.
            TransactionID = "";
            if (isSendPay)
                return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(this.txtBillCode, "请输入订单号！"))
            {
                this.txtBillCode.Focus();
                return;
            }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();

            isSendPay = true;
            string sDesc = this.lbType.Text + ",单号[" + this.txtBillCode.Text.Trim() + "]，支付金额[" + this.lblRealAmt.Text + "]";

            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                bool res = false;

                // Both request shapes are filled with the same order code, amount and payer code,
                // and only the one for the current mode is sent. The amount is the label text as
                // shown, such as "881.25", not cents.
                PayReq req = new PayReq();
                PayReq20 req20 = new PayReq20();
                Result mresult = new Result();

                req.orderNo = req20.outTradeNo = this.txtBillCode.Text;
                req.realAmt = req20.totalAmount = this.lblRealAmt.Text;
                req.payerAccount = req20.authCode = this.txtPayCode.Text.Trim();

                try
                {
                    // Mode 5 uses XPay and mode 10 uses XPay20. The success check below reads
                    // mresult.Success, and res is only passed to the log.
                    if (SysVar.mbPay_type == 5)
                        res = SysVar.XPay.PayCreate(req, ref mresult);
                    else if (SysVar.mbPay_type == 10)
                        res = SysVar.XPay20.PayCreate(req20, ref mresult);
                }
                catch (Exception e)
                {
                    lbl_msg1.Text = "错误：" + e.Message + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }
                if (mresult.Success)
                {
                    // The trade number is read from the client's stored payResults object: orderNo
                    // for mode 5 and outTradeNo for mode 10.
                    if (SysVar.mbPay_type == 5)
                        this.TransactionID = SysVar.XPay.payResults.orderInfo.order.orderNo.Trim().Replace("\0", "");
                    else if (SysVar.mbPay_type == 10)
                        this.TransactionID = SysVar.XPay20.payResults20.orderInfo.order.outTradeNo.Trim().Replace("\0", "");

                    string sWosaiCode = "交易单号：" + this.TransactionID;
                    SysFunction.WriteWxPayLog(sWosaiCode, 1, iLogID, res);
                    this.txtPayCode.Text = "";
                    this.btnQueryAgin.Enabled = true;

                    PayResult payresult = new PayResult();
                    payresult.Wosai_No = TransactionID;
                    Result = payresult;

                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = this.TransactionID;
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = this.TransactionID;

                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    // Error code S0002 only shows and logs the message. The payment code stays,
                    // focus is not moved, and no query runs. Any other error clears the code,
                    // enables F5 and queries at once.
                    if (mresult.err_code == "S0002")
                    {
                        if (SysVar.mbPay_type == 5)
                            lbl_msg1.Text = "返回失败：" + SysVar.XPay.payResults.err_msg.Replace("\0", "");
                        else if (SysVar.mbPay_type == 10)
                            lbl_msg1.Text = "返回失败：" + SysVar.XPay20.payResults.err_msg.Replace("\0", "");
                        txt_Msg.Text += ";" + lbl_msg1.Text;

                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, mresult.Success);
                    }
                    else
                    {
                        if (SysVar.mbPay_type == 5)
                            lbl_msg1.Text = "返回失败：" + SysVar.XPay.payResults.err_msg.Replace("\0", "");
                        else if (SysVar.mbPay_type == 10)
                            lbl_msg1.Text = "返回失败：" + SysVar.XPay20.payResults.err_msg.Replace("\0", "");
                        txt_Msg.Text += ";" + lbl_msg1.Text;
                        this.txtPayCode.Text = "";
                        this.txtPayCode.Focus();
                        this.btnQueryAgin.Enabled = true;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, mresult.Success);
                        btnQueryAgin_Click(null, null);
                    }
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                this.btnQueryAgin.Enabled = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// 彩博平台支付
        /// </summary>
        public void A_SetPaySDK_CaiBo()
        {
            // Same outline as the XJL charge, but a WAIT_PAY reply is followed up through PayBLL
            // before success is decided.
            TransactionID = "";
            if (isSendPay)
                return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(this.txtBillCode, "请输入订单号！"))
            {
                this.txtBillCode.Focus();
                return;
            }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();

            isSendPay = true;
            string sDesc = this.lbType.Text + ",单号[" + this.txtBillCode.Text.Trim() + "]，支付金额[" + this.lblRealAmt.Text + "]";

            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                bool res = false;

                Caibo_PayParam paydata = new Caibo_PayParam();
                PayResult payresult = new PayResult();

                paydata.billNo = this.txtBillCode.Text;
                // The amount is sent as a cents string: label "881.25" becomes 88125, sent as
                // "88125".
                paydata.amount =Convert.ToInt32(Convert.ToDecimal(this.lblRealAmt.Text) * 100).ToString();
                paydata.barcode = this.txtPayCode.Text.Trim();
                paydata.notify_url = SysVar.caibao_NofityUrl;

                try
                {
                    res = SysVar.caibo_webpay.PayCreate(paydata, ref payresult);
                    // WAIT_PAY triggers a follow-up. PayBLL is built with the app order code and
                    // the platform order number from Voucher. payresult() is checked first and
                    // QueryBill second. If either reports paid, Voucher is replaced by the outside
                    // order number; isSuccess and Error_Text then come from the PayBLL outcome.
                    if (res==false && payresult.Error_Code.Equals("WAIT_PAY"))
                    {
                        PayBLL bll = new PayBLL(new caibaoQueryParam { AppOrderNo =this.txtBillCode.Text.Trim(),cbOrderNo = payresult.Voucher});
                        res = bll.payresult();
                        if (!res)
                        {
                            Caibo_QueryParam parms = new Caibo_QueryParam();
                            parms.cbNo = payresult.Voucher;
                            res = bll.QueryBill(payresult.Voucher);
                        }
                        if (res)
                        {
                            payresult.Voucher = bll.CaiBaoParam.outOrderNo;
                        }
                        payresult.isSuccess = res;
                        payresult.Error_Text = bll.CaiBaoParam.orderStatus;
                    }

                }
                catch (Exception e)
                {
                    lbl_msg1.Text = "错误：" + e.Message + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }
                if (payresult.isSuccess)
                {
                    this.TransactionID = payresult.Voucher;


                    string sWosaiCode = "交易单号：" + this.TransactionID;
                    SysFunction.WriteWxPayLog(sWosaiCode, 1, iLogID, res);
                    this.txtPayCode.Text = "";
                    this.btnQueryAgin.Enabled = true;

                    PayResult payresult1 = new PayResult();
                    payresult1.Wosai_No = TransactionID;
                    Result = payresult1;

                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = this.TransactionID;
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = this.TransactionID;

                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    // A reply still waiting for payment only reports and logs. Other failures
                    // clear the code, enable F5 and run the CaiBo query.
                    if (payresult.Error_Code == "WAIT_PAY")
                    {
                        lbl_msg1.Text = "返回失败：" + payresult.Error_Text;
                        txt_Msg.Text += ";" + lbl_msg1.Text;

                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, payresult.isSuccess);
                    }
                    else
                    {
                        lbl_msg1.Text = "返回失败：" + payresult.Error_Text;
                        txt_Msg.Text += ";" + lbl_msg1.Text;
                        this.txtPayCode.Text = "";
                        this.txtPayCode.Focus();
                        this.btnQueryAgin.Enabled = true;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, payresult.isSuccess);
                        btnQueryAgin_Click(null, null);
                    }
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                this.btnQueryAgin.Enabled = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// 秘鉴支付宝
        /// </summary>
        public void A_SetPaySDK_Miya()
        {
            TransactionID = "";
            if (isSendPay)
                return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(this.txtBillCode, "请输入订单号！"))
            {
                this.txtBillCode.Focus();
                return;
            }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();

            isSendPay = true;
            string sDesc = this.lbType.Text + ",单号[" + this.txtBillCode.Text.Trim() + "]，支付金额[" + this.lblRealAmt.Text + "]";

            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                bool res = false;

                MPayReq req = new MPayReq();
                MResult mResult = new MResult();

                // Transaction code "11" makes this PayCreate call a charge; A_getQueryAgin_Miya
                // sends "12" through the same method. The amount goes as a cents string, so 881.25
                // becomes "88125".
                req.sTransCode = "11";
                req.StockCode = SysVar.mbPay_activate_code;
                req.opratorCode = SysVar.sUCode;
                req.PosCode = SysVar.sPosNumber;
                req.orderNo = this.txtBillCode.Text;
                req.realAmt = Convert.ToInt32(CommFunc.ConvertDBNullToDecimal(this.lblRealAmt.Text) * 100).ToString();
                req.payerAccount = this.txtPayCode.Text.Trim();
                req.GoodInfo = "1";

                try
                {
                    res = SysVar.MPay.PayCreate(req, ref mResult);
                }
                catch (Exception e)
                {
                    lbl_msg1.Text = "错误：" + e.Message + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                if (mResult.Success)
                {
                    TransactionID = mResult.BillNo;
                    string sWosaiCode = "交易单号：" + this.TransactionID;
                    SysFunction.WriteWxPayLog(sWosaiCode, 1, iLogID, res);
                    this.txtPayCode.Text = "";
                    this.btnQueryAgin.Enabled = true;

                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    // Unlike the other charge paths, POS_Trace here gets the order code, and the
                    // platform's BillNo goes only into POS_POSID.
                    SysVar.mPOS_Trace = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = this.TransactionID;

                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    // Runs of whitespace, including line breaks, collapse to single spaces so the
                    // reply fits on one label line; "a\r\n  b" becomes "a b".
                    string retstr = new Regex("[\\s]+").Replace(mResult.BackStr, " ");

                    lbl_msg1.Text = "返回失败：" + retstr.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    this.btnQueryAgin.Enabled = true;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, mResult.Success);
                    btnQueryAgin_Click(null, null);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                this.btnQueryAgin.Enabled = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// Charge path for mode 11. It builds a new SxfPay for each attempt, and the SDK fills ret,
        /// sDesc and TransactionID through ref parameters.
        /// </summary>
        public void A_SetPaySDK_SXF()
        {
            TransactionID = "";
            if (isSendPay)
                return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(this.txtBillCode, "请输入订单号！"))
            {
                this.txtBillCode.Focus();
                return;
            }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();

            isSendPay = true;
            string sDesc = this.lbType.Text + ",单号[" + this.txtBillCode.Text.Trim() + "]，支付金额[" + this.lblRealAmt.Text + "]";
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                bool res = false;
                string ret = "";

                try
                {
                    SxfPay sxfpay = new SxfPay();
                    // The amount is passed as a decimal from the label. sDesc, which held the log
                    // description, is overwritten with the SDK's message when the call gets that
                    // far.
                    res = sxfpay.SetPay(this.txtBillCode.Text, this.txtPayCode.Text, CommFunc.ConvertDBNullToDecimal(this.lblRealAmt.Text),
                        ref ret, ref sDesc, ref TransactionID);
                }
                catch (Exception e)
                {
                    lbl_msg1.Text = "错误：" + e.Message + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                if (res)
                {
                    string wosaiCode = "交易单号：" + this.TransactionID;
                    SysFunction.WriteWxPayLog(wosaiCode, 1, iLogID, res);
                    this.txtPayCode.Text = "";
                    this.btnQueryAgin.Enabled = true;
                    // A true result with ret "2002" is not treated as final. Instead of saving, it
                    // runs the query, which saves only if tradeQuery also returns true.
                    if (ret == "2002")
                    {
                        btnQueryAgin_Click(null, null);
                    }
                    else
                    {
                        SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                        SysVar.mPOS_Trace = this.txtBillCode.Text.Trim();
                        SysVar.mPOS_CardType = lbType.Text;
                        SysVar.mPOS_POSID = this.TransactionID;
                        A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                    }
                }
                else
                {
                    // If SetPay threw before writing its message, sDesc still holds the log
                    // description built earlier.
                    lbl_msg1.Text = "返回失败：" + sDesc.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    this.btnQueryAgin.Enabled = true;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, res);
                    btnQueryAgin_Click(null, null);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                this.btnQueryAgin.Enabled = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// 福呗现金流支付宝
        /// </summary>
        public void A_SetPaySDK_Fubei()
        {
            // Charge path for mode 12. It sends a PayReq through SysVar.FPay.OrderPay and takes
            // the trade number from mresult.return_code.
            TransactionID = "";
            if (isSendPay)
                return;
            txtBillCode.Text = SysFunction.GetMobilePayClientSn(sPosBillNo);
            if (!checkData(this.txtBillCode, "请输入订单号！"))
            {
                this.txtBillCode.Focus();
                return;
            }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();

            isSendPay = true;
            string sDesc = this.lbType.Text + ",单号[" + this.txtBillCode.Text.Trim() + "]，支付金额[" + this.lblRealAmt.Text + "]";

            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                bool res = false;

                PayReq req = new PayReq();
                Result mresult = new Result();
                req.orderNo = this.txtBillCode.Text;
                req.realAmt = this.lblRealAmt.Text;
                req.payerAccount = this.txtPayCode.Text.Trim();
                try
                {
                    res = SysVar.FPay.OrderPay(req, ref mresult);
                }
                catch (Exception e)
                {
                    lbl_msg1.Text = "错误：" + e.Message + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }
                if (mresult.Success)
                {
                    this.TransactionID =mresult.return_code;
                    string sWosaiCode = "交易单号：" + this.TransactionID;
                    SysFunction.WriteWxPayLog(sWosaiCode, 1, iLogID, res);
                    this.txtPayCode.Text = "";
                    this.btnQueryAgin.Enabled = true;

                    PayResult payresult = new PayResult();
                    payresult.Wosai_No = TransactionID;
                    Result = payresult;

                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = this.TransactionID;
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = this.TransactionID;

                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    // Error code S0002 only reports and logs, keeping the scanned code, as in the
                    // XJL charge.
                    if (mresult.err_code == "S0002")
                    {
                        lbl_msg1.Text = "返回失败：" + mresult.err_msg.Replace("\0", "");
                        txt_Msg.Text += ";" + lbl_msg1.Text;

                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, mresult.Success);
                    }
                    else
                    {
                        lbl_msg1.Text = "返回失败：" + mresult.err_msg.Replace("\0", "");
                        txt_Msg.Text += ";" + lbl_msg1.Text;
                        this.txtPayCode.Text = "";
                        this.txtPayCode.Focus();
                        this.btnQueryAgin.Enabled = true;
                        SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, mresult.Success);
                        // btnQueryAgin_Click has no query for mode 12, so this call clears nothing
                        // and saves nothing.
                        btnQueryAgin_Click(null, null);
                    }
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                this.btnQueryAgin.Enabled = true;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
                btnQueryAgin_Click(null, null);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// Submit handler, reached from the hidden button or from Enter in txtPayCode. It needs a
        /// description and a payment code, sets the payment kind with SetAutoPayType, then calls
        /// the charge method for the configured mode under the overlay.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!checkData(this.txtDesc, "请输入订单描述！"))
            {
                this.txtDesc.Focus();
                return;
            }
            if (!checkData(this.txtPayCode, "请扫描付款条码！"))
            {
                this.txtPayCode.Focus();
                return;
            }
            // Must run before the dispatch because the charge methods read paytype, lbType.Text
            // and SysVar.mPOS_PayIndex, which this sets.
            SetAutoPayType();
            try
            {
                cmd.ShowOpaqueLayer(this.pnl_Main, 125, true);
                // Modes 5 and 10 share the XJL method, which picks its client by mode. Any
                // unlisted mode only writes an error into txt_Msg.
                switch (SysVar.mbPay_type)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 6:
                    case 7:
                        A_SetPaySDK();              //西晒移动支付
                        break;
                    case 5:
                        A_SetPaySDK_XJL();          //现金流支付带宝
                        break;
                    case 8:
                        A_SetPaySDK_Miya();         //秘镜支付宝
                        break;
                    case 9:
                        A_SetPaySDK_CaiBo();         //彩博支付
                        break;
                    case 10:
                        A_SetPaySDK_XJL();          //现金流2.0
                        break;
                    case 11:
                        A_SetPaySDK_SXF();
                        break;
                    case 12:
                        A_SetPaySDK_Fubei();        //福呗
                        break;
                    default:
                        this.txt_Msg.Text = "支付参数错误.";
                        break;
                }

            }
            catch (Exception err1)
            {
                // Catches anything a charge method lets escape, logs it with mode 0 and no entry
                // ID, and shows it; the finally still removes the overlay.
                SysFunction.WriteWxPayLog(err1.Message, 0, 0, true);
                MessageBox.Show(err1.Message, "错误");
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
        }

        private void btnQueryAgin_Click(object sender, EventArgs e)
        {
            // This proceeds while isSendPay is true, which holds inside a charge method until
            // its finally block runs, so the automatic queries made from the failure branches
            // go through. A later click or F5 press proceeds once a charge has set txtBillCode;
            // before any charge it only shows the "no payment completed" message.
            if (!isSendPay && this.txtBillCode.Text.Trim() == "")
            {
                this.txt_Msg.Text = "错误：没有支付完成.";
                return;
            }
            if (!checkData(this.txtBillCode, "请输入订单号！"))
            {
                this.txtBillCode.Focus();
                return;
            }
            // Picks the query for the configured mode. Modes 5 and 10 share one query, and mode 12
            // has none, so F5 and automatic queries in that mode do nothing.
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
                    this.txt_Msg.Text = "支付参数错误.";
                    break;
            }
        }


        /// <summary>
        /// Query for modes 1 to 3, using SysVar.pay.QueryAgin with the order code. A paid result
        /// saves the bill; otherwise the reason is shown and logged.
        /// </summary>
        private void A_getQueryAgin10(string sWosaiCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            string sDesc = this.lbType.Text + ",查询单号[" + this.txtBillCode.Text.Trim() + "]";
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {

                PayParam paydata = new PayParam();
                paydata.Mark = this.txtDesc.Text;
                paydata.OrderCode = this.txtBillCode.Text;
                paydata.Operator = "p1";
                paydata.type = paytype;
                paydata.PayCode = txtPayCode.Text.Trim();
                PayResult payresult = new PayResult();
                try
                {
                    SysVar.pay.QueryAgin(sWosaiCode, ref payresult);
                }
                catch
                {
                    payresult.isSuccess = false;
                    lbl_msg1.Text = "查询错误：" + payresult.Error_Text + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                // Stored before the check, so the caller sees the query result even when it
                // failed.
                Result = payresult;
                if (payresult.isSuccess)
                {
                    string res = "查询交易单号：" + payresult.Pay_No.Replace("\0", "") + ";平台单号：" + payresult.Wosai_No.Replace("\0", "");
                    SysFunction.WriteWxPayLog(res, 1, iLogID, payresult.isSuccess);
                    this.txtPayCode.Text = "";
                    // A_SetPayFlag takes POS_Refno, POS_Trace and POS_POSID from the SysVar.mPOS_*
                    // fields as they stand, and this path does not set them.
                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    lbl_msg1.Text = "查询返回失败：" + payresult.Error_Text.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, payresult.isSuccess);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "查询错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// Query for mode 4. QueryCreate is called with an empty first argument and the order code,
        /// and it returns a QueryResult instead of filling one.
        /// </summary>
        private void A_getQueryAgin20(string sWosaiCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            string sDesc = this.lbType.Text + ",查询单号[" + this.txtBillCode.Text.Trim() + "]";
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {

                PayParam paydata = new PayParam();
                paydata.Mark = this.txtDesc.Text;
                paydata.OrderCode = this.txtBillCode.Text;
                paydata.Operator = "p1";
                paydata.type = paytype;
                paydata.PayCode = txtPayCode.Text.Trim();
                QueryResult queryresult = new QueryResult();
                try
                {
                    queryresult = SysVar.pay2.QueryCreate("", sWosaiCode);
                }
                catch
                {
                    queryresult.biz_response.result_code = "FAILE";
                    lbl_msg1.Text = "查询错误：" + queryresult.error_message;
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                // Converted to PayResult so the caller's Result has the same type as a charge
                // result; Wosai_No and Pay_No below are read from this converted copy.
                Result = (PayResult)queryresult;

                // The order counts as paid only when both the request status is SUCCESS and the
                // order status is PAID.
                if (queryresult.biz_response.data.status == "SUCCESS" && queryresult.biz_response.data.order_status == "PAID")
                {
                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = CommFunc.ConvertDBNullToString(Result.Wosai_No).Replace("\0", "");
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = CommFunc.ConvertDBNullToString(Result.Pay_No).Replace("\0", "");

                    string res = "查询交易单号：" + queryresult.biz_response.data.client_sn.Replace("\0", "") + ";平台单号：" + queryresult.biz_response.data.sn.Replace("\0", "");
                    SysFunction.WriteWxPayLog(res, 1, iLogID, true);
                    this.txtPayCode.Text = "";
                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    lbl_msg1.Text = "查询返回失败：" + queryresult.error_message.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, false);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "查询错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// Miya query. It sends the same request as the charge, with transaction code "12", through
        /// PayCreate. A success saves the bill with TransactionID as both trace and POS ID.
        /// </summary>
        private void A_getQueryAgin_Miya(string sBillCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            string sDesc = this.lbType.Text + ",查询单号[" + this.txtBillCode.Text.Trim() + "]";
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                bool res = false;

                MPayReq req = new MPayReq();
                MResult mResult = new MResult();
                req.sTransCode = "12";
                req.StockCode = SysVar.mbPay_activate_code;
                req.opratorCode = SysVar.sUCode;
                req.PosCode = SysVar.sPosNumber;
                req.orderNo = this.txtBillCode.Text;
                req.realAmt = Convert.ToInt32(CommFunc.ConvertDBNullToDecimal(this.lblRealAmt.Text) * 100).ToString();
                req.payerAccount = this.txtPayCode.Text.Trim();
                try
                {
                    res = SysVar.MPay.PayCreate(req, ref mResult);
                }
                catch (Exception e)
                {
                    lbl_msg1.Text = "查询错误：" + e.Message + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                if (mResult.Success)
                {
                    TransactionID = mResult.BillNo;
                    string sWosaiCode = "查询-交易单号：" + this.TransactionID;
                    SysFunction.WriteWxPayLog(sWosaiCode, 1, iLogID, res);
                    this.txtPayCode.Text = "";
                    this.btnQueryAgin.Enabled = true;

                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = this.TransactionID;
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = this.TransactionID;

                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    string retstr = new Regex("[\\s]+").Replace(mResult.BackStr, " ");

                    lbl_msg1.Text = "返回失败：" + retstr.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    // Unlike a failed charge, a failed query keeps the scanned code and leaves
                    // focus where it is.
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID);
                }
            }
            catch (Exception err)
            {
                // Any outer exception shows one fixed message, and the exception text is not
                // logged.
                lbl_msg1.Text = "错误：无法取返回值。";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// SXF query. tradeQuery fills the reply text and TransactionID through ref; the second ID
        /// it returns is not kept. There is no finally block, so isSendPay is left as it was; when
        /// called from A_SetPaySDK_SXF, that method's finally clears it.
        /// </summary>
        private void A_getQueryAgin_Sxf(string sBillCode)
        {
            TransactionID = "";
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            string sDesc = this.lbType.Text + ",查询单号[" + this.txtBillCode.Text.Trim() + "]";
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);
            bool res = false;
            string retstr = "", TransactionID2 = "";
            try
            {
                try
                {
                    SxfPay sxfpay = new SxfPay();
                    res = sxfpay.tradeQuery(sBillCode, ref retstr, ref TransactionID, ref TransactionID2);
                }
                catch (Exception e)
                {
                    lbl_msg1.Text = "查询错误：" + e.Message + "";
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                if (res)
                {
                    string sWosaiCode = "查询-交易单号：" + this.TransactionID;
                    SysFunction.WriteWxPayLog(sWosaiCode, 1, iLogID, res);
                    this.txtPayCode.Text = "";
                    this.btnQueryAgin.Enabled = true;

                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = lbType.Text;
                    // Only the reference and card type are refreshed here; POS_Trace and POS_POSID
                    // keep their earlier values. A_SaveData still writes TransactionID into
                    // POS_CardNo when POS_PayID is 9.
                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    retstr = new Regex("[\\s]+").Replace(retstr, " ");
                    lbl_msg1.Text = "返回失败：" + retstr.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：无法取返回值。";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
            }
        }

        private void A_getQueryAginWebAPI(string sWosaiCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            string sDesc = this.lbType.Text + ",查询单号[" + this.txtBillCode.Text.Trim() + "]";
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {

                PayParam paydata = new PayParam();
                paydata.Mark = this.txtDesc.Text;
                paydata.OrderCode = this.txtBillCode.Text;
                paydata.Operator = "p1";
                paydata.type = paytype;
                paydata.PayCode = txtPayCode.Text.Trim();
                QueryResult queryresult = new QueryResult();
                try
                {
                    // The Web API client is held as a wider type in SysVar.pay_web and is cast to
                    // Wosai_APay for both query and charge.
                    queryresult = ((Wosai_APay)SysVar.pay_web).QueryCreate("", sWosaiCode);
                }
                catch
                {
                    queryresult.biz_response.result_code = "FAILE";
                    lbl_msg1.Text = "查询错误：" + queryresult.error_message;
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                Result = (PayResult)queryresult;

                // As with P20, the Web API query counts as paid only when status is SUCCESS and
                // order_status is PAID.
                if (queryresult.biz_response.data.status == "SUCCESS" && queryresult.biz_response.data.order_status == "PAID")
                {
                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = CommFunc.ConvertDBNullToString(Result.Wosai_No).Replace("\0", "");
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = CommFunc.ConvertDBNullToString(Result.Pay_No).Replace("\0", "");

                    string res = "查询交易单号：" + queryresult.biz_response.data.client_sn.Replace("\0", "") + ";平台单号：" + queryresult.biz_response.data.sn.Replace("\0", "");
                    SysFunction.WriteWxPayLog(res, 1, iLogID, true);
                    this.txtPayCode.Text = "";
                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    lbl_msg1.Text = "查询返回失败：" + queryresult.error_message.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID, false);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：无法取返回值。";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// Query for modes 5 and 10. The client fills mresult through ref, and on success the trade
        /// number is read from XPay.QueryResults.
        /// </summary>
        private void A_getQueryAginXJL(string sBillCode)
        {
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            string sDesc = this.lbType.Text + ",查询单号[" + this.txtBillCode.Text.Trim() + "]";
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                // Starts as null and is filled only through the ref argument.
                Result mresult = null;
                try
                {
                    if (SysVar.mbPay_type == 5)
                        SysVar.XPay.QueryCreate(this.txtBillCode.Text.Trim(), ref mresult);
                    else if (SysVar.mbPay_type == 10)
                        SysVar.XPay20.QueryCreate(this.txtBillCode.Text.Trim(), ref mresult);
                }
                catch
                {
                    lbl_msg1.Text = "查询错误：" + mresult.err_msg;
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                if (mresult.Success)
                {
                    this.TransactionID = SysVar.XPay.QueryResults.orderInfo.order.orderNo.Trim();
                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    // POS_Trace gets the order code and POS_POSID gets the trade number, the same
                    // split as in the Miya charge.
                    SysVar.mPOS_Trace = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = this.TransactionID;
                    string res = "查询交易单号：" + this.txtBillCode.Text.Trim();
                    SysFunction.WriteWxPayLog(res, 1, iLogID, true);
                    this.txtPayCode.Text = "";
                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    lbl_msg1.Text = "查询返回失败：" + mresult.err_msg.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "查询错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// CaiBo query. It looks up by the app order code only, with cbNo left empty, and counts
        /// the order as paid only when data is present, status is SUCCESS and order_status is PAID.
        /// </summary>
        private void A_getQueryAginCaibo(string sBillCode)
        {
            
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            string sDesc = this.lbType.Text + ",查询单号[" + this.txtBillCode.Text.Trim() + "]";
            int iLogID = SysFunction.WriteWxPayLog(sDesc, 0);

            try
            {
                QueryResult queryresult = null;
                try
                {
                    Caibo_QueryParam parma = new Caibo_QueryParam();
                    parma.billNo = this.txtBillCode.Text.Trim();
                    parma.cbNo = "";
                     queryresult = SysVar.caibo_webpay.QueryCreate(parma);
                     
                }
                catch
                {
                    lbl_msg1.Text = "查询错误：" + queryresult.error_message;
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                }

                // The null check on data comes first, so a reply without data goes to the failure
                // branch instead of reading status.
                if (queryresult.biz_response.data != null && queryresult.biz_response.data.status == "SUCCESS" && queryresult.biz_response.data.order_status == "PAID")
                {
                    this.TransactionID = SysVar.XPay.QueryResults.orderInfo.order.orderNo.Trim();
                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = this.TransactionID;
                    string res = "查询交易单号：" + this.txtBillCode.Text.Trim();
                    SysFunction.WriteWxPayLog(res, 1, iLogID, true);
                    this.txtPayCode.Text = "";
                    A_SaveData(0, SysVar.mPOS_PayIndex, 0);
                }
                else
                {
                    lbl_msg1.Text = "查询返回失败：" + queryresult.error_message.Replace("\0", "");
                    txt_Msg.Text += ";" + lbl_msg1.Text;
                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLogID);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "查询错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
                this.txtPayCode.Focus();
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLogID);
            }
            finally
            {
                isSendPay = false;
            }
        }

        /// <summary>
        /// Checks whether an XJL order has been paid without saving the bill. It returns true after
        /// filling the SysVar.mPOS_* fields, or false with the platform message in msg. The label
        /// asks the customer to wait while a password is entered.
        /// </summary>
        private bool A_getQueryAginXJL_Auto(string sBillCode,ref string msg)
        {
            bool flg = false;
            lbl_msg1.Text = "提示：正在等待输入密码,请稍候........";
            try
            {
                Result mresult = null;
                try
                {
                    if (SysVar.mbPay_type == 5)
                        SysVar.XPay.QueryCreate(this.txtBillCode.Text.Trim(), ref mresult);
                    else if (SysVar.mbPay_type == 10)
                        SysVar.XPay20.QueryCreate(this.txtBillCode.Text.Trim(), ref mresult);
                }
                catch
                {
                    msg = mresult.err_msg;
                }

                if (mresult.Success)
                {
                    this.TransactionID = SysVar.XPay.QueryResults.orderInfo.order.orderNo.Trim();
                    SysVar.mPOS_Refno = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_Trace = this.txtBillCode.Text.Trim();
                    SysVar.mPOS_CardType = lbType.Text;
                    SysVar.mPOS_POSID = this.TransactionID;
                    flg = true;
                }

                else
                {
                    msg = mresult.err_msg;
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "查询错误：" + err.Message.Replace("\0", "") + "";
                txt_Msg.Text += ";" + lbl_msg1.Text;
            }
            return flg;
        }

        /// <summary>
        /// Returns FBillOrderID from the first payment row with FPayIndex 1 and a positive
        /// FBillOrderID, or 0 if there is none. Example: rows (1, 0) and (1, 55) give 55.
        /// </summary>
        private long getBillOrderID()
        {
            if (dtPosPay.Select("FPayIndex=1 and FBillOrderID>0").Length > 0)
            {
                return CommFunc.ConvertDBNullToInt64(dtPosPay.Select("FPayIndex=1 and FBillOrderID>0")[0]["FBillOrderID"]);
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds dtPosPay with one new payment row for the whole amount. Returns false, after
        /// logging and showing the error, if anything throws.
        /// </summary>
        private bool A_SetPayFlag(int FPayIndex, int POS_PayID, int FPayFlag, long sBillOrderID, long sMemberDepositID)
        {
            try
            {
                // The query gives dtPosPay its columns: the joined mpayname plus POS_PayID
                // repeated under the names FPayFlag, FCouSendID and FCouponType. It also brings in
                // any stored rows whose MInterID is 0.
                string sql = @"select a.*,b.mpayname,a.POS_PayID as FPayFlag,
                a.POS_PayID as FCouSendID,a.POS_PayID as FCouponType from Pr_PosPay a left join PayTypeInfo b on 
                a.POS_PayID = b.mpayid where a.MInterID = 0";
                dtPosPay = DataHelperLocal.GetDataTable(sql);
                DataRow dr = dtPosPay.NewRow();
                // Uses the header's KInterID as it is now. A_SaveData later sets MInterID on its
                // saved copy to iPosKInterID, which may be allocated only after this call.
                dr["MInterID"] = dtMaster.Rows[0]["KInterID"];
                dr["mpayname"] = lbType.Text;
                // Both amount columns take the unrounded dRealAmount. A_SaveData sums FPayAmount
                // into PPayAmount and rounds it to 4 places.
                dr["POS_PayJe"] = dRealAmount;
                dr["FPayAmount"] = dRealAmount;
                dr["POS_CardNo"] = "";
                dr["FCouSendID"] = "0";
                dr["FPayFlag"] = FPayFlag;
                dr["FIntegralConvert"] = 0;
                dr["POS_Refno"] = SysVar.mPOS_Refno;
                dr["POS_Trace"] = SysVar.mPOS_Trace;
                dr["POS_POSID"] = SysVar.mPOS_POSID;

                dr["FMemberDepositID"] = sMemberDepositID;      //会员流水号
                dr["FBillOrderID"] = sBillOrderID;              //事务ID
                dr["FPayIndex"] = FPayIndex;

                dr["POS_PayID"] = POS_PayID;
                // For POS_PayID 8 or 9, both columns are replaced by the current
                // SysVar.mPOS_PayIndex. The stored-value call passes POS_PayID 1 and so is
                // unaffected.
                if (POS_PayID == 8 || POS_PayID == 9)
                {
                    dr["FPayIndex"] = SysVar.mPOS_PayIndex;
                    dr["POS_PayID"] = SysVar.mPOS_PayIndex;
                }

                dtPosPay.Rows.Add(dr);
                return true;
            }
            catch (Exception err)
            {
                SysFunction.WriteWxPayLog(err.Message, 0, 0, true);
                MessageBox.Show(err.Message, "错误");
                return false;
            }
        }

        /// <summary>
        /// 设置会员储值付款
        /// </summary>
        /// <param name="sCardNo"></param>
        /// <param name="iMemberID"></param>
        /// <param name="dAmount"></param>
        /// <param name="sBillNo"></param>
        /// <param name="mCardType"></param>
        /// <param name="sPosKInterID"></param>
        /// <param name="sBillOrderID"></param>
        /// <param name="sMemberDepositID"></param>
        /// <param name="dPosAmount"></param>
        /// <param name="memberAmt"></param>
        /// <returns></returns>
        private string A_SetMemberPay(string sCardNo, long iMemberID, decimal dAmount,
            string sBillNo, int mCardType, long sPosKInterID, ref long sBillOrderID, ref long sMemberDepositID,
            decimal dPosAmount, decimal memberAmt)
        {
            // Debits stored value through the remote member service in stages. It gets an order
            // number, pre-submits the order, writes a local VIP_SpareJe row with FStatus 91,
            // submits the recharge, checks the reply and updates the local row. It returns the
            // bill number on success and "" on any failure.
            string retID = "";
            string _sErrMsg = "";
            string sSql = "";
            string _fBillNo = "";

            // Reset first, so every early return reports 0 for both ref outputs.
            sBillOrderID = 0;
            sMemberDepositID = 0;
            int _iRetId = 0;
            DataTable dtret = null;
            POS.Data.Member memberBll = new POS.Data.Member();
            // Covers the panel for the whole debit, which includes network calls and a blocking
            // wait; the finally removes the overlay on every return.
            cmd.ShowOpaqueLayer(this.pnl_Main, 125, true);
            try
            {
                #region 调用新接口

                // A null or empty table means no order number could be obtained, so the debit
                // stops before anything is written.
                DataTable tableOrder = SysWcfSeviceMember.GetBillOrderNoMore();
                if (tableOrder == null || tableOrder.Rows.Count == 0)
                {
                    MessageBox.Show("会员扣减金额失败，可能是远程服务器无法连接!");
                    return retID;
                }
                DataRow FRowOrder = tableOrder.Rows[0];
                _fBillNo = CommFunc.ConvertDBNullToString(FRowOrder["FBillNo"]);
                // The service's FEntryID becomes the order entry ID. It links the pre-submit, the
                // local row and the final recharge, and later goes to SetMemberCurrentState1.
                sBillOrderID = CommFunc.ConvertDBNullToBtInt(FRowOrder["FEntryID"]);

                //判断储值卡余额
                MemberRechargeModel model = new MemberRechargeModel(iMemberID, sBillOrderID,
                    -1, 2, dAmount, 0, 0, 0, 0, 0, SysVar.iClassID, 0, "前台消费扣减金额", 0, 0, 0,
                    POS.Data.Member.getMemberNumber(iMemberID), Math.Round(CommFunc.ConvertDBNullToDecimal(this.lblRealAmt.Text), 4));


                //预提交订单
                dtret = SysWcfSeviceMember.setPosRechargeOrder(model, ref _sErrMsg, _fBillNo);

                // With no reply to the pre-submit, CheckRechargeStatus runs on a worker task with
                // stage 0 and the error text, and Task.WaitAll blocks the UI thread until it ends.
                // Its answer is read from memberBll.ResultTable.
                if (dtret == null || dtret.Rows.Count == 0)
                {
                    Task[] tasks = new Task[1];
                    Tuple<long, int, string> param = new Tuple<long, int, string>(sBillOrderID, 0, _sErrMsg);
                    Task task1 = Task.Factory.StartNew(() => memberBll.CheckRechargeStatus(param));

                    tasks[0] = task1;

                    Task.WaitAll(tasks);
                    dtret = memberBll.ResultTable;

                }

                if (dtret == null || dtret.Rows.Count == 0)
                {
                    MessageBox.Show("订单提交失败!请确定网络畅通并尝试重新提交。");
                    return retID;
                }

                // A negative FCurrentStateID is a refusal from the service, and its FMessage is
                // shown as the reason.
                if (CommFunc.ConvertDBNullToInt32(dtret.Rows[0]["FCurrentStateID"]) < 0)
                {
                    MessageBox.Show(CommFunc.ConvertDBNullToString(dtret.Rows[0]["FMessage"]));
                    return retID;
                }

                _iRetId = new SysFunction().GetMaxID("VIP_SpareJe", "KInterID");

                long _FPosClassID = SysFunction.GetHeaQClassID(SysVar.iClassID);

                #region 查询会员余额

                // The balance read here goes into mTotalAmount of the local row; when the member
                // is missing it is 0.
                sSql = string.Format(@"select mSpareJe from VIP_UserInfo where VIP_InterID={0}", iMemberID);
                dtret = DataHelperLocal.GetDataTable(sSql);
                if (dtret == null || dtret.Rows.Count == 0)
                    memberAmt = 0;
                else if (dtret.Rows.Count > 0)
                    memberAmt = CommFunc.ConvertDBNullToDecimal(dtret.Rows[0]["mSpareJe"]);

                #endregion

                #region 按传统添加储值流水表

                // The row starts with FStatus 91 and FEntryID 0; FEntryID, FSheAmount and
                // FSheBakAmount are filled after the service confirms. Values are bound as SQLite
                // parameters.
                sSql = @"INSERT INTO VIP_SpareJe(mVIPID,mClassID,mHandlersID, mVIPSpareJe,mActualAmount,mTotalAmount,mDate,mDatatype,mspace,KInterID,FBillNo,FBillAmount,FPayTypeID,FStockID,FPosClassID,POS_Trace,FEntryID,mInterID,FSheAmount,FSheBakAmount,FStatus,FBillOrderID,FCurrentStateID,FQty,FRealQty) VALUES (@mVIPID,@mClassID,@mHandlersID, @mVIPSpareJe,@mActualAmount,@mTotalAmount, @mDate,@mDatatype,@mspace,@KInterID,@FBillNo,@FBillAmount,@FPayTypeID,@FStockID,@FPosClassID,@POS_Trace,@FEntryID,@mInterID,0,0,@FStatus,@FBillOrderID,@FCurrentStateID,0,0)";
                try
                {
                    SqlParameterList sqlParamList = new SqlParameterList();
                    sqlParamList.Add(new SQLiteParameter("@mVIPID"), iMemberID);
                    sqlParamList.Add(new SQLiteParameter("@mClassID"), SysVar.iClassID);
                    sqlParamList.Add(new SQLiteParameter("@mHandlersID"), SysVar.iUserID);
                    sqlParamList.Add(new SQLiteParameter("@mVIPSpareJe"), dAmount);
                    sqlParamList.Add(new SQLiteParameter("@mActualAmount"), dAmount);
                    sqlParamList.Add(new SQLiteParameter("@mTotalAmount"), memberAmt);
                    sqlParamList.Add(new SQLiteParameter("@mDate"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    sqlParamList.Add(new SQLiteParameter("@mspace"), "前台消费");
                    sqlParamList.Add(new SQLiteParameter("@KInterID"), _iRetId);
                    sqlParamList.Add(new SQLiteParameter("@FBillNo"), _fBillNo);
                    sqlParamList.Add(new SQLiteParameter("@FBillAmount"), 0);
                    sqlParamList.Add(new SQLiteParameter("@FPayTypeID"), 1);
                    sqlParamList.Add(new SQLiteParameter("@mDatatype"), -1);
                    sqlParamList.Add(new SQLiteParameter("@FStockID"), SysVar.iStockID);
                    sqlParamList.Add(new SQLiteParameter("@FPosClassID"), _FPosClassID);
                    sqlParamList.Add(new SQLiteParameter("@FEntryID"), 0);
                    sqlParamList.Add(new SQLiteParameter("@POS_Trace"), SysVar.mPOS_Trace);
                    sqlParamList.Add(new SQLiteParameter("@mInterID"), sPosKInterID);
                    sqlParamList.Add(new SQLiteParameter("@FStatus"), 91);
                    sqlParamList.Add(new SQLiteParameter("@FBillOrderID"), sBillOrderID);
                    sqlParamList.Add(new SQLiteParameter("@FCurrentStateID"), 0);
                    DataHelperLocal.ExecuteSQL(sSql, sqlParamList.Get_List());
                }
                catch (Exception err)
                {
                    // A failed local insert is logged through a new frmDataExchange instance and
                    // stops the debit before the final remote recharge.
                    new frmDataExchange().A_AddLog("储值消费失败." + _fBillNo + "   " + err.Message);
                    MessageBox.Show(err.Message);
                    return retID;
                }

                #endregion

                // The final recharge model adds the local row key _iRetId and passes 0 as its last
                // amount.
                model = new MemberRechargeModel(iMemberID, sBillOrderID,
                    -1, 2, dAmount, 0, 0, 0, 0, 0, SysVar.iClassID, 0, "前台消费扣减金额", 0, _iRetId, 0,
                    POS.Data.Member.getMemberNumber(iMemberID), 0);

                dtret = SysWcfSeviceMember.SetMemberRecharge(model, ref _sErrMsg);
                if (dtret == null || dtret.Rows.Count == 0)
                {
                    // Same blocking status check as the pre-submit, but with stage 1, so
                    // CheckRechargeStatus can tell which step it is checking.
                    Task[] tasks = new Task[1];
                    memberBll = new POS.Data.Member();
                    Tuple<long, int, string> param = new Tuple<long, int, string>(sBillOrderID, 1, _sErrMsg);
                    Task task1 = Task.Factory.StartNew(() => memberBll.CheckRechargeStatus(param));

                    tasks[0] = task1;

                    Task.WaitAll(tasks);
                    dtret = memberBll.ResultTable;

                }

                if (dtret != null && dtret.Rows.Count > 0 && CommFunc.ConvertDBNullToInt32(dtret.Rows[0]["FCurrentStateID"]) < 0)
                {
                    MessageBox.Show(CommFunc.ConvertDBNullToString(dtret.Rows[0]["FMessage"]));
                    return retID;
                }
                // The debit succeeds only with a reply row whose FStatus is at least 82; 81 or a
                // missing reply fails and asks for a back-office balance check.
                if (dtret == null || dtret.Rows.Count == 0 || CommFunc.ConvertDBNullToInt32(dtret.Rows[0]["FStatus"]) < 82)
                {
                    MessageBox.Show("会员充值无返回值，充值失败！请后台检查会员余额，如果已扣请退回。", "提示：");
                    return retID;
                }

                DataRow drrt = dtret.Rows[0];
                int _mMemberId = CommFunc.ConvertDBNullToInt32(drrt["FItemID"]);

                if (_mMemberId < 0)
                {
                    MessageBox.Show(CommFunc.ConvertDBNullToString(drrt["FMessage"]));
                    return retID;
                }

                sMemberDepositID = CommFunc.ConvertDBNullToInt64(drrt["FEntryID"]);
                decimal _tFSheAmount = CommFunc.ConvertDBNullToDecimal(drrt["FSheAmount"]);
                decimal _tFSheBakAmount = CommFunc.ConvertDBNullToDecimal(drrt["FSheBakAmount"]);



                // The service must echo this member's ID in FItemID; any other value shows the
                // service message and fails the debit.
                if (_mMemberId != iMemberID || _mMemberId < 0)
                {
                    string _sErrMsg2 = CommFunc.ConvertDBNullToString(drrt["FMessage"]);
                    MessageBox.Show(_sErrMsg2, "提示：");
                    return retID;
                }

                // The service's FBillNo is used only when the first call gave none. If both are
                // empty, the method returns "" and the caller treats the debit as failed.
                if (_fBillNo == "")
                    _fBillNo = CommFunc.ConvertDBNullToString(drrt["FBillNo"]);
                // Update and select run as one batch through GetDataTable, writing the confirmed
                // entry and the two amounts onto the local row by its KInterID.
                sSql = @"update VIP_SpareJe set FEntryID={1},FSheAmount={2},FSheBakAmount={3} where KInterID = {0};  
                                Select KInterID From VIP_SpareJe Where KInterID = {0}";
                sSql = string.Format(sSql, _iRetId, sMemberDepositID, _tFSheAmount, _tFSheBakAmount);
                DataTable table = DataHelperLocal.GetDataTable(sSql);

                decimal _tFAmount = CommFunc.ConvertDBNullToDecimal(drrt["FAmount"]);
                decimal _tFQty = CommFunc.ConvertDBNullToDecimal(drrt["FQty"]);
                decimal _tFPoint = CommFunc.ConvertDBNullToDecimal(drrt["FPoint"]);
                SysMemberService sMemberService = new SysMemberService();
                // Saves the member's amount, quantity and point figures from the service reply for
                // local use.
                sMemberService.SavePosBase_MemberAmount(_mMemberId, _tFAmount, _tFQty, _tFPoint);

                return _fBillNo;

                #endregion
            }
            catch (Exception err)
            {
                SysFunction.WriteWxPayLog(err.Message, 0, 0, true);
                MessageBox.Show(err.Message, "错误");
                return retID;
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
        }

        /// <summary>
        /// Spreads an extra bill-level reduction over the lines in proportion to each line's
        /// mFAmount against the header's PAmount. Each share is rounded by GetRealAmountRow, and
        /// whatever rounding leaves over goes onto one line. Zero does nothing, and lines with no
        /// positive actual amount get no share.
        /// </summary>
        private void SetReduceAmount(DataTable dt, decimal hReduceAmt)
        {
            if (hReduceAmt == 0)
                return;

            SysFunction sfun = new SysFunction();
            decimal hmFActAmount = hReduceAmt;

            //总的实提价格
            decimal hTotAmount = CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PAmount"]);
            decimal hTotalMFA = 0;   //累计鼠标减免
            decimal hmFAhmount = 0;   //单行金额
            decimal hAlo = 0;   //累计价格
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]) > 0 && hTotAmount != 0)
                {
                    hmFAhmount = CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]);

                    //计算每行鼠标减免
                    hmFActAmount = sfun.GetRealAmountRow((hmFAhmount / hTotAmount) * hReduceAmt);
                    hTotalMFA += hmFActAmount;
                    // hAlo is the share plus the line's existing discount, so the new actual
                    // amount equals the old one minus the share. Example: mFAmount 10, actual 9,
                    // share 0.5 give hAlo 1.5 and a new actual 8.5.
                    hAlo = hmFActAmount + (CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]));

                    dr["mFActualAmount"] = hmFAhmount - hAlo;
                    dr["mFReduceAmount"] = sfun.ChinaRound(hmFActAmount, 4);
                }
            }

            // If the rounded shares add up to 0.99 of a 1.00 reduction, the last row, or the first
            // if the last has a zero actual amount, loses another 0.01 of actual amount and gains
            // it in mFReduceAmount.
            if (hTotalMFA != hReduceAmt)
            {
                DataRow dr = dt.Rows[dt.Rows.Count - 1];
                //防止为0
                if (CommFunc.ConvertDBNullToDouble(dr["mFActualAmount"]) == 0)
                {
                    dr = dt.Rows[0];
                }
                dr["mFActualAmount"] = CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]) - (hReduceAmt - hTotalMFA);

                if (CommFunc.ConvertDBNullToDecimal(dr["mFQty"]) != 0)
                {
                    // Only this remainder row gets its actual price recomputed from amount and
                    // quantity, and only when the quantity is not zero.
                    dr["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]) / CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                }

                hmFActAmount = CommFunc.ConvertDBNullToDecimal(dr["mFReduceAmount"]) + (hReduceAmt - hTotalMFA);
                dr["mFReduceAmount"] = sfun.ChinaRound(hmFActAmount, 4);
            }
        }

        /// <summary>
        /// 更新货币折让回单体上
        /// </summary>
        /// <param name="iInterID"></param>
        private void SetBackAmount(int iInterID)
        {
            // Copies the rounded real price and amount from pr_PosTemp onto this header's saved
            // lines, matching entry number and item, then empties pr_PosTemp. Any database error
            // is swallowed.
            if (mBackAmount == 0)
                return;

            string sql = @"Update Pr_PosMx Set mFActualPrice = (Select round(FRealPrice,4) from pr_PosTemp where pr_PosTemp.FEntryID = Pr_PosMx.mEntryNO and pr_PosTemp.FGoodsID = Pr_PosMx.mFItemID) where MInterID = {0};Update Pr_PosMx Set mFActualAmount = (Select round(FRealAmount,4) from pr_PosTemp where pr_PosTemp.FEntryID = Pr_PosMx.mEntryNO and pr_PosTemp.FGoodsID = Pr_PosMx.mFItemID) where MInterID = {0} ";
            sql = string.Format(sql, iInterID);
            try
            {
                DataHelperLocal.ExecuteSQL(sql);
                sql = "Delete from pr_PosTemp";
                DataHelperLocal.ExecuteSQL(sql);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 积分设置
        /// </summary>
        /// <param name="iMemberID"></param>
        /// <returns></returns>
        private decimal SumVIP_PileRule(int hKinterID, long iMemberID, decimal dAmount, decimal mIntegralCvt)
        {
            #region 积分制度

            // Works out points for a member bill and writes them to Pr_PosK.VIP_Integral. One work
            // row per line is loaded into VIP_PileRule_Made, then an SQL batch built from the
            // active rules and multipliers sets each row's PileRule. The sum is truncated toward
            // zero and saved when it is not 0.
            if (iMemberID == 0)
                return 0;

            decimal mReturn = 0;
            string Sqlt = "Delete from VIP_PileRule_Made";
            DataHelperLocal.ExecuteSQL(Sqlt);
            SQLiteConnection DBConnectiont = null;
            Sqlt = "select * from VIP_PileRule_Made";

            DataTable dtPile = DataHelperLocal.GetDataTable(Sqlt);
            int i = 1;
            // The work table is filled again through this adapter on its own connection so that
            // the command builder can create the INSERT statements that Update runs below.
            DBConnectiont = new SQLiteConnection(SysVar.sLocalCon);
            SQLiteDataAdapter SqlDap = new SQLiteDataAdapter();
            SqlDap.SelectCommand = new SQLiteCommand(Sqlt, DBConnectiont);
            SQLiteCommandBuilder SqlBud = new SQLiteCommandBuilder(SqlDap);
            DBConnectiont.Open();
            SqlDap.Fill(dtPile);
            SysFunction sfunc = new SysFunction();

            decimal mDiscount = 1;
            try
            {
                foreach (DataRow idr in dtSlaver.Rows)
                {
                    DataRow dr1 = dtPile.NewRow();
                    dr1["mInterID"] = i;
                    dr1["mFitemID"] = idr["mFitemID"];
                    dr1["mFPrice"] = idr["mFPrice"];
                    // A points-to-cash amount scales every line's actual amount down. Example:
                    // dAmount 100 and mIntegralCvt 20 give 0.8. A zero dAmount with a positive
                    // cash amount throws, and the empty catch then returns 0.
                    if (mIntegralCvt > 0)
                        mDiscount = (dAmount - mIntegralCvt) / dAmount;

                    dr1["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(idr["mFActualPrice"]);
                    dr1["mFActualAmount"] = CommFunc.ConvertDBNullToDecimal(idr["mFActualAmount"]) * mDiscount;
                    dr1["mFQty"] = idr["mFQty"];
                    dr1["PileRule"] = 0;
                    dr1["FLb_ID"] = idr["mlb_ID"];
                    i = i + 1;
                    dtPile.Rows.Add(dr1);
                }
                SqlDap.Update(dtPile);
                dtPile.AcceptChanges();

                // 设置积分方式
                //设置积分商品
                string Sqlr = "Delete from VIP_PileRule_Made where mFitemID IN (Select FItemID From ProductK where integral = -1);";

                // Rule 0 applies to lines sold at or above their price: points equal actual amount
                // divided by SalesJe, so 35 at SalesJe 10 gives 3.5.
                Sqlt = "SELECT SalesJe FROM VIP_PileRule WHERE (IsPile = 1) and (PRG_zdm = 0) and (SalesJe > 0)";
                DataTable dtSQTe = DataHelperLocal.GetDataTable(Sqlt);
                if (dtSQTe.Rows.Count > 0)
                {
                    decimal dsSQTe = CommFunc.ConvertDBNullToDecimal(dtSQTe.Rows[0]["SalesJe"]);
                    Sqlr += String.Format("Update VIP_PileRule_Made Set PileRule = mFActualAmount/{0} where mFPrice <= mFActualPrice;", dsSQTe);
                }

                Sqlt = "SELECT SalesJe FROM VIP_PileRule WHERE (IsPile = 1) and (PRG_zdm = 2)";
                DataTable dtSQTx = DataHelperLocal.GetDataTable(Sqlt);
                if (dtSQTx.Rows.Count > 0)
                {
                    // Rule 2 uses per-product settings. With Int_other2 0, points are quantity
                    // times integral, so 3 items at 2 give 6. With Int_other2 1, points are amount
                    // times integral/100.
                    Sqlr += "update VIP_PileRule_Made set PileRule = mFQty*(select integral from ProductK where (ProductK.FItemID=VIP_PileRule_Made.mFitemID) AND ProductK.integral > 0 and ProductK.Int_other2 = 0);";
                    Sqlr += "update VIP_PileRule_Made set PileRule = mFActualAmount*(select integral/100 from ProductK where (ProductK.FItemID=VIP_PileRule_Made.mFitemID) AND ProductK.integral > 0 and ProductK.Int_other2 = 1);";
                }

                Sqlt = "SELECT SalesJe FROM VIP_PileRule WHERE (IsPile = 1) and (PRG_zdm = 3) and (SalesJe > 0)";
                DataTable dtSQTd = DataHelperLocal.GetDataTable(Sqlt);
                if (dtSQTd.Rows.Count > 0)
                {
                    decimal dsSQTd = CommFunc.ConvertDBNullToDecimal(dtSQTd.Rows[0]["SalesJe"]);
                    // Rule 3 covers discounted lines, where mFPrice is above mFActualPrice, using
                    // its own SalesJe divisor.
                    Sqlr += String.Format("Update VIP_PileRule_Made Set PileRule = mFActualAmount/{0} where mFPrice > mFActualPrice; ", dsSQTd);
                }

                // Picks the newest active store-wide multiplier for this store and company, with
                // range 0 and data type 0; it scales every row.
                Sqlt = @"SELECT MEntryID,FPrice from y_AdjPointDetail where (FState = 1) and FStarTime <= datetime('now','localtime') 
                and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 0 and FDataType = 0 Order by MEntryID desc LIMIT 0,1";
                Sqlt = string.Format(Sqlt, SysVar.iStockID, SysVar.iCorpID);
                DataTable dtSQxj = DataHelperLocal.GetDataTable(Sqlt);
                decimal dsPriceQ = 0;
                if (dtSQxj.Rows.Count > 0)
                {
                    dsPriceQ = CommFunc.ConvertDBNullToDecimal(dtSQxj.Rows[0]["FPrice"]);
                    Sqlr += String.Format("Update VIP_PileRule_Made Set PileRule = PileRule * {0} ; ", dsPriceQ);

                }
                // Item-level multipliers with range 3 then scale only the rows whose item appears
                // in an active entry.
                Sqlr += String.Format(@" Update VIP_PileRule_Made Set PileRule = PileRule * (Select FPrice from y_AdjPointDetail where y_AdjPointDetail.FGoodID = VIP_PileRule_Made.mFitemID and (FState = 1) and FStarTime <= datetime('now','localtime') 
                and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 3 and FDataType = 0 order by MEntryID desc) where mFitemID In (Select FGoodID from y_AdjPointDetail where (FState = 1) and FStarTime <= datetime('now','localtime') 
                and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 3 and FDataType = 0)", SysVar.iStockID, SysVar.iCorpID);

                // Birthday check by month and day only. When it matches, multipliers with data
                // type 1 are applied on top in the same way.
                Sqlt = string.Format(@"select VIP_InterID from vip_userinfo where strftime('%m',Birthday) = strftime('%m',date()) 
                    and strftime('%d',Birthday) = strftime('%d',date()) and VIP_InterID = {0}", iMemberID);
                dtSQxj = DataHelperLocal.GetDataTable(Sqlt);
                if (dtSQxj.Rows.Count > 0)
                {
                    Sqlt = @"SELECT MEntryID,FPrice from y_AdjPointDetail where (FState = 1) and FStarTime <= datetime('now','localtime') 
                and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 0 and FDataType = 1 Order by MEntryID desc LIMIT 0,1";
                    Sqlt = string.Format(Sqlt, SysVar.iStockID, SysVar.iCorpID);
                    dtSQxj = DataHelperLocal.GetDataTable(Sqlt);
                    dsPriceQ = 0;
                    if (dtSQxj.Rows.Count > 0)
                    {
                        dsPriceQ = CommFunc.ConvertDBNullToDecimal(dtSQxj.Rows[0]["FPrice"]);
                        Sqlr += String.Format("Update VIP_PileRule_Made Set PileRule = PileRule * {0} ; ", dsPriceQ);

                    }
                    Sqlr += String.Format(@" Update VIP_PileRule_Made Set PileRule = PileRule * (Select FPrice from y_AdjPointDetail where y_AdjPointDetail.FGoodID = VIP_PileRule_Made.mFitemID and (FState = 1) and FStarTime <= datetime('now','localtime') 
                and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 3 and FDataType = 1 order by MEntryID desc) where mFitemID In (Select FGoodID from y_AdjPointDetail where (FState = 1) and FStarTime <= datetime('now','localtime') 
                and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 3 and FDataType = 1)", SysVar.iStockID, SysVar.iCorpID);
                }
                // The whole batch runs in one ExecuteSQL call after all rules have been added, so
                // the order in which the rules were added is the order they apply.
                DataHelperLocal.ExecuteSQL(Sqlr);

                Sqlt = "Select Sum(PileRule) as FIntegral from VIP_PileRule_Made";
                DataTable dtSQX = DataHelperLocal.GetDataTable(Sqlt);
                if (dtSQX.Rows.Count > 0)
                {
                    long iFIntegral = 0;
                    // Truncates toward zero in both directions: 12.7 becomes 12 and -3.4 becomes
                    // -3.
                    if (CommFunc.ConvertDBNullToDecimal(dtSQX.Rows[0]["FIntegral"]) < 0)
                    {
                        iFIntegral = -Convert.ToInt64(Math.Floor(-CommFunc.ConvertDBNullToDecimal(dtSQX.Rows[0]["FIntegral"])));
                    }
                    else
                    {
                        iFIntegral = Convert.ToInt64(Math.Floor(CommFunc.ConvertDBNullToDecimal(dtSQX.Rows[0]["FIntegral"])));
                    }
                    if (iFIntegral != 0)
                    {
                        Sqlt = string.Format("Update Pr_PosK SET VIP_Integral = {0} Where KInterID = {1}", iFIntegral, hKinterID);
                        DataHelperLocal.ExecuteSQL(Sqlt);
                        mReturn = iFIntegral;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Closes the adapter's connection on every path; errors inside the try are
                // swallowed and return mReturn as it stood.
                DBConnectiont.Close();
            }

            return mReturn;
            #endregion
        }

        /// <summary>
        /// Saves the paid bill. It builds the payment row through A_SetPayFlag and fills the header
        /// from dtMaster, then writes copies of header, lines and payments as one DataSet. If the
        /// saved header joins to lines and payments, it finishes member state, points, coupons and
        /// bill numbering and sets DialogResult to OK.
        /// </summary>
        private void A_SaveData(long sBillOrderID, int mPayIndex, long sMemberDepositID)
        {
            SysFunction sfn = new SysFunction();

            // Stored value is recorded as FPayIndex 2 with POS_PayID 1 and carries the order and
            // deposit IDs; every other payment uses the current SysVar.mPOS_PayIndex for both.
            if (mPayIndex == 2)     //储值卡支付
            {
                if (!A_SetPayFlag(2, 1, 1, sBillOrderID, sMemberDepositID))
                {
                    MessageBox.Show("生成会员支付失败。", "错误：");
                    return;
                }
            }

            // For other payments this call rebuilds dtPosPay, which then holds only this row.
            else if (!A_SetPayFlag(SysVar.mPOS_PayIndex, SysVar.mPOS_PayIndex, 1, 0, 0))
            {
                MessageBox.Show("生成移动支付失败。", "错误：");
                return;
            }

            try
            {

                decimal _fReduAmount = 0;
                // Sums FPayAmount over every row now in dtPosPay, including any stored rows with
                // MInterID 0 that A_SetPayFlag loaded.
                decimal _fPayJe = CommFunc.ConvertDBNullToDecimal(dtPosPay.Compute("sum(FPayAmount)", ""));
                _fPayJe = Math.Round(_fPayJe, 4);

                if (iPosKInterID == 0)
                    iPosKInterID = sfn.GetMaxID("Pr_PosK", "KInterID");
                if (sPosBillNo == "")
                    sPosBillNo = sfn.GetBillNo("POSDH", "Pr_PosK", "PBillNo");
                dtMaster.Rows[0]["KInterID"] = iPosKInterID;
                dtMaster.Rows[0]["PBillNo"] = sPosBillNo;
                dtMaster.Rows[0]["FCorpID"] = SysVar.iCorpID;
                dtMaster.Rows[0]["mClassID"] = SysVar.iClassID;
                dtMaster.Rows[0]["PPosDate"] = DateTime.Now.ToShortDateString();
                dtMaster.Rows[0]["PPosTime"] = DateTime.Now;
                dtMaster.Rows[0]["PStID"] = SysVar.iStockID;
                dtMaster.Rows[0]["mczyID"] = SysVar.iUserID;

                // Real amount comes from the rounded label, while the payment row carries the
                // unrounded dRealAmount.
                dtMaster.Rows[0]["PRealAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(this.lblRealAmt.Text), 4);
                dtMaster.Rows[0]["PDiscount"] = 1;
                dtMaster.Rows[0]["PDisAmount"] = Math.Round(dDisAmount, 4);
                dtMaster.Rows[0]["PChangeAmount"] = 0;
                dtMaster.Rows[0]["PPayAmount"] = _fPayJe;
                // Points start at 0 here; SumVIP_PileRule later updates Pr_PosK directly after the
                // save.
                dtMaster.Rows[0]["VIP_Integral"] = _fReduAmount;

                dtMaster.Rows[0]["FSourceInterID"] = 0;
                dtMaster.Rows[0]["FCreditFlag"] = 0;
                dtMaster.Rows[0]["FCancelFlag"] = 0;
                dtMaster.Rows[0]["FTimeStamp"] = SysFunction.GetTimeStamp2000();

                // Whatever is left between list, real and discount amounts becomes PReduceAmount
                // and is spread over the lines. Example: pAmount 150, PRealAmount 135.00 and
                // PDisAmount 14.70 give 0.30.
                decimal mdisamt = CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["pAmount"].ToString())
                       - CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PRealAmount"].ToString())
                       - CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PDisAmount"].ToString());
                dtMaster.Rows[0]["PReduceAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(mdisamt), 4);

                decimal mQty = CommFunc.ConvertDBNullToDecimal(dtSlaver.Compute("sum(mFQty)", ""));
                dtMaster.Rows[0]["FQty"] = Math.Round(CommFunc.ConvertDBNullToDecimal(mQty), 4);

                long mywyID = CommFunc.ConvertDBNullToBtInt(dtMaster.Rows[0]["mywyID"]);
                DataSet ds = new DataSet();

                // Copies are saved so that dtMaster and dtSlaver keep their values. The table
                // names "1", "2" and "3" are the keys that sqlTableList maps to Pr_PosK, Pr_PosMx
                // and Pr_PosPay.
                DataTable dtMaster2 = dtMaster.Copy();
                dtMaster2.TableName = "1";

                DataTable dtSlaver2 = dtSlaver.Copy();
                dtSlaver2.TableName = "2";
                SetReduceAmount(dtSlaver2, mdisamt);
                foreach (DataRow dr in dtSlaver2.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    dr["MInterID"] = iPosKInterID;
                    dr["mFQty"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFQty"]), 4);
                    dr["mFPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]), 4);
                    dr["mFDiscount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFDiscount"]), 4);
                    dr["mFDisAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFDisAmount"]), 4);
                    dr["mFActualPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]), 4);
                    dr["mFAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]), 4);
                    dr["mFActualAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]), 4);
                    dr["mFReduceAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFReduceAmount"]), 4);
                    dr["mFCostPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFCostPrice"]), 4);
                    dr["mFDiscount2"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["mFDiscount2"]), 4);
                    dr["minpfj"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["minpfj"]), 4);
                    // Lines without mFEmItemID take the header's mywyID when that is positive.
                    if (CommFunc.ConvertDBNullToBtInt(dr["mFEmItemID"]) == 0 && mywyID > 0)
                    {
                        dr["mFEmItemID"] = mywyID;
                    }
                }

                DataTable dtPay1 = dtPosPay.Copy();
                dtPay1.TableName = "3";
                foreach (DataRow dr in dtPay1.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                        continue;
                    dr["MInterID"] = iPosKInterID;
                    // Payment rows with POS_PayID 9 carry TransactionID as their card number.
                    if (Convert.ToInt32(dr["POS_PayID"]) == 9)
                    {
                        dr["POS_CardNo"] = TransactionID;
                    }
                    dr["POS_PayJe"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["POS_PayJe"]), 4);
                    dr["FPayAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["FPayAmount"]), 4);
                }
                ds.Tables.Add(dtMaster2);
                ds.Tables.Add(dtSlaver2);
                ds.Tables.Add(dtPay1);

                Hashtable sqlTableList = new Hashtable();
                sqlTableList.Add("1", "select * from Pr_PosK");
                sqlTableList.Add("2", "select * from Pr_PosMx");
                sqlTableList.Add("3", "select * from Pr_PosPay");
                // An empty return means the save succeeded; any other text is shown as the error
                // below.
                string sRet = DataHelperLocal.SaveData(ds, sqlTableList);
                // Runs after the save so its UPDATE finds the new Pr_PosMx rows for this header.
                SetBackAmount(iPosKInterID);
                // The inner joins return a row only if the header, at least one line and at least
                // one payment were all stored under this key.
                string sSql1 = string.Format(@"SELECT a.KInterID FROM Pr_PosK AS a INNER JOIN
                      Pr_PosMx AS b ON a.KInterID = b.MInterID INNER JOIN
                      Pr_PosPay AS c ON a.KInterID = c.MInterID Where a.KInterID = {0}", iPosKInterID);
                DataTable dtExit = DataHelperLocal.GetDataTable(sSql1);
                if (sRet == "" && dtExit.Rows.Count > 0)
                {
                    //POS收银交易完成时，修改会员储值核销的相关信息
                    SysMemberService sMemberService = new SysMemberService();
                    // Passes the order entry ID, which is 0 for mobile payments and the service's
                    // ID for stored value.
                    sMemberService.SetMemberCurrentState1(sBillOrderID, iPosKInterID);

                    decimal mPileAmount1 = 0;   //积分计算抵扣金额
                    // Payment rows with FPayIndex 10 are points-to-cash amounts, which reduce the
                    // amount that earns points.
                    object mIntegralCvt = dtPosPay.Compute("sum(POS_PayJe)", "FPayIndex = 10");       //积分抵现金额
                    mPileAmount1 = CommFunc.ConvertDBNullToDecimal(mIntegralCvt);

                    decimal mIntegral = SumVIP_PileRule(iPosKInterID, iPosMemberID, CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PRealAmount"]), mPileAmount1);

                    SysClass sc = new SysClass();

                    POS.Data.GiveCoupon gc = new POS.Data.GiveCoupon(dtMaster, dtSlaver, dtPosPay, 0);
                    gc.SendCoupon(sPosBillNo, iPosMemberID);

                    if (SysVar.mFPosBillNoType > 0)
                        A_SetPosBillNo(iPosKInterID);

                    // Setting DialogResult closes the modal form and tells the caller the bill was
                    // paid; on failure the form stays open.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    SysFunction.WriteWxPayLog("订单保存失败," + sRet, 0, iPosKInterID, false);
                    MessageBox.Show(sRet, "错误：");
                }

            }
            catch (Exception err)
            {
                SysFunction.WriteWxPayLog(err.Message, 0, iPosKInterID, false);
                MessageBox.Show(err.Message);
            }

        }

        /// <summary>
        /// Gives the saved bill a new number from GetBillNoEx, shows it in the owner's txtBillNo
        /// and updates Pr_PosK. The Owner must be a frmMainWin, since the as-cast result is used
        /// without a null check.
        /// </summary>
        private bool A_SetPosBillNo(long mKInterID)
        {
            if (SysVar.mFPosBillNoType == 0)
                return true;

            SysFunction sfn = new SysFunction();
            this.sPosBillNo = sfn.GetBillNoEx("PosLastBillNo");
            (this.Owner as frmMainWin).txtBillNo.Text = sPosBillNo;

            string sql = "Update Pr_PosK Set PBillNo = @PBillNo where KInterID = @KInterID";
            SqlParameterList sqlParamList = new SqlParameterList();
            sqlParamList.Add(new SQLiteParameter("@PBillNo"), sPosBillNo);
            sqlParamList.Add(new SQLiteParameter("@KInterID"), mKInterID);
            DataHelperLocal.ExecuteSQL(sql, sqlParamList.Get_List());

            return true;
        }

        /// <summary>
        /// 消费达到会员设置的金额后就可以充值
        /// </summary>
        /// <param name="mKInterID"></param>
        /// <param name="mPosAmount"></param>
        /// <param name="sMemberID"></param>
        /// <returns></returns>
        private bool A_SetMemberTimeGive(long mKInterID, decimal mPosAmount, long sMemberID)
        {
            // Returns true without action when the feature is off, there is no member, the amount
            // is not positive or no rule's range covers the amount. Otherwise it opens
            // frmSelVipDeposit in automatic mode with the first matching rule. Example: 150
            // matches a rule with FPosAmtMin 100 and FPosAmtMax 200.
            if (SysVar.bType_TimeGive == false)
                return true;

            if (sMemberID < 1)
                return true;

            if (mPosAmount <= 0)
                return true;

            string sSql = string.Format(@"SELECT * FROM t_MemberTimeGive where FPosAmtMin <= {0} and FPosAmtMax >= {0} and FDeleted = 1", mPosAmount);
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            if (dt == null || dt.Rows.Count == 0)
                return true;

            frmSelVipDeposit inWin = new frmSelVipDeposit(sMemberID);
            inWin.Owner = this.Owner as frmMainWin;
            inWin.A_SetDataType(1, true); //开启自动封他充值
            inWin.iDataType = 1;
            inWin.A_SetAutoSend(CommFunc.ConvertDBNullToBtInt(dt.Rows[0]["FMemberTimeID"]), dt.Rows[0]);
            // Only a Yes from the dialog counts as success; any other close shows a message asking
            // for a manual top-up later and returns false.
            if (inWin.ShowDialog() == DialogResult.Yes)
            {
                inWin.Dispose();
                return true;
            }
            else
            {
                MessageBox.Show("消费赠送次卡充值失败，请过后手动充值补录。");
                inWin.Dispose();
                return false;
            }
        }

        private void ucBtn_Close_BtnClick(object sender, EventArgs e)
        {

        }

        private void txtPayCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // A scanned code is accepted only at 18 or 19 characters, which also passes
                // SetAutoPayType's 15-character minimum. Any other length clears the box and shows
                // an error instead of charging.
                if (this.txtPayCode.TextLength == 18 || this.txtPayCode.TextLength == 19)
                {
                    e.Handled = true;
                    button1_Click(button1, null);
                }
                else
                {
                    lbl_msg1.Text = "错误：输入的支付码无效。";
                    this.txtPayCode.Clear();
                    if (this.txtPayCode.Enabled)
                        this.txtPayCode.Focus();
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // F5 runs a query only after a charge attempt has enabled the query button.
                if (btnQueryAgin.Enabled)
                    btnQueryAgin_Click(btnQueryAgin, null);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way leaves DialogResult as Cancel, so the caller treats
            // the bill as unpaid.
            this.Close();
        }
    }
}
