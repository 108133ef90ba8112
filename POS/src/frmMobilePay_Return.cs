/*
 * Refunds the mobile payment of one earlier sale and records the return locally. On load, the
 * provider client chosen by SysVar.mbPay_type is started once and kept in SysVar. LoadData then
 * fills two grids from the local database: the sale's positive mobile payment rows (mpayindex 8, 9
 * or 18) and all of its other payment rows. Once the list is loaded, Enter runs DoOK. DoOK reloads
 * by the typed number, rejects a sale that already has a return or is outside the allowed time
 * window, and calls SetPaySDK, which either calls the provider or hands off to a provider-specific
 * routine. Only after SetPaySDK reports success does SetPosDataSave copy the sale as a negated
 * return in one SQLite transaction, stamped with the refund number left in sRetOrderNo, and the
 * return bill is printed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;

using Model;
using BaseLib;
using TPaySDK;
using ControlLib;
using Loading;

namespace POS
{
    /// <summary>
    /// This dialog refunds one sale's mobile payment through the configured provider, chosen by
    /// SysVar.mbPay_type. It then writes a negated return sale locally and prints it.
    /// </summary>
    public class frmMobilePay_Return : BaseLib.BaseForm
    {
        private KsKeyBoard ksKeyBoard1;
        /// <summary>
        /// Holds the number the operator types. Enter and DoOK pass its text to LoadData as the
        /// trace filter, so what is in the box when DoOK runs decides which mobile row is refunded.
        /// </summary>
        public TextBox txtSendKey;
        private Label lblCaption;
        /// <summary>
        /// Shows dtList_mp through binList, the mobile rows that can be refunded. gridList_mn below
        /// shows the other payment rows for reference only.
        /// </summary>
        private DataGridView gridList;
        private BindingSource binList;
        private DataGridViewTextBoxColumn PBillNo;
        private DataGridViewTextBoxColumn POS_CardType;
        private DataGridViewTextBoxColumn POS_PayJe;
        private DataGridViewTextBoxColumn PPOSTime;
        private Label label1;
        private Label label2;
        private DataGridView gridList_mn;
        private BindingSource binList_mn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Label lbl_msg1;
        /// <summary>
        /// Read-only and disabled, it collects every status and error text, each appended after a
        /// ";" separator. MaxLength limits only typed input, so these programmatic appends can grow
        /// past 30 characters.
        /// </summary>
        private TextBox txt_Msg;
        /// <summary>
        /// This panel is the control that DoOK covers with the opaque layer while a refund runs.
        /// </summary>
        private NewPanel pnl_From;

        /// <summary>
        /// Stays null until the first LoadData. The Enter handler uses that null check to choose
        /// between loading the list and starting a refund, and DoOK always reads Rows[0] of the
        /// latest table.
        /// </summary>
        DataTable dtList_mp = null;
        /// <summary>
        /// Non-mobile payment rows of the same sale. Besides filling gridList_mn, its first row
        /// supplies the prefill for txtSendKey.
        /// </summary>
        DataTable dtList_mn = null;
        /// <summary>
        /// Backing field of Result. It is assigned only at the end of SetPaySDK's generic provider
        /// path.
        /// </summary>
        PayResult cp;

        /// <summary>
        /// KInterID of the sale being returned, passed to the constructor. It is formatted straight
        /// into LoadData's SQL and DoOK's duplicate-return check, and SetPosDataSave copies from
        /// it.
        /// </summary>
        long mKInterID = 0;
        /// <summary>
        /// isSendPay is true only while a provider refund call is running.
        /// </summary>
        bool isSendPay = false;
        /// <summary>
        /// sRetOrderNo is written by the refund routines and read by SetPosDataSave for the return
        /// payment rows.
        /// </summary>
        string sRetOrderNo = "";
        /// <summary>
        /// Draws the overlay that DoOK shows over pnl_From for the whole refund and hides in its
        /// finally block.
        /// </summary>
        OpaqueCommand cmd = new OpaqueCommand();

        /// <summary>
        /// SetPaySDK changes this field only for mpayindex 8 or 9. Because it is a field, a row
        /// with another index, such as 18, is sent with whatever value was set last, or with this
        /// initial value.
        /// </summary>
        TPaySDK.PayType paytype = TPaySDK.PayType.微信支付;

        /// <summary>
        /// Designer container. Both binding sources are created on it, so Dispose releases them
        /// with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Result holds the provider result from the generic refund path, or null if that path
        /// never ran.
        /// </summary>
        public PayResult Result
        {
            get { return cp; }
            private set { cp = value; }
        }
        /// <summary>
        /// Only the sale id is stored and the controls are built here. Provider start-up and any
        /// loading wait for the Load event.
        /// </summary>
        public frmMobilePay_Return(long  iKInterID)
        {
            mKInterID = iKInterID;
            InitializeComponent();
            // Mono's grids bind their columns to the list's fields only when their DataSource is
            // set, so it is set again whenever LoadData gives a list another table.
            binList.DataSourceChanged += delegate { gridList.DataSource = null; gridList.DataSource = binList; };
            binList_mn.DataSourceChanged += delegate { gridList_mn.DataSource = null; gridList_mn.DataSource = binList_mn; };
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent. Each branch starts the provider
        /// client that the refund will need before any refund can be attempted. A pay type outside
        /// 1 to 12 starts nothing and loads nothing, so, like types 1 to 4, its list fills on the
        /// first Enter.
        /// </summary>
        private void frmPrintBill_Load(object sender, EventArgs e)
        {
            // Pay types 1 to 4 load no rows here. Their list fills on the first Enter, while the
            // other types show all mobile payments immediately.
            switch (SysVar.mbPay_type)
            {
                case 1:
                case 2:
                case 3:
                    // Types 1, 2 and 3 all share the single client in SysVar.pay, and SetPaySDK
                    // sends all three through the same RefundCreate call.
                    StartWosai_10();
                    break;
                case 4:
                    StartWosai_20(); // 收钱吧2.0
                    break;
                case 5:
                    StartCash_XJL(); //新绿豆
                    // Type 5 is the only type here that both starts a client and loads the list
                    // before the operator types anything.
                    LoadData("");
                    break;
                case 6://收钱吧WEBAPI
                case 7:
                    // Types 6 and 7 share SysVar.pay_web, and SetPaySDK handles them in one case.
                    StartWosai_WebAPI(0);
                    LoadData("");
                    break;
                case 8://米雅
                    A_StartCash_Miya(0);
                    LoadData("");
                    break;
                case 9://财博
                    StartCash_CaiBo();
                    LoadData("");
                    break;
                case 10:  //新绿豆2.0
                    StartCash_XJL20();
                    LoadData("");
                    break;
                case 11: //商行付
                    // Type 11 starts no client here. Its refund routine, SetPaySDK_SXF, creates a
                    // new SxfPay for each call.
                    LoadData("");
                    break;
                case 12: //富贝
                    // Type 12 is the only branch that passes mbPay_type to its start routine.
                    A_StartCash_Fubai(SysVar.mbPay_type);
                    LoadData("");
                    break;
            }

        }
        /// <summary>
        /// Provider clients live in SysVar. Each is created only while its field is null, so later
        /// dialogs reuse the same started instance.
        /// </summary>
        private void StartWosai_10()
        {
            if (SysVar.pay == null)
            {
                try
                {
                    // SysVar.pay is assigned before Start runs. If Start throws, the field is
                    // already non-null, so a later dialog skips Start. Only a constructor failure
                    // leaves it null for the next attempt.
                    SysVar.pay = new TPay(SysVar.mbPay_storeid, SysVar.mbPay_appid, SysVar.mbPay_appkey);
                    SysVar.pay.isUI = false;
                    SysVar.pay.Start();
                }
                catch (System.Exception ex)
                {
                    // A failure that names this DLL closes the dialog. The operator is told to
                    // switch the mobile pay setting instead.
                    if (ex.Message.Contains("CashBar_RC.dll"))
                    {
                        MessageBox.Show("因收钱吧1.0已停用,请使用收钱吧webapi,如未使用移动支付请在其它->参数设置->支付设置中将移动支付类型选择为：未绑定");
                        // Close is called from inside the Load handler, after the message box, so
                        // the dialog ends before the operator can type a number.
                        this.Close();
                    }
                    else
                        MessageBox.Show(ex.Message);
                }
            }
        }
        private void StartWosai_20()
        {
            if (SysVar.pay2 == null)
            {
                try
                {
                    // Same pattern as StartWosai_10. A failing Start leaves SysVar.pay2 set, while
                    // a failing constructor leaves it null so the next dialog tries again.
                    SysVar.pay2 = new TPay2(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code);
                    SysVar.pay2.Start();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        private void StartCash_CaiBo()
        {
            if (SysVar.caibo_webpay == null)
            {
                try
                {
                    // This client is only constructed. No Start call follows, so a failure can
                    // come only from the constructor.
                    SysVar.caibo_webpay = new TPaySDK.Caibo_WebPay(SysVar.mFPay_CaiBo_App, SysVar.mFPay_CaiBo_Key, SysVar.mFPay_CaiBo_OperatorID);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        //新绿豆
        private void StartCash_XJL()
        {
            if (SysVar.XPay == null)
            {
                try
                {
                    // Reads mFPay_XJL_Code and mFPay_XJL_Key, the same two settings that
                    // StartCash_XJL20 and A_StartCash_Fubai use.
                    SysVar.XPay = new TPaySDK.XPaySDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                    SysVar.XPay.Start();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        //富贝
        private void A_StartCash_Fubai(int iPayType)
        {
            if (SysVar.FPay == null)
            {
                try
                {
                    // Constructed with the same two settings as pay types 5 and 10, and no Start
                    // call follows.
                    SysVar.FPay = new TPaySDK.FubeiSDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        //新绿豆2.0
        private void StartCash_XJL20()
        {
            if (SysVar.XPay20 == null)
            {
                try
                {
                    // Type 10 keeps its client in a separate SysVar field, XPay20, so it does not
                    // share an instance with type 5's XPay.
                    SysVar.XPay20 = new TPaySDK.XLFTPaySDK(SysVar.mFPay_XJL_Code, SysVar.mFPay_XJL_Key);
                    SysVar.XPay20.Start();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void StartWosai_WebAPI(int iPayType)
        {
            if (SysVar.pay_web == null)
            {
                try
                {
                    // The new client is stored first and then cast to Wosai_APay to set
                    // StartupPath and call Start. If the object is not a Wosai_APay, the cast
                    // throws, the catch shows the message, and pay_web stays set.
                    SysVar.pay_web = new TPaySDK.WoSai_WebPay(SysVar.mbPay_endor_sn, SysVar.mbPay_vendor_key, SysVar.mbPay_activate_code, SysVar.mbPay_WebAPI_Http);

                    ((TPaySDK.Wosai_APay)SysVar.pay_web).StartupPath = AppDomain.CurrentDomain.BaseDirectory + "\\";
                    ((TPaySDK.Wosai_APay)SysVar.pay_web).Start();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        private void A_StartCash_Miya(int iPayType)
        {
            if (SysVar.MPay == null)
            {
                try
                {
                    // Takes no settings at construction. The store, operator and POS codes are
                    // sent later with each request in SetPaySDK_Miya.
                    SysVar.MPay = new TPaySDK.MPaySDK();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Runs two queries over the same join of Pr_PosPay, PayTypeInfo and Pr_PosK, both limited
        /// to sale mKInterID, and rebinds both grids. Each call replaces dtList_mp and dtList_mn,
        /// so DoOK always works on the result of its own reload.
        /// </summary>
        private void LoadData(string mPOS_Trace)
        {
            string sSql;
            string sWhere = "";
            // Single quotes are doubled so the trace text can sit inside a SQL string literal. A
            // null trace stays null.
            string sTrace = mPOS_Trace == null ? null : mPOS_Trace.Replace("'", "''");

            // Because these are inner joins, a payment row whose POS_PayID has no PayTypeInfo
            // entry, or whose MInterID has no Pr_PosK header, never appears in either list.
            sSql = @"SELECT a.MInterID, b.mpayindex, a.POS_Refno, a.POS_Trace, a.POS_POSID, a.POS_CardType, b.mpayname, 
                        a.POS_PayJe, c.PPOSTime,c.PBillNo
                        FROM Pr_PosPay AS a INNER JOIN
	                        PayTypeInfo AS b ON a.POS_PayID = b.mpayid INNER JOIN
	                        Pr_PosK AS c ON a.MInterID = c.KInterID";

            switch (SysVar.mbPay_type)
            {
                case 1://未绑定
                case 2://收钱吧1.0
                case 3://1.0 EX
                case 4://收钱吧2.0
                case 8://米雅
                    // Only "" counts as empty here. A null trace takes the first branch, and
                    // string.Format renders the null sTrace as empty text, so the filter becomes =
                    // ''. For typed text ABC, a row matches when POS_Trace, POS_POSID or POS_Refno
                    // equals ABC.
                    if (mPOS_Trace != "")
                    {
                        // mpayindex 8, 9 and 18 mark mobile payments. Only positive amounts are
                        // listed, so a return sale's negated rows never appear here.
                        sWhere = string.Format(@" Where (a.POS_PayJe > 0) and ((b.mpayindex = 8) OR (b.mpayindex = 9) OR (b.mpayindex = 18)) 
                            and a.MInterID={0} and (a.POS_Trace ='{1}' or a.POS_POSID = '{1}'or a.POS_Refno = '{1}')", mKInterID, sTrace);
                    }
                    else
                    {
                        // With an empty trace, every mobile payment of the sale is listed.
                        sWhere = string.Format(@" Where (a.POS_PayJe > 0) and ((b.mpayindex = 8) OR (b.mpayindex = 9) OR (b.mpayindex = 18)) 
                            and a.MInterID={0}", mKInterID, sTrace);
                    }
                    break;
                case 5://新绿豆
                case 6:
                case 7:
                case 9:
                case 10:
                case 11:
                case 12:
                    // These pay types ignore the typed number and always list all mobile payments
                    // of the sale.
                    sWhere = string.Format(@" Where (a.POS_PayJe > 0) and ((b.mpayindex = 8) OR (b.mpayindex = 9) OR (b.mpayindex = 18)) and a.MInterID={0}", mKInterID);
                    break;
                // The default branch matches the typed text against POS_Trace or POS_POSID only.
                // Unlike types 1 to 4 and 8, POS_Refno is not searched.
                default:
                    if (mPOS_Trace != "")
                    {
                        sWhere = string.Format(@" Where (a.POS_PayJe > 0) and ((b.mpayindex = 8) OR (b.mpayindex = 9) OR (b.mpayindex = 18)) 
                        and a.MInterID={0} and (a.POS_Trace ='{1}' or a.POS_POSID = '{1}')", mKInterID, sTrace);
                    }
                    else
                    {
                        sWhere = string.Format(@" Where (a.POS_PayJe > 0) and ((b.mpayindex = 8) OR (b.mpayindex = 9) OR (b.mpayindex = 18)) 
                        and a.MInterID={0}", mKInterID, sTrace);
                    }

                    break;

            }
            // Each sWhere begins with a space, so appending it directly to the FROM clause still
            // gives valid SQL.
            sSql = sSql + sWhere;

            // The field is replaced even when the query returns no rows. After the first call it
            // is never null again, which is what switches Enter from loading to refunding.
            dtList_mp = DataHelperLocal.GetDataTable(sSql);
            binList.DataSource = dtList_mp;

            // This query has no positive-amount filter, so the other list also shows negative rows
            // and any other payment rows of the sale.
            sSql = sSql = @"SELECT a.MInterID, b.mpayindex, a.POS_Refno, a.POS_Trace, a.POS_POSID, a.POS_CardType, b.mpayname, 
                        a.POS_PayJe, c.PPOSTime,c.PBillNo
                        FROM Pr_PosPay AS a INNER JOIN
	                        PayTypeInfo AS b ON a.POS_PayID = b.mpayid INNER JOIN
	                        Pr_PosK AS c ON a.MInterID = c.KInterID";
            //without mobilepay
            sWhere = string.Format(@" Where (b.mpayindex <> 8) and (b.mpayindex <> 9) and (b.mpayindex <> 18) and a.MInterID={0}", mKInterID);

            sSql = sSql + sWhere;
            dtList_mn = DataHelperLocal.GetDataTable(sSql);
            binList_mn.DataSource = dtList_mn;
            // The key box is prefilled from the first non-mobile row only when the operator has
            // typed nothing, so typed input is never overwritten.
            if (txtSendKey.Text == "" && dtList_mn.Rows.Count > 0)
            {
                txtSendKey.Text = CommFunc.ConvertDBNullToString(dtList_mn.Rows[0]["POS_Refno"]);
            }
        }

        /// <summary>
        /// Each stop below shows a message and returns, and the refund is attempted only after
        /// every check passes. The order matters: the duplicate-return check must come before the
        /// provider call, because SetPosDataSave is what later writes the FSourceInterID link that
        /// check looks for.
        /// </summary>
        public override void DoOK()
        {
            // The opaque layer is hidden in finally, so every early return and every exception
            // still removes it.
            cmd.ShowOpaqueLayer((Control)pnl_From, (float)125.0, true);
            try
            {
                // The data is reloaded with the typed number, so Rows[0] below is the first
                // matching mobile payment. Only that one row is refunded.
                LoadData(txtSendKey.Text);
                // With a non-empty typed number under types 1 to 4, 8 or the default case, a
                // number that matches no trace or reference empties the list and ends here.
                if (dtList_mp.Rows.Count == 0)
                {
                    MessageBox.Show("该单号的数据不存在！");
                    return;
                }

                //检查是否有退单
                string sSql = string.Format(@"SELECT KInterID FROM Pr_PosK WHERE (FSourceInterID = {0})", mKInterID);
                // Any Pr_PosK row whose FSourceInterID equals this sale counts as a return.
                // SetPosDataSave sets exactly that column, so a second attempt on the same sale
                // stops here.
                DataTable dtMk = DataHelperLocal.GetDataTable(sSql);
                if (dtMk.Rows.Count > 0)
                {
                    MessageBox.Show("该单号已退单，不能重复退单！");
                    return;
                }

                // The window is read again on every attempt, so a changed setting applies without
                // reopening the dialog.
                sSql = "Select mFMPayRtTime FROM Parameter";
                DataTable dtTimep = DataHelperLocal.GetDataTable(sSql);
                // Parameter must hold at least one row. Otherwise Rows[0] throws and the outer
                // catch shows the exception text.
                double TimeSp = CommFunc.ConvertDBNullToInt32(dtTimep.Rows[0]["mFMPayRtTime"]);

                // PPOSTime comes from the joined Pr_PosK header, so every row of the sale has the
                // same time. A sale time later than the local clock gives a negative span, which
                // still passes the check below.
                DateTime d1 = (DateTime)CommFunc.ConvertDBNullToDateTime(dtList_mp.Rows[0]["PPOSTime"]);
                DateTime d2 = DateTime.Now;

                TimeSpan s1 = (TimeSpan)(d2 - d1);
                double timeSpandouble1 = s1.TotalMinutes;

                // Only SetPaySDK_Fubei writes back into sRetStr. For every other route the failure
                // dialog shows this default text, and the provider's detail appears only in
                // lbl_msg1 and txt_Msg.
                string sRetStr = "移动退款失败";
                // TimeSp is the allowed refund window in minutes, read from Parameter. With TimeSp
                // = 30 and a sale at 10:00, a refund at 10:29 is accepted and one at 10:30 is
                // rejected. A window of 0 or less blocks every refund from this dialog.
                if ((timeSpandouble1 < TimeSp) && (TimeSp > 0))
                {
                    // Only the first matching mobile row is refunded, for its full POS_PayJe. Its
                    // POS_Trace is passed as the order code, although some routines address the
                    // provider by other columns of the same row.
                    bool isOk = SetPaySDK(CommFunc.ConvertDBNullToString(dtList_mp.Rows[0]["POS_Trace"]), dtList_mp.Rows[0], ref sRetStr);
                    if (isOk)
                    {
                        // The provider refund has already gone through at this point. If the local
                        // save returns "", the money is refunded but no return sale exists. The
                        // operator only sees the failure message.
                        string sPosBillNo = SetPosDataSave(mKInterID);
                        if (sPosBillNo != "")
                        {
                            // Printing uses the new return bill number. DialogResult OK is set
                            // after printing, which closes the modal dialog once DoOK returns.
                            SysPrint sp = new SysPrint();
                            sp.setPrinDataPos(sPosBillNo, false, false);
                            //打印退单
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        
                        else
                        {
                            MessageBox.Show("退单失败，请查明原因！");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(sRetStr);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("有移动支付的单据，必须在规定时间内退单！");
                    return;
                }
            }
            catch (Exception ex)
            {
                // GetMaxID, conn.Open and BeginTransaction in SetPosDataSave run outside that
                // method's try, so their failures also land here, like those from LoadData, the
                // queries and printing.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
        }

        /// <summary>
        /// This copies the header, detail lines and payments of iKInterID into a new negated sale
        /// in one transaction. It returns the new bill number, or "" on any error.
        /// </summary>
        public string SetPosDataSave(long iKInterID)
        {
            // Stays "" unless the read-back after commit finds the new sale, so the caller treats
            // "" as failure.
            string sPosBillNo = "";

            SysFunction sf = new SysFunction();
            // The new KInterID is taken before the transaction opens. All three inserts must use
            // this same iMaxID so that detail and payment rows attach to the new header.
            int iMaxID = sf.GetMaxID("Pr_PosK", "KInterID");
            // The inserts use their own SQLite connection built from SysVar.sLocalCon, and all
            // three commands share its single transaction.
            SQLiteConnection conn = new SQLiteConnection(SysVar.sLocalCon);
            conn.Open();
            SQLiteTransaction trans = conn.BeginTransaction();

            try
            {
                // Date and time are stored as formatted strings, for example "2024-01-31" and
                // "2024-01-31 14:05:00".
                string pPOSDate = DateTime.Now.ToString("yyyy-MM-dd").Trim();
                string pPOSTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Trim();

                // The header copy appends RT to the bill number with SQLite's || operator, so S001
                // becomes S001RT. It negates the amounts, VIP_Integral and FQty, zeroes
                // PChangeAmount, FHeaQ_InterID and K_UpBz, and keeps PDiscount. It stamps the
                // current user, class, time and timestamp, and records the original KInterID in
                // FSourceInterID.
                string strSql = @"Insert into Pr_PosK(KInterID, PBillNo, PAmount, PRealAmount, PDiscount, PDisAmount, PReduceAmount, PPayAmount, PChangeAmount,
                PPOSDate, PPOSTime, PStID, mczyID, mywyID,mposID, mVIP_ID, mClassID, mClassInfoID, mPayTypeID, POSreck_Year, POSreck_Month, 
                POSreckon_bz, DayReckon_bz, VIP_Integral, FHeaQ_InterID, FSourceInterID, K_UpBz,FQty,FCorpID,FTimeStamp)
                SELECT @MaxID as KInterID, PBillNo||'RT' as PBillNo, -PAmount as PAmount, -PRealAmount as PRealAmount, PDiscount, -PDisAmount as PDisAmount, 
                -PReduceAmount as PReduceAmount, -PPayAmount as PPayAmount, 0 as PChangeAmount,@PPOSDate as PPOSDate,
                @PPOSTime as PPOSTime, PStID, @FUserID as mczyID, mywyID, mposID, mVIP_ID,@FClassID as mClassID, mClassInfoID, mPayTypeID, POSreck_Year, 
                POSreck_Month, POSreckon_bz, DayReckon_bz,-VIP_Integral as VIP_Integral,0 as FHeaQ_InterID, KInterID as FSourceInterID,0 as K_UpBz,
                -FQty as FQty,FCorpID,@FTimeStamp as FTimeStamp FROM Pr_PosK where KInterID = @MInterID";

                SQLiteCommand Cmd = new SQLiteCommand();
                Cmd.Connection = conn;
                Cmd.Transaction = trans;

                Cmd.CommandText = strSql;
                Cmd.Parameters.Add("@MInterID", DbType.Int64).Value = iKInterID;
                Cmd.Parameters.Add("@MaxID", DbType.Int64).Value = iMaxID;
                Cmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                Cmd.Parameters.Add("@PPOSDate", DbType.Date).Value = pPOSDate;
                Cmd.Parameters.Add("@PPOSTime", DbType.DateTime).Value = pPOSTime;
                Cmd.Parameters.Add("@FUserID", DbType.Int64).Value = SysVar.iUserID;
                Cmd.Parameters.Add("@FClassID", DbType.Int64).Value = SysVar.iClassID;
                Cmd.Parameters.Add("@FTimeStamp", DbType.Int64).Value = SysFunction.GetTimeStamp2000();
                // A timeout of 0 lets the command wait without limit.
                Cmd.CommandTimeout = 0;
                // If no header with that KInterID exists, the SELECT yields nothing and no
                // exception is raised. The insert count is not checked, so the outcome is judged
                // only by the read-back after commit.
                int iVal = Cmd.ExecuteNonQuery();

                // Detail lines keep their entry numbers, with quantities and amounts negated.
                // mFPOSType is set to -1 on every copied line.
                strSql = @"Insert into Pr_PosMx(MInterID, mEntryNO, mFItemID, mF_Przdm, mFUnitID, mFQty, mFPrice, mFDiscount, mFDisAmount, mFActualPrice, 
                mFAmount, mFActualAmount, mFReduceAmount, mFCostPrice, mFDiscount2, mFUnitXS, mFUpload, mFDis_Count, Mx_UpBz, mFPOSType, 
                mFDataType, mlb_ID, minpfj, mFEmItemID)
                SELECT @MaxID as MInterID, mEntryNO, mFItemID, mF_Przdm, mFUnitID, -mFQty as mFQty, mFPrice, mFDiscount, -mFDisAmount as mFDisAmount, 
                mFActualPrice, -mFAmount as mFAmount, -mFActualAmount as mFActualAmount, -mFReduceAmount as mFReduceAmount, 
                mFCostPrice, mFDiscount2, mFUnitXS, mFUpload, mFDis_Count, Mx_UpBz,-1 as mFPOSType, mFDataType, mlb_ID, minpfj, mFEmItemID
                FROM Pr_PosMx Where MInterID = @MInterID";

                // Cmd1 reuses the same @MaxID and @MInterID values, so every copied line attaches
                // to the new header inserted just above.
                SQLiteCommand Cmd1 = new SQLiteCommand();
                Cmd1.Connection = conn;
                Cmd1.Transaction = trans;

                Cmd1.CommandText = strSql;
                Cmd1.Parameters.Add("@MInterID", DbType.Int64).Value = iKInterID;
                Cmd1.Parameters.Add("@MaxID", DbType.Int64).Value = iMaxID;
                Cmd1.CommandTimeout = 0;
                iVal = Cmd1.ExecuteNonQuery();

                // Payment amounts are negated, while card data and references are copied
                // unchanged.
                strSql = @"Insert into Pr_PosPay(MInterID, POS_PayID, POS_PayJe, POS_CardNo, POS_Space, FPayAmount, FPayIndex, POS_Refno, 
                POS_Trace, POS_POSID, POS_CardType) SELECT @MaxID as MInterID, POS_PayID, -POS_PayJe as POS_PayJe, POS_CardNo, POS_Space, 
                FPayAmount, FPayIndex, POS_Refno, POS_Trace,@POS_POSID as POS_POSID, POS_CardType FROM Pr_PosPay Where MInterID = @MInterID";

                // Every payment row of the sale is copied, not only the refunded mobile row, so
                // the return mirrors all tenders of the original sale.
                SQLiteCommand Cmd2 = new SQLiteCommand();
                Cmd2.Connection = conn;
                Cmd2.Transaction = trans;

                Cmd2.CommandText = strSql;
                Cmd2.Parameters.Add("@MInterID", DbType.Int64).Value = iKInterID;
                Cmd2.Parameters.Add("@MaxID", DbType.Int64).Value = iMaxID;
                // Every copied payment row gets the refund order number in POS_POSID. sRetOrderNo
                // must therefore be set by the refund call that ran just before this save.
                Cmd2.Parameters.Add("@POS_POSID", DbType.String).Value = sRetOrderNo;
                Cmd2.CommandTimeout = 0;
                iVal = Cmd2.ExecuteNonQuery();

                // Commit happens before the read-back. Once it succeeds, the return sale exists
                // even if the later lookup finds no detail rows.
                trans.Commit();

                // This is read back on a separate connection after commit. A bill number is
                // returned only if the new sale has detail rows, so a sale without Pr_PosMx rows
                // yields "" and DoOK reports failure.
                strSql = @"SELECT a.MEntryID,b.PBillNo FROM Pr_PosMx AS a INNER JOIN Pr_PosK AS b ON a.MInterID = b.KInterID Where a.MInterID = {0}";
                strSql = string.Format(strSql, iMaxID);
                // MEntryID is selected but only PBillNo is read. Any detail row of the new sale
                // yields the same bill number.
                DataTable dt = DataHelperLocal.GetDataTable(strSql);
                if(dt.Rows.Count > 0)
                {
                    sPosBillNo = CommFunc.ConvertDBNullToString(dt.Rows[0]["PBillNo"]);
                    // The success message appears here, inside the save and before DoOK prints.
                    MessageBox.Show("退单成功！");
                }
                return sPosBillNo;
            }
            catch (Exception Err)
            {
                MessageBox.Show("错误：" + Err.Message);
                // Rollback undoes all three inserts together, so a partial return sale is never
                // committed.
                trans.Rollback();
                return "";
            }
            finally
            {
                // Runs on success and on failure, after the commit or rollback, so the connection
                // is always closed.
                conn.Close();
                conn = null;
            }
        }


        /// <summary>
        /// This is the refund dispatcher. It returns true only when the provider reported success,
        /// or when the pay type makes no provider call at all.
        /// </summary>
        private bool SetPaySDK(string sWosaiCode, DataRow dr, ref string sRetStr)
        {
            // isSendPay blocks a second refund while one is in progress. A blocked call returns
            // false and leaves sRetStr at its default failure text.
            if (isSendPay)
            {
                return false;
            }
            // Set only from res.isSuccess on the generic path. Every exception leaves it false.
            bool isSend = false;
            // Pay types 5, 8, 11 and 12 use their own refund routines. They return before PayType
            // selection and never set Result.
            if (SysVar.mbPay_type == 5)
            {
                //新绿豆
                bool isok = SetPaySDK_XJL(sWosaiCode, dr);
                // The specialized routines set and clear isSendPay themselves. The guard above
                // still applies to them, because it runs before this dispatch.
                return isok;
            }
            else if (SysVar.mbPay_type == 8)
            {
                bool isok = SetPaySDK_Miya(sWosaiCode, dr);
                return isok;
            }
            else if (SysVar.mbPay_type == 11)
            {
                bool isok = SetPaySDK_SXF(sWosaiCode, dr);
                return isok;
            }
            else if (SysVar.mbPay_type == 12)
            {
                bool isok = SetPaySDK_Fubei(sWosaiCode, dr, ref sRetStr);
                return isok;
            }

            // The default text serves the log line when the row's mpayindex is neither 8 nor 9.
            string sMsg = "微信退款";
            // mpayindex 8 and 9 choose different PayType values. Pay type 4 uses 刷卡支付 for index 9,
            // and any other index keeps the current paytype.
            if (CommFunc.ConvertDBNullToInt32(dr["mpayindex"]) == 8)
            {
                sMsg = "支付宝退款";
                paytype = PayType.支付宝支付;
            }
            else if (CommFunc.ConvertDBNullToInt32(dr["mpayindex"]) == 9)
            {
                if (SysVar.mbPay_type == 4)
                {
                    sMsg = "微信退款";
                    paytype = PayType.刷卡支付;
                }
                else
                {
                    sMsg = "微信退款";
                    paytype = PayType.微信支付;
                }
            }
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();
            // The flag is set only after all early branches, and the finally block below always
            // clears it.
            isSendPay = true;
            // The log line records the provider trace and the amount before any call, so an
            // attempt is logged even if the call throws.
            string sLogMsg = sMsg + ",商户单号[" + CommFunc.ConvertDBNullToString(dr["POS_Trace"]) + "]，退款金额[" + CommFunc.ConvertDBNullToString(dr["POS_PayJe"]) + "]";
            // The log entry is opened first. Its id, iLog, is passed to the later log calls so
            // that the outcome is recorded against the same entry.
            int iLog = SysFunction.WriteWxPayLog(sLogMsg, 0, 0, false);
            try
            {

                TPaySDK.PayParam pp = new TPaySDK.PayParam();
                pp.Mark = "";
                pp.OrderCode = sWosaiCode; //收钱吧订单号
                pp.Operator = "p1";
                pp.type = paytype;
                pp.Shopid = SysVar.mbPay_shopid;
                // Amounts are sent to the provider in cents. For example, 12.34 becomes 1234.
                // Convert.ToInt32 on a decimal rounds halves to even, so 12.345 × 100 = 1234.5
                // becomes 1234.
                pp.Amount = (long)(Convert.ToInt32(CommFunc.ConvertDBNullToDecimal(dr["POS_PayJe"]) * 100));
                pp.PayCode = "";
                // The refund order number is the original reference with "R" appended, for example
                // ABC123 becomes ABC123R. The same number is later saved on the return payment
                // rows.
                sRetOrderNo = CommFunc.ConvertDBNullToString(dr["POS_Refno"]) + "R"; //商户单号
                // Only pay type 4 uses this value, as the third RefundCreate argument. For bill
                // S001 it is S001R.
                string hReFounifCode = CommFunc.ConvertDBNullToString(dr["PBillNo"]) + "R"; //退款的单号
                string hBillCode = CommFunc.ConvertDBNullToString(dr["PBillNo"]); //零售单号

                // res is created before the inner try, so the inner catch and the code after it
                // can still read its fields when RefundCreate throws.
                TPaySDK.PayResult res = new PayResult();
                try
                {
                    switch (SysVar.mbPay_type)
                    {
                        case 1: //10
                        case 2: //10-Fbsss
                        case 3: //10-EX
                            // Types 1 to 3 send only the original trace, the PayType and the
                            // amount in cents. No refund number goes to the provider, yet
                            // sRetOrderNo is still set for the local save.
                            SysVar.pay.RefundCreate(sWosaiCode, paytype, pp.Amount, ref res);
                            break;
                        case 4: //20
                            // Argument order is: new refund number (POS_Refno + R), original
                            // trace, bill number + R, PayType, and amount in cents.
                            SysVar.pay2.RefundCreate(sRetOrderNo, sWosaiCode, hReFounifCode, paytype, pp.Amount, "1001", ref res);
                            break;
                        case 6://web收钱吧
                        case 7:
                            ((TPaySDK.Wosai_APay)SysVar.pay_web).RefundCreate(sRetOrderNo, sWosaiCode, sRetOrderNo, paytype, pp.Amount, "1001", ref res);
                            break;
                        case 9: //财博
                            // This provider gets three identifiers and no amount: the local bill
                            // number, its own order number from POS_Trace, and sRetOrderNo as the
                            // local refund number.
                            TPaySDK.Caibo_RefundParam rp = new TPaySDK.Caibo_RefundParam();
                            rp.local_order_no = CommFunc.ConvertDBNullToString(dr["PBillNo"]); ; //order_no
                            rp.cb_order_no = CommFunc.ConvertDBNullToString(dr["POS_Trace"]);
                            rp.local_refund_no = sRetOrderNo;
                            SysVar.caibo_webpay.RefundCreate(rp, ref res);
                            break;
                        case 10: //新绿豆2.0
                            // Type 10 sends only the original trace, with no amount and an empty
                            // second argument.
                            SysVar.XPay20.RefundCreate(sWosaiCode, "", ref res);
                            break;
                        // Pay types with no case here, including 5, 8, 11 and 12 if they ever
                        // reached this point, make no provider call. The method reports success so
                        // that only the local return sale is written.
                        default:
                            // By this point sRetOrderNo is already POS_Refno + R, so the local
                            // return still gets that value in POS_POSID. The return happens inside
                            // the try, so the finally block still clears isSendPay. Result is not
                            // assigned on this path.
                            SysFunction.WriteWxPayLog("非第三方支付退款,订单：" + CommFunc.ConvertDBNullToString(dr["PBillNo"]), 1, iLog, true);
                            return true;
                    }
                    // The provider's result text is logged against the entry opened above, with
                    // the provider's success flag.
                    SysFunction.WriteWxPayLog(res.Result_Text, 1, iLog, res.isSuccess);

                }
                catch
                {
                    // The exception itself is dropped. The message comes from res.Error_Text,
                    // which is whatever RefundCreate left in res before it threw.
                    res.isSuccess = false;
                    lbl_msg1.Text = "错误：" + res.Error_Text;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(res.Result_Text, 1, iLog, res.isSuccess);
                }
                // Only this generic path sets Result, whether the refund succeeded or failed.
                this.Result = res;
                // Success is judged only by res.isSuccess. Values the provider may return in res
                // are not checked here.
                if (res.isSuccess)
                {
                    string sRetMsg = "退款成功，商户单号：" + sRetOrderNo + ";零售单号：" + CommFunc.ConvertDBNullToString(dr["PBillNo"]);
                    SysFunction.WriteWxPayLog(sRetMsg, 1, iLog, res.isSuccess);
                    // Setting DialogResult here already marks the modal dialog to close when DoOK
                    // returns, even if SetPosDataSave later fails.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // Embedded NUL characters are removed from provider text before display and
                    // logging.
                    lbl_msg1.Text = "返回失败：" + res.Error_Text.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLog, res.isSuccess);
                }
                // Reached after both success and a caught provider exception. In the second case
                // isSuccess was forced to false just above.
                isSend = res.isSuccess;
            }
            catch (Exception err)
            {
                // Catches failures outside the provider call, such as an amount overflow or a
                // missing column in dr. The log entry is then closed as failed.
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLog, false);
                isSend = false;
            }
            finally
            {
                isSendPay = false;
            }
            return isSend;
        }
        //新绿豆
        private bool SetPaySDK_XJL(string hBillCode, DataRow dr)
        {
            // hBillCode is the row's POS_Trace as passed by DoOK. The refund is created against
            // it, and approval then refers to it as the old order number.
            bool isSend = false;
            string sMsg = "移动支付微信";
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            // res starts as null. If RefundCreate leaves it null, reading res.Success throws
            // NullReferenceException, and the catch below reports the refund as failed.
            TPaySDK.Result res = null;

            isSendPay = true;
            string sLogMsg = sMsg + ",商户单号[" + CommFunc.ConvertDBNullToString(dr["POS_Trace"]) + "]，退款金额[" + CommFunc.ConvertDBNullToString(dr["POS_PayJe"]) + "]";
            int iLog = SysFunction.WriteWxPayLog(sLogMsg, 0, 0, false);
            try
            {
                SysVar.XPay.RefundCreate(hBillCode, "退款申请", ref res);
                if (res.Success)
                {
                    // This provider needs two steps: create the refund, then approve it using the
                    // new order number it returns. Both must succeed before the refund counts.
                    sRetOrderNo = SysVar.XPay.RefundResults.refundInfo.newOrderNo;
                    TPaySDK.ApprovalReq app = new TPaySDK.ApprovalReq();
                    // Approval sends the same configured code and key that created the client,
                    // along with both order numbers.
                    app.account = SysVar.mFPay_XJL_Code;
                    app.password = SysVar.mFPay_XJL_Key;
                    app.oldOrderNo = hBillCode;
                    app.newOrderNo = sRetOrderNo;
                    TPaySDK.Result res1 = null;
                    SysVar.XPay.RefundApproval(app, ref res1);
                    if (res1.Success)
                    {
                        isSend = true;
                        string sRetMsg = "退款成功，商户单号：" + sRetOrderNo + ";零售单号：" + CommFunc.ConvertDBNullToString(dr["PBillNo"]);
                        SysFunction.WriteWxPayLog(sRetMsg, 1, iLog, true);
                        // DialogResult is set only after both steps succeed.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        // An approval failure reports res1.err_msg, while a creation failure
                        // reports res.err_msg in the outer else.
                        lbl_msg1.Text = "返回失败：" + res1.err_msg.Replace("\0", "");
                        txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                        SysFunction.WriteWxPayLog(res1.err_msg, 1, iLog, res1.Success);
                    }
                }
                else
                {
                    lbl_msg1.Text = "返回失败：" + res.err_msg.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(res.err_msg, 1, iLog, res.Success);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLog, false);
                isSend = false;
            }
            finally
            {
                isSendPay = false;
            }
            return isSend;
        }

        private bool SetPaySDK_Fubei(string hBillCode, DataRow dr, ref string sRetStr)
        {
            // isRes holds the provider's own return value, and isSend mirrors it only on the
            // success branch.
            bool isSend = false;
            bool isRes = false;
            string sMsg = "移动支付微信";
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            TPaySDK.Result res = new TPaySDK.Result();

            // The refund number is built from the bill number by GetMobilePayClientSn. It is set
            // before the call, so it is available to the local save.
            sRetOrderNo = SysFunction.GetMobilePayClientSn(CommFunc.ConvertDBNullToString(dr["PBillNo"]));

            isSendPay = true;
            string sLogMsg = sMsg + ",商户单号[" + CommFunc.ConvertDBNullToString(dr["POS_Trace"]) + "]，退款金额[" + CommFunc.ConvertDBNullToString(dr["POS_PayJe"]) + "]";
            int iLog = SysFunction.WriteWxPayLog(sLogMsg, 0, 0, false);
            try
            {
                try
                {
                    // An exception leaves isRes false, so the failure branch below runs and reads
                    // res.err_msg. res was created at the start, so it is not null.
                    isRes = SysVar.FPay.Refund(hBillCode, sRetOrderNo, CommFunc.ConvertDBNullToDecimal(dr["POS_PayJe"]), ref res);
                }
                catch (Exception ex)
                {
                    lbl_msg1.Text = "错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    // isRes is still false here, so the failure branch below runs next and
                    // replaces sRetStr with the label text built from res.err_msg. The exception
                    // text remains only in txt_Msg.
                    sRetStr = txt_Msg.Text;
                }
                if (isRes)
                {
                    isSend = true;
                    string sRetMsg = "退款成功，商户单号：" + sRetOrderNo + ";充值单号：" + CommFunc.ConvertDBNullToString(dr["PBillNo"]);
                    SysFunction.WriteWxPayLog(sRetMsg, 1, iLog, true);
                    // A success here sets DialogResult before DoOK saves, just as on the other
                    // routes.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    lbl_msg1.Text = "返回失败：" + res.err_msg.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    // DoOK shows this text in its failure message box, so the operator sees the
                    // provider's reason here, unlike other pay types.
                    sRetStr = lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(res.err_msg, 1, iLog, res.Success);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLog, false);
                isSend = false;
            }
            finally
            {
                isSendPay = false;
            }
            return isSend;
        }

        private bool SetPaySDK_Miya(string hBillCode, DataRow dr)
        {
            bool isSend = false;
            string sMsg = "移动支付微信";
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();
            // The refund number comes from the bill number before the request is built, so the
            // request's ReFundNo and the local save share one value.
            sRetOrderNo = SysFunction.GetMobilePayClientSn(CommFunc.ConvertDBNullToString(dr["PBillNo"]));

            isSendPay = true;
            string sLogMsg = sMsg + ",商户单号[" + CommFunc.ConvertDBNullToString(dr["POS_Trace"]) + "]，退款金额[" + CommFunc.ConvertDBNullToString(dr["POS_PayJe"]) + "]";
            int iLog = SysFunction.WriteWxPayLog(sLogMsg, 0, 0, false);
            try
            {
                bool isRes = false;
                MPayReq req = new MPayReq();
                MResult res = new MResult();
                // The refund is sent through PayCreate with this transaction code and the original
                // trace as orderNo.
                req.sTransCode = "14";
                req.StockCode = SysVar.mbPay_activate_code;
                req.opratorCode = SysVar.sUCode;
                req.PosCode = SysVar.sPosNumber;
                req.orderNo = CommFunc.ConvertDBNullToString(dr["POS_Trace"]);
                // Sent as a string of cents. For example, 12.34 becomes "1234".
                req.realAmt = Convert.ToInt32(CommFunc.ConvertDBNullToDecimal(dr["POS_PayJe"]) * 100).ToString();
                req.ReFundNo = sRetOrderNo;
                req.payerAccount = "";
                try
                {
                    // isRes only feeds the success log. Success itself is read from res.Success.
                    isRes = SysVar.MPay.PayCreate(req, ref res);
                }
                catch (Exception ex)
                {
                    lbl_msg1.Text = "错误：" + ex.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }

                // res is created before the call, so it is still readable if PayCreate threw. In
                // that case Success stays at its initial value.
                if (res.Success)
                {
                    isSend = true;
                    string hBillNo = res.BillNo;
                    string sRetMsg = "退款成功，商户单号：" + sRetOrderNo + ";零售单号：" + CommFunc.ConvertDBNullToString(dr["PBillNo"]);
                    SysFunction.WriteWxPayLog(sRetMsg, 1, iLog, isRes);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // Runs of whitespace, including newlines, are collapsed to single spaces so
                    // the message fits on one line in the label.
                    Regex r = new Regex("[\\s]+");
                    // Regex.Replace throws ArgumentNullException if BackStr is null. The outer
                    // catch then logs the error and returns false.
                    string strTrimmed = r.Replace(res.BackStr, " ");

                    lbl_msg1.Text = "返回失败：" + strTrimmed.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLog, res.Success);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLog, false);
                // This return still runs the finally block, so isSendPay is cleared on this path
                // too.
                return false;
            }
            finally
            {
                isSendPay = false;
            }
            return isSend;
        }

        /// <summary>
        /// The refund result message comes back through sRetMsg, and that text is what gets
        /// displayed on failure.
        /// </summary>
        private bool SetPaySDK_SXF(string hBillCode, DataRow dr)
        {
            bool isSend = false;
            string sMsg = "移动支付微信";
            lbl_msg1.Text = "提示：正在处理,请稍候........";
            SysClass.SetPayResultNull();
            sRetOrderNo = SysFunction.GetMobilePayClientSn(CommFunc.ConvertDBNullToString(dr["PBillNo"]));

            isSendPay = true;
            // This provider is addressed by POS_Refno rather than POS_Trace.
            string sBillNo = CommFunc.ConvertDBNullToString(dr["POS_Refno"]);
            string sLogMsg = sMsg + ",商户单号[" + CommFunc.ConvertDBNullToString(dr["POS_Refno"]) + "]，退款金额[" + CommFunc.ConvertDBNullToString(dr["POS_PayJe"]) + "]";
            int iLog = SysFunction.WriteWxPayLog(sLogMsg, 0, 0, false);
            try
            {
                bool isRes = false;
                string sRetMsg = "";
                try
                {
                    // A new SxfPay is created for every refund, with no client kept in SysVar for
                    // this pay type.
                    SxfPay sp = new SxfPay();
                    // The amount is rounded to 2 decimals in currency units, not cents. For
                    // example, 12.345 becomes 12.34 under the default midpoint-to-even rounding.
                    decimal dPayAmount = Math.Round(CommFunc.ConvertDBNullToDecimal(dr["POS_PayJe"]), 2);
                    // The new refund number goes first and the original POS_Refno second. Any
                    // reply or error text from the provider comes back in sRetMsg.
                    isRes = sp.SetRefund(sRetOrderNo, sBillNo, dPayAmount, ref sRetMsg);
                }
                catch (Exception er)
                {
                    lbl_msg1.Text = "错误：" + er.Message;
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                }
                // After an exception, sRetMsg is still empty, so the failure label shows only its
                // prefix. The exception text appears earlier in txt_Msg.
                if (isRes)
                {
                    isSend = true;
                    string hBillNo = sRetOrderNo;
                    string sRetMsg1 = "退款成功，商户单号：" + sRetOrderNo + ";零售单号：" + CommFunc.ConvertDBNullToString(dr["PBillNo"]);
                    SysFunction.WriteWxPayLog(sRetMsg1, 1, iLog, isRes);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    Regex r = new Regex("[\\s]+");
                    string strTrimmed = r.Replace(sRetMsg, " ");

                    lbl_msg1.Text = "返回失败：" + strTrimmed.Replace("\0", "");
                    txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                    SysFunction.WriteWxPayLog(lbl_msg1.Text.Replace("\0", ""), 1, iLog, isRes);
                }
            }
            catch (Exception err)
            {
                lbl_msg1.Text = "错误：" + err.Message.Replace("\0", "");
                txt_Msg.Text = txt_Msg.Text + ";" + lbl_msg1.Text;
                SysFunction.WriteWxPayLog(lbl_msg1.Text, 1, iLog, false);
                return false;
            }
            finally
            {
                isSendPay = false;
            }
            return isSend;
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while txtSendKey has focus.
        /// </summary>
        private void frmMobilePay_Return_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 27://ESC
                    // Closing with no DialogResult set makes a modal dialog return Cancel.
                    this.Close();
                    break;
                case 13://Enter
                    // The first Enter only loads the list when nothing is loaded yet. Later
                    // presses run the refund.
                    if (dtList_mp == null)
                    {
                        LoadData(txtSendKey.Text);
                    }
                    else
                    {
                        // Enter goes straight into the refund, using whatever number is in the
                        // text box at that moment.
                        DoOK();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposing components also releases the two binding sources that were created on it,
        /// before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two read-only grids on the left, with the mobile rows on top and the other
        /// payment rows below. On the right it places the number box, the on-screen keyboard and
        /// the message label and box, all inside pnl_From. AutoGenerateColumns is off, so only the
        /// four declared columns appear in each grid, showing amounts as N2 and times in the
        /// general format. KeyPreview is switched on here, and the Load and KeyDown handlers are
        /// wired here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMobilePay_Return));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtSendKey = new System.Windows.Forms.TextBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.PBillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POS_CardType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POS_PayJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PPOSTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binList = new System.Windows.Forms.BindingSource(this.components);
            this.ksKeyBoard1 = new ControlLib.KsKeyBoard();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gridList_mn = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binList_mn = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_msg1 = new System.Windows.Forms.Label();
            this.txt_Msg = new System.Windows.Forms.TextBox();
            this.pnl_From = new NewPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridList_mn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binList_mn)).BeginInit();
            this.pnl_From.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSendKey
            // 
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(530, 41);
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(398, 35);
            this.txtSendKey.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(527, 13);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(135, 24);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "商户单号：";
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridList.ColumnHeadersHeight = 30;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PBillNo,
            this.POS_CardType,
            this.POS_PayJe,
            this.PPOSTime});
            this.gridList.DataSource = this.binList;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridList.Location = new System.Drawing.Point(13, 40);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.ReadOnly = true;
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(511, 169);
            this.gridList.TabIndex = 19;
            // 
            // PBillNo
            // 
            this.PBillNo.DataPropertyName = "PBillNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.PBillNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.PBillNo.HeaderText = "单据编号";
            this.PBillNo.Name = "PBillNo";
            this.PBillNo.ReadOnly = true;
            this.PBillNo.Width = 150;
            // 
            // POS_CardType
            // 
            this.POS_CardType.DataPropertyName = "POS_CardType";
            this.POS_CardType.HeaderText = "支付方式";
            this.POS_CardType.Name = "POS_CardType";
            this.POS_CardType.ReadOnly = true;
            this.POS_CardType.Width = 110;
            // 
            // POS_PayJe
            // 
            this.POS_PayJe.DataPropertyName = "POS_PayJe";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.POS_PayJe.DefaultCellStyle = dataGridViewCellStyle5;
            this.POS_PayJe.HeaderText = "金额";
            this.POS_PayJe.Name = "POS_PayJe";
            this.POS_PayJe.ReadOnly = true;
            this.POS_PayJe.Width = 90;
            // 
            // PPOSTime
            // 
            this.PPOSTime.DataPropertyName = "PPOSTime";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Format = "G";
            dataGridViewCellStyle6.NullValue = null;
            this.PPOSTime.DefaultCellStyle = dataGridViewCellStyle6;
            this.PPOSTime.HeaderText = "时间";
            this.PPOSTime.Name = "PPOSTime";
            this.PPOSTime.ReadOnly = true;
            this.PPOSTime.Width = 170;
            // 
            // ksKeyBoard1
            // 
            this.ksKeyBoard1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(249)))), ((int)(((byte)(233)))));
            this.ksKeyBoard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ksKeyBoard1.BackgroundImage")));
            this.ksKeyBoard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ksKeyBoard1.InputControl = null;
            this.ksKeyBoard1.Location = new System.Drawing.Point(525, 84);
            this.ksKeyBoard1.Name = "ksKeyBoard1";
            this.ksKeyBoard1.Size = new System.Drawing.Size(413, 309);
            this.ksKeyBoard1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 18);
            this.label1.TabIndex = 20;
            this.label1.Text = "移动支付退款：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(16, 226);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 18);
            this.label2.TabIndex = 22;
            this.label2.Text = "其它方式退款：";
            // 
            // gridList_mn
            // 
            this.gridList_mn.AllowUserToAddRows = false;
            this.gridList_mn.AllowUserToResizeRows = false;
            this.gridList_mn.AutoGenerateColumns = false;
            this.gridList_mn.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridList_mn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridList_mn.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList_mn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridList_mn.ColumnHeadersHeight = 30;
            this.gridList_mn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.gridList_mn.DataSource = this.binList_mn;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList_mn.DefaultCellStyle = dataGridViewCellStyle8;
            this.gridList_mn.Location = new System.Drawing.Point(13, 250);
            this.gridList_mn.MultiSelect = false;
            this.gridList_mn.Name = "gridList_mn";
            this.gridList_mn.ReadOnly = true;
            this.gridList_mn.RowHeadersVisible = false;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList_mn.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.gridList_mn.RowTemplate.Height = 23;
            this.gridList_mn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList_mn.Size = new System.Drawing.Size(511, 231);
            this.gridList_mn.TabIndex = 21;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "PBillNo";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn1.HeaderText = "单据编号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "mpayname";
            this.dataGridViewTextBoxColumn2.HeaderText = "支付方式";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 110;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "POS_PayJe";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn3.HeaderText = "金额";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 90;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "PPOSTime";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.Format = "G";
            dataGridViewCellStyle12.NullValue = null;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn4.HeaderText = "时间";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 170;
            // 
            // lbl_msg1
            // 
            this.lbl_msg1.AutoSize = true;
            this.lbl_msg1.BackColor = System.Drawing.Color.White;
            this.lbl_msg1.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_msg1.ForeColor = System.Drawing.Color.Red;
            this.lbl_msg1.Location = new System.Drawing.Point(527, 392);
            this.lbl_msg1.Name = "lbl_msg1";
            this.lbl_msg1.Size = new System.Drawing.Size(93, 20);
            this.lbl_msg1.TabIndex = 30;
            this.lbl_msg1.Text = "请扫描！";
            this.lbl_msg1.Visible = false;
            // 
            // txt_Msg
            // 
            this.txt_Msg.BackColor = System.Drawing.Color.White;
            this.txt_Msg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Msg.Enabled = false;
            this.txt_Msg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Msg.Location = new System.Drawing.Point(527, 422);
            this.txt_Msg.MaxLength = 30;
            this.txt_Msg.Multiline = true;
            this.txt_Msg.Name = "txt_Msg";
            this.txt_Msg.ReadOnly = true;
            this.txt_Msg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Msg.Size = new System.Drawing.Size(408, 56);
            this.txt_Msg.TabIndex = 38;
            // 
            // pnl_From
            // 
            this.pnl_From.Controls.Add(this.label1);
            this.pnl_From.Controls.Add(this.txt_Msg);
            this.pnl_From.Controls.Add(this.ksKeyBoard1);
            this.pnl_From.Controls.Add(this.lbl_msg1);
            this.pnl_From.Controls.Add(this.txtSendKey);
            this.pnl_From.Controls.Add(this.label2);
            this.pnl_From.Controls.Add(this.lblCaption);
            this.pnl_From.Controls.Add(this.gridList_mn);
            this.pnl_From.Controls.Add(this.gridList);
            this.pnl_From.Location = new System.Drawing.Point(3, 1);
            this.pnl_From.Name = "pnl_From";
            this.pnl_From.Size = new System.Drawing.Size(944, 495);
            this.pnl_From.TabIndex = 39;
            this.pnl_From.Text = "NewPanel";
            // 
            // frmMobilePay_Return
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(250)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(950, 499);
            this.Controls.Add(this.pnl_From);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMobilePay_Return";
            this.ShowInTaskbar = false;
            this.Text = "退货及移动支付原单退款";
            this.Load += new System.EventHandler(this.frmPrintBill_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMobilePay_Return_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridList_mn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binList_mn)).EndInit();
            this.pnl_From.ResumeLayout(false);
            this.pnl_From.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
