/*
 * Takes payment for one POS sale. The cashier picks a method with lbl_cash_Click and enters
 * amounts through AddBalance, which adds rows to a grid bound to an in-memory Pr_PosPay table.
 * Once the rows cover the real amount, A_SaveData charges each external method: points,
 * stored-value card, WeChat, Alipay, QuickPass, member credit and coupons. It then writes the
 * header, lines and payments to the local SQLite database and awards points, timed cards and
 * coupons. The grid table is the shared state: FPayFlag marks rows already charged, so a retried
 * save skips them. dtMaster (one header row) and dtSlaver (at least one item) must be set before
 * the form loads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using System.Data.Common;
using BaseLib;
using System.Linq;
using System.Threading.Tasks;

using NPOI.HSSF.Util;
using POS.Data;
using System.Speech;
using System.Speech.Synthesis;
using POS.MobilePay;
using KSSecurity;
using Loading;
using POS.Models;
using NPOI.SS.Formula.Functions;
using ControlLib;

namespace POS
{
    public partial class frmSetBalance : BaseLib.BaseForm
    {
        /// <summary>
        /// Entry box for the amount being typed. Its text decides what Enter and OK do: text adds a
        /// payment row through AddBalance, and an empty box tries to save. It is prefilled with the
        /// real amount, or with the remainder after each row.
        /// </summary>
        private TextBox txtSendKey;
        private Label lblAmount;
        /// <summary>
        /// Grid of payment rows. Its DataSource is the table built in BindBalance, and every method
        /// casts it back to DataTable. Removing a grid row therefore removes the bound table row
        /// too.
        /// </summary>
        private DataGridView gridBalace;
        private ContextMenuStrip cmsPay;
        private ToolStripMenuItem tsm_ClearPay;
        private Label lbl_Number100;
        private Label lbl_Number50;
        /// <summary>
        /// Bill header. Only Rows[0] is read or written. Its KInterID, PAmount and mVIP_ID are read
        /// before the save, and A_SaveData fills most other columns.
        /// </summary>
        public DataTable dtMaster = null;
        /// <summary>
        /// Item lines of the bill. Totals come from its mFAmount, mFActualAmount and mFQty columns.
        /// A_SaveData saves a rounded copy, so this table keeps its unsaved values.
        /// </summary>
        public DataTable dtSlaver = null;

        public string FirstProduct;  // 首选的商品，当支付宝付款时作为消费的商品
        /// <summary>
        /// Coupon number and coupon send ID chosen in frmGetCoupon. AddBalance clears both before
        /// each entry and writes them into the new row's POS_CardNo and FCouSendID, so only coupon
        /// rows carry them.
        /// </summary>
        public string sCouponNumber;
        public long sCouSendID;
        /// <summary>
        /// Key under which user-log rows were stored before the sale existed. SetUserLogID moves
        /// them to the new KInterID after a successful save.
        /// </summary>
        public int iUserLogID = -1;
        /// <summary>
        /// A_SetPayFlag sets this to false once any method has been charged, and FormClosing then
        /// asks before closing. A_SaveData sets it back to true just before closing with OK.
        /// </summary>
        public bool bClosable = true;
        /// <summary>
        /// Re-entry guard for the save path of DoOK. It is set and cleared only there.
        /// </summary>
        public bool bIsSendPay = false;
        private Label lbl_Number6;
        private Label lbl_Number5;
        private Label lbl_Number4;
        private Label lbl_Number3;
        private Label lbl_Number2;
        private Label lbl_Number1;
        private Label lbl_Number0;
        /// <summary>
        /// Empty table with the VIP_CouponPay columns. BindBalance loads it, and it is handed to
        /// frmGetCoupon for each coupon entry.
        /// </summary>
        public DataTable VIP_CouponPay_temp = null;
        /// <summary>
        /// Text holds the member card number and Tag holds the member ID. A_SaveData sets Tag to
        /// "0" when the text is empty, before parsing it.
        /// </summary>
        public TextBox txtCardNo;
        /// <summary>
        /// Bill discount. getBillAmount sets it to the list total minus the pre-rounding real
        /// amount, and it is saved as PDisAmount.
        /// </summary>
        public TextBox txtDisAmount;
        /// <summary>
        /// Copied from chb_PrintFlag at the moment the sale is saved successfully.
        /// </summary>
        public bool bPrintFlag = true;
        /// <summary>
        /// Rounding left over after the real amount and the discount. It is only displayed;
        /// A_SaveData recomputes the saved value from the header fields.
        /// </summary>
        private TextBox txtReduceAmount;
        private NewPanel pnl_IntConvert;
        private Label lbl_IntConvert;
        public Button btn_IntConvert;
        private CheckBox chb_PointFlag;
        private CheckBox chb_PrintFlag;
        /// <summary>
        /// Amount passed to the constructor. getBillAmount subtracts it from the actual total, and
        /// a non-zero value makes SetBackAmount restore per-line prices after the save.
        /// </summary>
        public decimal mBackAmount = 0;
        private Panel pnl_Main;
        /// <summary>
        /// Points needed for the conversion offer shown in pnl_IntConvert. GetVip_PayConvert sets
        /// it to whole units times SalesJe.
        /// </summary>
        public decimal mIntConvert = 0;
        private Label lbl_Number7;
        private Label lbl_Number8;
        private Label lbl_Number9;
        /// <summary>
        /// Bill number that AddBalance uses with GetBillMemberID to find the member and MInterID
        /// when dtMaster is null.
        /// </summary>
        public String BillNo = "";
        /// <summary>
        /// Bill number of this sale. A_SaveData clears it at the start of each attempt and
        /// allocates it from GetBillNo on first need. A_SetPosBillNo may replace it after the save.
        /// </summary>
        public string sPosBillNo = "";
        /// <summary>
        /// Preset scan code for mobile payment. When it is non-empty and a wallet index is set,
        /// FormShowed pays at once. It is passed to frmMobilePay, and it stops lbl_cash_Click from
        /// adding a wallet row immediately.
        /// </summary>
        public string sMobilePayCode = "";
        private Label lbl_NumberPoint;
        private Label lbl_online;
        private Label lbl_TicketPay;
        private Label lbl_Yes;
        /// <summary>
        /// Change to give, recomputed by GetChangeAmt. Its text is saved as PChangeAmount and then
        /// replaced by the value rebuilt from the cash rows.
        /// </summary>
        private Label lblChangeAmt;
        /// <summary>
        /// Real amount due, set once by getBillAmount. Most checks parse this label's text, so it
        /// must stay numeric.
        /// </summary>
        private Label lblRealAmt;
        /// <summary>
        /// Currently chosen method. Text is its display name and Tag is its pay ID (the PayTypeInfo
        /// mpayid). AddBalance reads Tag to look up the pay type.
        /// </summary>
        private Label lbType;
        private Label lbl_Coupon;
        private Label lbl_backspace;
        private Label lbl_menu;
        private Label lbl_Close;
        private Label lbl_wechatpay;
        private Label lbl_alpay;
        private Label lbl_bank;
        private Label lbl_card;
        private Label lbl_cash;
        public Button btnShe;
        private Label lbl_Number20;
        private Label lbl_OnCredit;
        private Label lbl_QuickPass;
        private Label lbl_Customize;
        private DataGridViewButtonColumn FBtn_Del;
        private DataGridViewTextBoxColumn mpayname;
        private DataGridViewTextBoxColumn FNumber;
        private DataGridViewTextBoxColumn POS_PayJe;
        private DataGridViewTextBoxColumn FPayFlag;
        /// <summary>
        /// Points consumed by the last conversion. AddBalance resets it to 0 before each entry and
        /// writes it into FIntegralConvert of the new row, so only a conversion entry carries a
        /// non-zero value.
        /// </summary>
        private decimal dIntegralConvertAmt = 0;
        private DataTable VIP_CouponData = null;
        /// <summary>
        /// Overlay shown over pnl_Main during remote calls. Each show is paired with
        /// HideOpaqueLayer in a finally block.
        /// </summary>
        private OpaqueCommand cmd = new OpaqueCommand();
        /// <summary>
        /// Height base for the menu toggle. It starts at 576, and lbl_menu_Click moves it by 45
        /// each time.
        /// </summary>
        int mFrmHeight = 576;

        /// <summary>
        /// Only the amount is taken here. dtMaster and dtSlaver are public fields filled after
        /// construction, so the totals are computed later in FormShowed. BindType runs before
        /// BindBalance and sets the default method in lbType.
        /// </summary>
        public frmSetBalance(decimal dBackAmount)
        {
            InitializeComponent();
            // The grid shows only its declared columns. The bound table keeps extra columns, such
            // as FPayIndex, FCouSendID and FIntegralConvert, that the code reads and writes.
            gridBalace.AutoGenerateColumns = false;
            mBackAmount = dBackAmount;
            BindType();
            BindBalance();
            // A wrong clock only produces a warning; the form still opens.
            if (!Balance.MachTimeTest())
            {
                MessageBox.Show("请注意电脑时间不正确!");
            }
        }

    

        /// <summary>
        /// 得到账目的合计
        /// </summary>
        private void getBillAmount()
        {
            DataRow row = dtMaster.Rows[0];
            object totalPayAmt = dtSlaver.Compute("sum(mFAmount)", "");//要付的款项
            lblAmount.Text = CommFunc.ConvertDBNullToDecimal(totalPayAmt).ToString("#0.00#");
            object dActualFk = dtSlaver.Compute("sum(mFActualAmount)", "");//实际付款
            // The discount is the list total minus the actual total, after adding back
            // mBackAmount. For example, with a list total of 100, an actual total of 95 and
            // mBackAmount 5, the real amount is worked out from 90 and the discount is 10.
            decimal dZKAmount = CommFunc.ConvertDBNullToDecimal(dActualFk) - mBackAmount;
            txtDisAmount.Text = (CommFunc.ConvertDBNullToDecimal(totalPayAmt) - dZKAmount).ToString();//

            SysFunction mFunction = new SysFunction();
            // The entry box is prefilled with the real amount, so a single Enter pays the whole
            // bill with the default method.
            lblRealAmt.Text = mFunction.GetRealAmount(dZKAmount).ToString("#0.00##");
            txtSendKey.Text = lblRealAmt.Text;
            // The reduction is what is left of the list total after the real amount and the
            // discount. It covers rounding by GetRealAmount. For example, 100 - 89.9 - 10 = 0.1.
            txtReduceAmount.Text = (CommFunc.ConvertDBNullToDecimal(totalPayAmt) - CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) - CommFunc.ConvertDBNullToDecimal(txtDisAmount.Text)).ToString();

            // A negative real amount, such as a refund, hides whole-bill credit.
            if (CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) < 0)
            { btnShe.Visible = false; }
        }

        //移动支付自动执行
        private void A_SetAutoPay()
        {
            // Selects the wallet that matches the global pay index, then calls DoOK. Because
            // sMobilePayCode is non-empty, lbl_cash_Click does not add the row itself. DoOK finds
            // the entry box still holding the real amount and calls AddBalance, which adds a row
            // covering the bill and saves. Any other index returns without saving.
            if (SysVar.mPOS_PayIndex == 8)
            {
                lbl_cash_Click(lbl_alpay, null);
            }
            else if (SysVar.mPOS_PayIndex == 9)
            {
                lbl_cash_Click(lbl_wechatpay, null);
            }
            else if (SysVar.mPOS_PayIndex == 18)
            {
                lbl_cash_Click(lbl_QuickPass, null);
            }
            else
                return;

            DoOK();
        }

        /// <summary>
        /// 自定义事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FormShowed(object sender, System.EventArgs e)
        {
            // getBillAmount must run before the rest, since both branches read lblRealAmt.
            base.FormShowed(sender, e);
            getBillAmount();
            // A preset scan code with Alipay, WeChat or QuickPass pays and saves at once, without
            // member lookups.
            if (sMobilePayCode != "" && (SysVar.mPOS_PayIndex == 8 || SysVar.mPOS_PayIndex == 9 || SysVar.mPOS_PayIndex == 18))
            {
                A_SetAutoPay();
            }
            else
            {
                        
                // Coupons are offered only for a member with a positive bill amount. Card balance
                // and point conversion are offered for any member.
                if (CommFunc.ConvertDBNullToInt32(dtMaster.Rows[0]["mVIP_ID"]) > 0)
                {
                    if (CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PAmount"]) > 0)
                        GetCoupon();

                    // The member ID is passed as text. GetVip_PayType may preselect the card and
                    // prefill its amount, and GetVip_PayConvert may show the points panel.
                    string sMemberID = CommFunc.ConvertDBNullToInt32(dtMaster.Rows[0]["mVIP_ID"]).ToString();
                    // 关联会员余额
                    GetVip_PayType(sMemberID);
                    // 关联会员积分抵现
                    GetVip_PayConvert(sMemberID);
                }
                // Selecting the prefilled amount lets the first keystroke replace it.
                txtSendKey.Focus();
                txtSendKey.SelectAll();
            }
        }

        #region 收款方式领域

        private void BindBalance()
        {
            // Loads Pr_PosPay rows with MInterID 0 together with the pay name, plus the computed
            // columns FPayFlag, FBtn_Del and FCouponType. The result defines the schema every new
            // pay row is built from. A_SaveData later saves a copy of it as table 3.
            string sql = @"select a.*,b.mpayname,a.POS_PayID as FPayFlag,'删除' as FBtn_Del,
                a.FCouSendID,a.POS_PayID as FCouponType from Pr_PosPay a left join PayTypeInfo b on 
                a.POS_PayID = b.mpayid where a.MInterID = 0";

            DataTable dt = DataHelperLocal.GetDataTable(sql);

            gridBalace.DataSource = dt;

            // The false condition returns no rows, only the VIP_CouponPay columns.
            sql = "select * from VIP_CouponPay where 1=0";
            VIP_CouponPay_temp = DataHelperLocal.GetDataTable(sql);
        }

        private void BindType()
        {
            int index = 0;
            // Each pay type's index chooses its button, and the button's Tag holds the mpayid. The
            // first row, ordered by index, becomes the default method.
            string sql = "select mpayid,mpayindex,mpayname from PayTypeInfo where FDeleted = 1 Order by mpayindex";
            DataTable mDT = DataHelperLocal.GetDataTable(sql);
            for (int i = 0; i < mDT.Rows.Count; i++)
            {
                DataRow mRow = mDT.Rows[i];
                index = CommFunc.ConvertDBNullToInt32(mRow["mpayindex"]);
                // Indexes 4, 5 and 7, and any index not listed, get no button here. The Tag stored
                // on each button is the mpayid, which lbl_cash_Click later copies into lbType.Tag
                // and SysVar.mPOS_PayIndex.
                switch (index)
                {
                    case 0:
                        lbl_cash.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_cash.Visible = true;
                        break;
                    case 1:
                        lbl_card.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_card.Visible = true;
                        break;
                    case 2:
                        lbl_bank.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_bank.Visible = true;
                        break;
                    case 3:
                        lbl_Coupon.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_Coupon.Visible = true;
                        break;
                    case 6:
                        lbl_online.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_online.Visible = true;
                        break;
                    case 8:
                        lbl_alpay.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_alpay.Visible = true;
                        break;
                    case 9:
                        lbl_wechatpay.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_wechatpay.Visible = true;
                        break;
                    case 18:
                        lbl_QuickPass.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_QuickPass.Visible = true;
                        break;
                    case 19:
                        lbl_OnCredit.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_OnCredit.Visible = true;
                        break;
                    case 20:
                        lbl_Customize.Tag = CommFunc.ConvertDBNullToInt64(mRow["mpayid"]);
                        lbl_Customize.Visible = true;
                        // The custom method is the only button whose caption comes from the
                        // configured name.
                        lbl_Customize.Text = CommFunc.ConvertDBNullToString(mRow["mpayname"]);
                        break;
                    case 4: break;
                    case 5: break;
                    case 7:
                        break;
                }
                if (i == 0)
                {
                    lbType.Tag = mRow["mpayid"].ToString();
                    lbType.Text = mRow["mpayname"].ToString();
                }
            }
        }
        //
        private Control FindControl(Control cParent, string sName)
        {
            Control[] cCtrl = this.Controls.Find(sName, true);
            if (cCtrl.Length > 0)
            { return cCtrl[0]; }
            else
            { return null; }
        }

        /// <summary>
        /// 确认结帐
        /// </summary>
        public override void DoOK()
        {
            try
            {
                // bIsSendPay stops a second DoOK, from Enter or a mouse click, while a save is
                // running. The finally block always clears it.
                if (bIsSendPay) return;
                // A cleared shift (iClassID 0) must be reopened through frmClassBegin before
                // payment. If that dialog is not confirmed, DoOK does nothing.
                if (SysVar.iClassID == 0)
                {
                    MessageBox.Show("当前班次已被清除，请重新当班再进行结帐！");
                    frmClassBegin frm = new frmClassBegin();
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;
                }

                // While the entry box has text, OK adds that amount as a payment. With an empty
                // box it checks the total and saves.
                if (txtSendKey.Text.Length != 0)
                {
                    AddBalance();
                }
                else
                {
                    // Set only on the save path.
                    bIsSendPay = true;

                    decimal del = 0;
                    DataTable bTable = (DataTable)gridBalace.DataSource;
                    // With no pay rows the method returns without a message; the finally block
                    // still clears the flag.
                    if (bTable.Rows.Count == 0) return;
                    // Compute returns DBNull when no row matches, so both DBNull and null are
                    // mapped to 0 before conversion.
                    object totalDel = bTable.Compute("sum(POS_PayJe)", "");
                    totalDel = (totalDel == null ? 0 : totalDel);
                    totalDel = (totalDel == System.DBNull.Value ? 0 : totalDel);
                    del = CommFunc.ConvertDBNullToDecimal(totalDel);

                    // The grid total, not the change label, decides whether the bill is covered.
                    if (del < CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text.ToString()))
                    {
                        MessageBox.Show("支付金额不足，无法结算!", "提示");
                        return;
                    }

                    if (gridBalace.RowCount == 0)
                    {
                        MessageBox.Show("请录入结算金额!", "提示");
                        return;
                    }

                    // Reached only when the entry box is empty and the grid total covers
                    // lblRealAmt.
                    A_SaveData();
                }
            }
            finally
            { bIsSendPay = false; }
        }

        private void A_SaveData()
        {
            // Stays 0 while the sale is saved, so VIP_Integral is written as 0. After a successful
            // save, SumVIP_PileRule writes the earned points to Pr_PosK itself.
            decimal FVIP_Integral = 0;
            try
            {
                // The loading image and wait cursor are shown and the form is repainted at once,
                // because the work below runs on the UI thread. The outer finally restores both.
                lbl_Yes.Image = Properties.Resources.Loading;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();

                // Repeated here because A_SaveData is also reached from AddBalance, setPaydata and
                // ExeSave without passing through DoOK.
                if (SysVar.iClassID == 0)
                {
                    MessageBox.Show("当前班次已被清除，请重新当班再进行结帐！");
                    frmClassBegin frm = new frmClassBegin();
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;
                }

                // Methods are charged in a fixed order: points, stored-value card, WeChat, Alipay,
                // QuickPass, member credit, then coupons and the local save. Any failure returns
                // at once. Methods already charged stay flagged in the grid, and the dialog stays
                // open.
                SysFunction mFunction = new SysFunction();
                // Cleared on every attempt, so a retry allocates a new bill number when a method
                // first needs one.
                sPosBillNo = "";
                DataTable gTable = (DataTable)gridBalace.DataSource;

                #region 积分兑换

                // 取得积分抵现数
                int mKInterID = mFunction.GetMaxID("Pr_PosK", "KInterID");
                decimal dZiCash = 0;
                // Only rows not yet charged (FPayFlag = 0) are processed. This way a retried save
                // after a partial failure does not charge a method twice.
                object totalZiCash = gTable.Compute("sum(POS_PayJe)", "FPayIndex = 10 and FPayFlag = 0");
                totalZiCash = (totalZiCash == null ? 0 : totalZiCash);
                totalZiCash = (totalZiCash == System.DBNull.Value ? 0 : totalZiCash);
                dZiCash = CommFunc.ConvertDBNullToDecimal(totalZiCash);
                decimal dZiCashInt = CommFunc.ConvertDBNullToDecimal(gTable.Compute("sum(FIntegralConvert)", "FPayIndex = 10 and FPayFlag = 0"));
                if (dZiCash != 0 || dZiCashInt != 0)
                {
                    if (txtCardNo.Text == "")
                    {
                        MessageBox.Show("没有输入会员卡号,不能用积分兑换付款方式！", "提示：");
                        txtSendKey.Focus();
                        return;
                    }

                    // Points use the member ID from the header row. The stored-value and credit
                    // steps below use the ID held in txtCardNo.Tag.
                    int mVip_ID = CommFunc.ConvertDBNullToInt32(dtMaster.Rows[0]["mVIP_ID"]);
                    // A return of 0 means the point conversion failed, and the save stops before
                    // any other method is charged.
                    int hResult = mFunction.SetMemberInt_Amt(mVip_ID, dZiCash, dZiCashInt, CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), "");
                    if (hResult == 0)
                    {
                        MessageBox.Show("积分兑换失败！", "提示：");
                        txtSendKey.Focus();
                        return;
                    }
                    // Flags every row with FPayIndex 10 as charged.
                    A_SetPayFlag(10, "", 1, 0, 0);

                }

                #endregion

                #region 储值卡的代码

                // ..............取得储值消费金额
                decimal dDZAmount = 0;
                object totalDZ = gTable.Compute("sum(POS_PayJe)", "FPayIndex = 1 and FPayFlag = 0");
                totalDZ = (totalDZ == null ? 0 : totalDZ);
                totalDZ = (totalDZ == System.DBNull.Value ? 0 : totalDZ);
                dDZAmount = CommFunc.ConvertDBNullToDecimal(totalDZ);
                // txtCardNo.Tag carries the member ID. It is set to "0" when no card number is
                // entered, so the parse below gets a number.
                if (txtCardNo.Text == "")
                    txtCardNo.Tag = "0";
                long mCurrentStateID = 0;
                // mVIP_ID is reused by the credit, points, timed-card and coupon steps after the
                // save.
                int mVIP_ID = CommFunc.ConvertDBNullToInt32(txtCardNo.Tag.ToString());
                if (dDZAmount != 0)
                {
                    if (txtCardNo.Text == "")
                    {
                        MessageBox.Show("没有输入储值会员卡号,不能用储值卡付款方式！", "提示：");
                        txtSendKey.Focus();
                        return;
                    }

                    // 判断会员密码
                    string sSelPsd = string.Format(@"select VIP_UserInfo.VIP_InterID,VIP_UserInfo.Password,VIP_Group.VG_Type 
                    from VIP_UserInfo left outer JOIN VIP_Group ON VIP_UserInfo.VIP_VGID = VIP_Group.VGItemID 
                    where VIP_UserInfo.VIP_InterID={0}", mVIP_ID);
                    // The query returns the stored password and the group's VG_Type. VG_Type
                    // becomes CardTypeID for A_SetMemberPay.
                    DataTable dtMember = DataHelperLocal.GetDataTable(sSelPsd);
                    if (dtMember.Rows.Count == 0)
                    {
                        MessageBox.Show("储值会员卡不存在!");
                        return;
                    }
                    DataRow dr11 = dtMember.Rows[0];
                    // mFMemberPsdType 1 asks for the card password, compared in encrypted form. 2
                    // sends a verification code and compares the typed code with the one returned.
                    if (SysVar.mFMemberPsdType == 1)
                    {
                        string VIPPaw = CommFunc.ConvertDBNullToString(dr11["Password"]);
                        string VIPPaw_De = Security.Decrypt(VIPPaw);
                        // The prompt appears only when a stored password exists, does not equal
                        // that fixed encrypted value, and decrypts to a non-empty string.
                        if (VIPPaw != "" && VIPPaw != "IKh5dDSp8GJIN2z+h+2Hrg==" && VIPPaw_De != "")
                        {
                            string inpPsd = SysFunction.GetInpurCharKey(this, "输入密码", "请输入密码:", true);
                            if (inpPsd == "")
                            {
                                MessageBox.Show("请输入密码！");
                                return;
                            }
                            string VIPPaw_En = Security.Encrypt(inpPsd);
                            if (VIPPaw != VIPPaw_En)
                            {
                                MessageBox.Show("密码错误!");
                                return;
                            }
                        }
                    }
                    else if (SysVar.mFMemberPsdType == 2)
                    {
                        // The service returns the code it sent, and an empty result means sending
                        // failed. The typed code must equal it exactly.
                        string result = SysWcfSevice.GetVerifyCode(mVIP_ID);
                        if (result == "")
                        {
                            MessageBox.Show("验证码发送失败！");
                            return;
                        }
                        string inpPsd = SysFunction.GetInpurCharKey(this, "输入验证码", "请输入验证码:", false);
                        if (inpPsd == "")
                        {
                            MessageBox.Show("请输入密码！");
                            return;
                        }
                        if (result != inpPsd)
                        {
                            MessageBox.Show("密码错误!");
                            return;
                        }
                    }
                    int CardTypeID = CommFunc.ConvertDBNullToInt32(dr11["VG_Type"]);


                    long sMemberDepositID = 0;
                    // sPosBillNo is still empty here, because the stored-value step runs before
                    // any method allocates a bill number. mCurrentStateID is passed as the
                    // sBillOrderID ref parameter, so after the call it holds the stored-value bill
                    // order ID.
                    string mDealNo = A_SetMemberPay(txtCardNo.Text, mVIP_ID, dDZAmount, sPosBillNo, CardTypeID, mKInterID, ref mCurrentStateID, ref sMemberDepositID, Math.Round(CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), 4), FVIP_Integral);
                    if (mDealNo == "")
                    {
                        MessageBox.Show("储值卡付款失败！", "提示：");
                        txtSendKey.Focus();
                        return;
                    }
                    // The deal number, order ID and deposit ID go into the card rows, so the saved
                    // Pr_PosPay rows reference the remote order.
                    A_SetPayFlag(1, mDealNo, 1, mCurrentStateID, sMemberDepositID);
                }

                #endregion

                #region 微信支付领域

                decimal dWXAmount = 0;
                object totalWX = gTable.Compute("sum(POS_PayJe)", "FPayIndex = 9 and FPayFlag = 0");
                dWXAmount = CommFunc.ConvertDBNullToDecimal(totalWX);
                string mTransactionID = "";
                // The WeChat trade number is kept apart because mTransactionID is reused by the
                // later sections. The save writes it into POS_CardNo of rows whose POS_PayID is 9.
                string mWXTransactionID = "";
                if (dWXAmount > 0)
                {
                    // The bill number is allocated only once, by the first method that needs it,
                    // and is shared by all later steps.
                    if (sPosBillNo == "")
                    {
                        sPosBillNo = mFunction.GetBillNo("POSDH", "Pr_PosK", "PBillNo");
                    }
                    // With mbPay_type 1 the charge is not made here. The row is only marked as
                    // paid.
                    if (SysVar.mbPay_type != 1)
                    {
                        mTransactionID = A_SetMobilePay(dWXAmount, sPosBillNo, 9);
                        if (mTransactionID == "")
                        {
                            MessageBox.Show("微信付款失败！", "提示：");
                            txtSendKey.Focus();
                            return;
                        }
                    }
                    // With mbPay_type 1 no call was made, so the saved trade number is empty.
                    mWXTransactionID = mTransactionID;
                    A_SetPayFlag(9, "", 1, 0, 0);
                }

                #endregion

                #region 支付宝支付

                decimal dZFBAmount = 0;
                object totalZFB = gTable.Compute("sum(POS_PayJe)", "FPayIndex = 8 and FPayFlag = 0");
                dZFBAmount = CommFunc.ConvertDBNullToDecimal(totalZFB);
                mTransactionID = "";
                if (dZFBAmount > 0)
                {
                    if (sPosBillNo == "")
                    {
                        sPosBillNo = mFunction.GetBillNo("POSDH", "Pr_PosK", "PBillNo");
                    }
                    if (SysVar.mbPay_type != 1)
                    {
                        mTransactionID = A_SetMobilePay(dZFBAmount, sPosBillNo, 8);
                        // Alipay and QuickPass failures abort only when POSTypeID is 0. Otherwise
                        // the row is still marked as paid.
                        if (mTransactionID == "" && (SysVar.POSTypeID == 0 || SysVar.mbPay_type == 1))
                        {
                            MessageBox.Show("移动支付失败！", "提示：");
                            txtSendKey.Focus();
                            return;
                        }
                    }
                    A_SetPayFlag(8, "", 1, 0, 0);
                }

                #endregion

                #region 快钱支付

                decimal dQuickPay = 0;
                object totalQuickPay = gTable.Compute("sum(POS_PayJe)", "FPayIndex = 18 and FPayFlag = 0");
                dQuickPay = CommFunc.ConvertDBNullToDecimal(totalQuickPay);
                mTransactionID = "";
                if (dQuickPay > 0)
                {
                    if (sPosBillNo == "")
                    {
                        sPosBillNo = mFunction.GetBillNo("POSDH", "Pr_PosK", "PBillNo");
                    }
                    if (SysVar.mbPay_type != 1)
                    {
                        mTransactionID = A_SetMobilePay(dQuickPay, sPosBillNo, 18);
                        if (mTransactionID == "" && (SysVar.POSTypeID == 0 || SysVar.mbPay_type == 1))
                        {
                            MessageBox.Show("移动支付失败！", "提示：");
                            txtSendKey.Focus();
                            return;
                        }
                    }
                    A_SetPayFlag(18, "", 1, 0, 0);
                }

                #endregion

                #region 会员赊帐

                decimal dOnCreditPay = 0;
                object totalOnCreditPay = gTable.Compute("sum(POS_PayJe)", "FPayIndex = 19 and FPayFlag = 0");
                dOnCreditPay = CommFunc.ConvertDBNullToDecimal(totalOnCreditPay);

                if (dOnCreditPay > 0)
                {
                    if (sPosBillNo == "")
                        sPosBillNo = mFunction.GetBillNo("POSDH", "Pr_PosK", "PBillNo");

                    // The credit step uses the card member ID. A positive return is the credit ID,
                    // which is stored in FBillOrderID of the credit rows; 0 or less means failure.
                    long mOrderBillNo = A_SetMemberCreditAmt(mVIP_ID, dOnCreditPay, sPosBillNo);
                    if (mOrderBillNo <= 0)
                    {
                        MessageBox.Show("会员赊帐失败！", "提示：");
                        txtSendKey.Focus();
                        return;
                    }
                    A_SetPayFlag(19, "", 1, mOrderBillNo, 0);

                }
                #endregion

                try
                {
                    decimal dPayAmount = 0;
                    // FPayAmount is the tendered amount, so the saved PPayAmount includes any
                    // change.
                    object totalpay = gTable.Compute("sum(FPayAmount)", "");
                    totalpay = (totalpay == null ? 0 : totalpay);
                    totalpay = (totalpay == System.DBNull.Value ? 0 : totalpay);
                    if (sPosBillNo == "")
                    {
                        sPosBillNo = mFunction.GetBillNo("POSDH", "Pr_PosK", "PBillNo");
                    }

                    // Coupons are marked as used remotely before the local save. A mismatch in the
                    // returned count stops the save.
                    if (!setCouponState(sPosBillNo))
                    {
                        MessageBox.Show("更新购物券失败！", "提示：");
                        txtSendKey.Focus();
                        return;
                    }

                    // Header fields are filled on dtMaster itself and then copied for saving.
                    dtMaster.Rows[0]["KInterID"] = mKInterID;
                    dtMaster.Rows[0]["PBillNo"] = sPosBillNo;
                    dtMaster.Rows[0]["FCorpID"] = SysVar.iCorpID;
                    dtMaster.Rows[0]["mClassID"] = SysVar.iClassID;
                    // PPosDate is stored as the short date text of the current culture, and
                    // PPosTime as the full timestamp.
                    dtMaster.Rows[0]["PPosDate"] = DateTime.Now.ToShortDateString();
                    dtMaster.Rows[0]["PPosTime"] = DateTime.Now;
                    dtMaster.Rows[0]["PStID"] = SysVar.iStockID;
                    dtMaster.Rows[0]["mczyID"] = SysVar.iUserID;
                    // All money fields are rounded to 4 decimals before saving.
                    dtMaster.Rows[0]["PRealAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), 4);
                    // The discount rate is always saved as 1; the discount itself is in
                    // PDisAmount.
                    dtMaster.Rows[0]["PDiscount"] = 1;
                    dtMaster.Rows[0]["PDisAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(txtDisAmount.Text), 4);
                    dtMaster.Rows[0]["PChangeAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(lblChangeAmt.Text), 4);
                    dtMaster.Rows[0]["PPayAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(totalpay), 4);
                    dtMaster.Rows[0]["VIP_Integral"] = FVIP_Integral;
                    dtMaster.Rows[0]["FSourceInterID"] = 0;
                    dtMaster.Rows[0]["FCreditFlag"] = 0;
                    dtMaster.Rows[0]["FCancelFlag"] = 0;
                    //新增FTimeStamp 时间戳
                    dtMaster.Rows[0]["FTimeStamp"] = SysFunction.GetTimeStamp2000();
                    // The reduction is recomputed from the rounded saved values. For example,
                    // PAmount 100, PRealAmount 89.9 and PDisAmount 10 give 0.1, which
                    // SetReduceAmount then spreads over the copied lines.
                    decimal hReduceAmt = CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["pAmount"].ToString()) - CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PRealAmount"].ToString()) - CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PDisAmount"].ToString());
                    dtMaster.Rows[0]["PReduceAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(hReduceAmt), 4);

                    decimal dTotalQty = CommFunc.ConvertDBNullToDecimal(dtSlaver.Compute("sum(mFQty)", ""));
                    dtMaster.Rows[0]["FQty"] = Math.Round(CommFunc.ConvertDBNullToDecimal(dTotalQty), 4);
                    // mywyID is the bill's salesperson, used below for lines that have none.
                    long mywyID = CommFunc.ConvertDBNullToBtInt(dtMaster.Rows[0]["mywyID"]);
                    DataSet mPOSsurrogate = new DataSet();
                    // The item and payment tables are saved as copies, so the grids and dtSlaver
                    // keep their unsaved values.
                    DataTable dtMx = dtSlaver.Copy();
                    // The table names "1", "2" and "3" must match the keys of hashT below, which
                    // give the target table for each.
                    dtMx.TableName = "2";
                    // SetReduceAmount changes only the copy, so a failed save can be retried from
                    // unchanged dtSlaver values.
                    SetReduceAmount(dtMx, hReduceAmt);

                    foreach (DataRow drMx in dtMx.Rows)
                    {
                        // A deleted row's current values cannot be read, so deleted rows are
                        // skipped.
                        if (drMx.RowState == DataRowState.Deleted)
                        {
                            continue;
                        }
                        drMx["MInterID"] = mKInterID;
                        drMx["mFQty"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFQty"]), 4);
                        drMx["mFPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFPrice"]), 4);
                        drMx["mFDiscount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFDiscount"]), 4);
                        drMx["mFDisAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFDisAmount"]), 4);
                        drMx["mFActualPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFActualPrice"]), 4);
                        drMx["mFAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFAmount"]), 4);
                        drMx["mFActualAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFActualAmount"]), 4);
                        drMx["mFReduceAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFReduceAmount"]), 4);
                        drMx["mFCostPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFCostPrice"]), 4);
                        drMx["mFDiscount2"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["mFDiscount2"]), 4);
                        drMx["minpfj"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drMx["minpfj"]), 4);
                        // Lines with no salesperson take the bill's salesperson.
                        if (CommFunc.ConvertDBNullToBtInt(drMx["mFEmItemID"]) == 0 && mywyID > 0)
                        {
                            drMx["mFEmItemID"] = mywyID;
                        }
                    }

                    // The pay table is copied after all charging steps, so it carries the FPayFlag
                    // values, order IDs and terminal fields set by A_SetPayFlag.
                    DataTable dtPayMx = ((DataTable)gridBalace.DataSource).Copy();
                    dtPayMx.TableName = "3";
                    decimal dChangeMoney = 0;
                    foreach (DataRow drPayMx in dtPayMx.Rows)
                    {
                        if (drPayMx.RowState == DataRowState.Deleted)
                        {
                            continue;
                        }
                        drPayMx["MInterID"] = mKInterID;
                        // Rows with POS_PayID 9 get the WeChat trade number. A_SetPayFlag may
                        // already have rewritten POS_PayID of wallet rows to the channel actually
                        // used.
                        if (Convert.ToInt32(drPayMx["POS_PayID"]) == 9)
                        {
                            drPayMx["POS_CardNo"] = mWXTransactionID;
                        }
                        drPayMx["POS_PayJe"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drPayMx["POS_PayJe"]), 4);
                        drPayMx["FPayAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal(drPayMx["FPayAmount"]), 4);
                        if (Convert.ToInt32(drPayMx["POS_PayID"]) == 0)
                        {
                            // The saved change is rebuilt from cash rows only (POS_PayID 0), as
                            // tendered minus counted. This replaces the value set from the label
                            // above.
                            dChangeMoney = dChangeMoney + CommFunc.ConvertDBNullToDecimal(drPayMx["FPayAmount"]) - CommFunc.ConvertDBNullToDecimal(drPayMx["POS_PayJe"]);
                        }
                    }
                    dtMaster.Rows[0]["PChangeAmount"] = Math.Round(dChangeMoney, 4);
                    // The header copy is taken after PChangeAmount is overwritten, so the saved
                    // change is the one rebuilt from the cash rows.
                    DataTable dtMZ = dtMaster.Copy();
                    dtMZ.TableName = "1";

                    mPOSsurrogate.Tables.Add(dtMZ);
                    mPOSsurrogate.Tables.Add(dtMx);
                    mPOSsurrogate.Tables.Add(dtPayMx);

                    Hashtable hashT = new Hashtable();
                    hashT.Add("1", "select * from Pr_PosK");
                    hashT.Add("2", "select * from Pr_PosMx");
                    hashT.Add("3", "select * from Pr_PosPay");
                    // SaveData writes each table of the data set using the select statement stored
                    // under its name. An empty return string means success.
                    string hResult = DataHelperLocal.SaveData(mPOSsurrogate, hashT);
                    //卡的金额需要还原。
                    SetBackAmount(mKInterID);

                    // The save counts as done only when a header, at least one line and at least
                    // one payment all join on the new KInterID.
                    string sSql = string.Format(@"SELECT a.KInterID FROM Pr_PosK AS a INNER JOIN
                      Pr_PosMx AS b ON a.KInterID = b.MInterID INNER JOIN
                      Pr_PosPay AS c ON a.KInterID = c.MInterID Where a.KInterID = {0}", mKInterID);
                    DataTable dt = DataHelperLocal.GetDataTable(sSql);
                    if (hResult == "" && dt.Rows.Count > 0)
                    {
                        //生成会员 Buf状态，防止入会余额为0时，无法退会。
                        SysMemberService service = new SysMemberService();
                        // mCurrentStateID is the stored-value bill order ID, or 0 when no card was
                        // charged.
                        service.SetMemberCurrentState1(mCurrentStateID, mKInterID);
                        decimal dZiCashInt1 = 0;
                        // All points rows are counted here, since every one of them has been
                        // flagged by now.
                        object totalZiCashs = gTable.Compute("sum(POS_PayJe)", "FPayIndex = 10");
                        dZiCashInt1 = CommFunc.ConvertDBNullToDecimal(totalZiCashs);
                        // Points are calculated after the save, because SumVIP_PileRule writes to
                        // the saved Pr_PosK row.
                        FVIP_Integral = SumVIP_PileRule(mKInterID, mVIP_ID, CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PRealAmount"]), dZiCashInt1);
                        #region  找零钱额的数据显示
                        SysClass service1 = new SysClass();//点找的情况下  
                        service1.SetLedShow(CommFunc.ConvertDBNullToDecimal(lblChangeAmt.Text).ToString("#0.00"), 4);
                        #endregion

                        #region 消费赠送次卡
                        A_SetMemberTimeGive(mKInterID, Math.Round(CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), 4), mVIP_ID);
                        #endregion

                        #region 消费赠送购物券
                        // The coupon gift works from the original tables and the live grid table,
                        // not from the rounded copies.
                        GiveCoupon givecoupon = new GiveCoupon(dtMaster, dtSlaver, (DataTable)gridBalace.DataSource, 0);
                        givecoupon.SendCoupon(sPosBillNo, mVIP_ID);
                        #endregion

                        //更新Pos单号
                        if (SysVar.mFPosBillNoType > 0)
                            A_SetPosBillNo(mKInterID);

                        // Runs only after a confirmed save, and its errors are ignored.
                        SetUserLogID(mKInterID);
                        bClosable = true;
                        // The print choice is read at the moment of saving.
                        bPrintFlag = chb_PrintFlag.Checked;
                        // Setting DialogResult closes the dialog. bClosable is reset first so that
                        // FormClosing does not ask.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // On failure nothing is rolled back. Rows already charged keep FPayFlag 1,
                        // so a retry skips them, and the dialog stays open.
                        SysFunction.WriteWxPayLog("订单保存失败," + hResult, 0,mKInterID,false);
                        MessageBox.Show(hResult, "错误：");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the save block is logged with the sale key and shown, and
                    // the dialog stays open.
                    SysFunction.WriteWxPayLog(ex.Message, 0, mKInterID, false);
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                lbl_Yes.Image = null;
                this.Cursor = Cursors.Default;
                this.Refresh();
            }
        }

        /// <summary>
        /// Adds dIntegral to the member's mSpareFs. Member 0 is skipped, and errors are ignored.
        /// </summary>
        private void SetMemberIntegral(int KinterID, decimal dIntegral, int iMemberID)
        {
            if (CommFunc.ConvertDBNullToInt32(iMemberID) == 0)
                return;
            string sSql = "";
            try
            {
                // 写卡余额表  
                sSql = string.Format(@"Update VIP_UserInfo set mSpareFs = mSpareFs + {0} where VIP_InterID = {1}"
                    , dIntegral, iMemberID);
                DataHelperLocal.ExecuteSQL(sSql);
            }
            catch
            { }
        }

        //卡的金额需要还原。
        private void SetBackAmount(int iInterID)
        {
            // Runs only when mBackAmount is non-zero. It restores the per-line prices from
            // pr_PosTemp and then empties that table. Errors are ignored.
            if (mBackAmount == 0)
                return;
            string sSql =
                @"Update Pr_PosMx Set mFActualPrice = (Select round(FRealPrice,4) from pr_PosTemp where pr_PosTemp.FEntryID = Pr_PosMx.mEntryNO and pr_PosTemp.FGoodsID = Pr_PosMx.mFItemID) where MInterID = {0};
Update Pr_PosMx Set mFActualAmount = (Select round(FRealAmount,4) from pr_PosTemp where pr_PosTemp.FEntryID = Pr_PosMx.mEntryNO and pr_PosTemp.FGoodsID = Pr_PosMx.mFItemID) where MInterID = {0} ";
            sSql = string.Format(sSql, iInterID);

            try
            {
                DataHelperLocal.ExecuteSQL(sSql);
                // pr_PosTemp is emptied only after both updates succeed; an exception in either
                // one skips the delete.
                sSql = "Delete from pr_PosTemp";
                DataHelperLocal.ExecuteSQL(sSql);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 用于反馈销售登录员
        /// </summary>
        /// <param name="iInterID"></param>
        private void SetUserLogID(int iInterID)
        {
            // Errors are ignored, so a failed log update does not stop the dialog from closing.
            try
            {
                // Links the pending user-log rows, saved under iUserLogID, to the new sale.
                string sSql = string.Format(@"Update t_UserLog set MInterID = {0} where MInterID = {1}", iInterID, iUserLogID);
                DataHelperLocal.ExecuteSQL(sSql);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Shows frmZFBPay modally and returns its TransactionID on OK, or an empty string
        /// otherwise.
        /// </summary>
        private string SetZiFuBaoPay(decimal Amount)
        {
            frmZFBPay frm = new frmZFBPay(FirstProduct, Amount.ToString());
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                return frm.TransactionID;
            }
            return "";
        }

        /// <summary>
        ///  移动支付处理
        /// </summary>
        /// <param name="Amount">支付费用</param>
        /// <returns></returns>
        private string A_SetMobilePay(decimal Amount, string sBillNo, int iPayType)
        {
            // Mobile amounts are sent rounded to 2 decimals.
            Amount = Math.Round(Amount, 2);
            string sMyTradeNo = "";
            // mbPay_type selects the provider. Callers treat an empty result as failure, and any
            // value not listed returns empty.
            switch (SysVar.mbPay_type)
            {
                case 0://不启用
                    // "00" is returned as a dummy trade number when no mobile provider is set. It
                    // is replaced by "" when mbPay_shopid is not "8888".
                    sMyTradeNo = "00";
                    if (SysVar.mbPay_shopid != "8888")
                    {
                        MessageBox.Show("未绑定移动支付，请联系软件服务商开通。");
                        sMyTradeNo = "";
                    }
                    break;
                case 1://使用微信支付
                    {
                        // With POSTypeID 0 no dialog opens and the result stays empty.
                        if (SysVar.POSTypeID > 0)
                        {
                            frmMicroPay frm = new frmMicroPay(FirstProduct, Amount.ToString());
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                sMyTradeNo = frm.TransactionID;
                            }
                        }
                    }
                    break;
                case 2://华夏支付
                case 4://使用收钱吧
                case 6://使用拉卡拉
                case 7://使用重庆农商行  
                    // These providers get the bill number, the pay index and the item table, and
                    // the preset scan code is handed on.
                    frmMobilePay frmMobilePay = new frmMobilePay(FirstProduct, Amount.ToString(), sBillNo, iPayType, dtSlaver);
                    frmMobilePay.sMobilePayCode = sMobilePayCode;
                    frmMobilePay.ShowDialog();
                    if (frmMobilePay.DialogResult == DialogResult.OK)
                    {
                        // These providers return the Wosai_No, not TransactionID.
                        return frmMobilePay.Result.Wosai_No;
                    }
                    break;
                case 5://使用建行无卡支付
                case 8://使用微信无卡支付
                case 9://使用支付宝无卡支付
                case 10://使用招行无卡支付
                case 11://使用收钱吧二代
                case 12://华夏支付二代
                    frmMobilePay = new frmMobilePay(FirstProduct, Amount.ToString(), sBillNo, iPayType, dtSlaver);
                    frmMobilePay.sMobilePayCode = sMobilePayCode;
                    frmMobilePay.ShowDialog();
                    if (frmMobilePay.DialogResult == DialogResult.OK)
                    {
                        sMyTradeNo = frmMobilePay.TransactionID;
                    }
                    break;
            }
            return sMyTradeNo;
        }

        /// <summary>
        /// Shows frmMicroPay for the given amount and returns its TransactionID on OK, or an empty
        /// string.
        /// </summary>
        private string SetWeiXinPay(decimal dWXAmount)
        {
            frmMicroPay frm = new frmMicroPay(FirstProduct, dWXAmount.ToString());
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                return frm.TransactionID;
            }
            return "";
        }

        /// <summary>
        /// Spreads the bill-level reduction (list total minus real amount minus discount) over the
        /// copied item lines, so the saved lines add up to the saved bill header.
        /// </summary>
        private void SetReduceAmount(DataTable dt, decimal hReduceAmt)
        {
            // A zero reduction leaves the copied lines as they are.
            if (hReduceAmt == 0)
                return;
            SysFunction mFunction = new SysFunction();
            decimal hRealReduceAmount = hReduceAmt;
            // PAmount is the list total that each line's share is measured against.
            decimal dTotalAmt = CommFunc.ConvertDBNullToDecimal(dtMaster.Rows[0]["PAmount"]);
            decimal dRowAmt = 0;
            decimal dTotalRealPay = 0;
            decimal dThisCashRate = 0;
            foreach (DataRow dr in dt.Rows)
            {

                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]) > 0 && dTotalAmt != 0)
                {
                    dRowAmt = CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]);
                    // Each line with a positive actual amount gets a share of the reduction in
                    // proportion to its list amount (mFAmount / PAmount). The share is rounded by
                    // GetRealAmountRow. Rows with an actual amount of zero or less are skipped. If
                    // PAmount is zero, no row gets a share.
                    hRealReduceAmount = mFunction.GetRealAmountRow(dRowAmt / dTotalAmt * hReduceAmt);
                    dTotalRealPay = dTotalRealPay + hRealReduceAmount;
                    // dThisCashRate is the line's old discount plus its share, so the new actual
                    // amount is the old one minus the share. For example, mFAmount 60,
                    // mFActualAmount 57 and a share of 0.06 give 60 - 3.06 = 56.94.
                    dThisCashRate = (hRealReduceAmount + (CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"])));
                    dr["mFActualAmount"] = dRowAmt - dThisCashRate;
                    // Only the reduction column is rounded here, with ChinaRound. The actual
                    // amount is rounded to 4 places later in A_SaveData.
                    dr["mFReduceAmount"] = mFunction.ChinaRound(hRealReduceAmount, 4);
                }
            }
            // Rounding can leave the per-row shares short of or over the whole reduction. The
            // difference goes to the last row, or to the first row when the last row's actual
            // amount is zero. For example, if the shares add up to 0.09 and the reduction is 0.10,
            // that row's actual amount drops by another 0.01 and its mFReduceAmount rises by 0.01.
            if (dTotalRealPay != hReduceAmt)
            {
                DataRow drMx = dt.Rows[dt.Rows.Count - 1];
                if (CommFunc.ConvertDBNullToDouble(drMx["mFActualAmount"]) == 0)
                {
                    drMx = dt.Rows[0];
                }
                drMx["mFActualAmount"] = CommFunc.ConvertDBNullToDecimal(drMx["mFActualAmount"]) - (hReduceAmt - dTotalRealPay);
                // The unit price is recalculated only when the quantity is non-zero, so a
                // zero-quantity row never divides by zero.
                if (CommFunc.ConvertDBNullToDecimal(drMx["mFQty"]) != 0)
                {
                    drMx["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(drMx["mFActualAmount"]) / CommFunc.ConvertDBNullToDecimal(drMx["mFQty"]);
                }
                hRealReduceAmount = CommFunc.ConvertDBNullToDecimal(drMx["mFReduceAmount"]) + (hReduceAmt - dTotalRealPay);
                drMx["mFReduceAmount"] = mFunction.ChinaRound(hRealReduceAmount, 4);

            }

        }

        #endregion

        /// <summary>
        /// Saves when the entry box is empty and the grid has rows; otherwise it asks for an
        /// amount.
        /// </summary>
        private void ExeSave()
        {
            if (txtSendKey.Text == "")
            {
                if (gridBalace.RowCount > 0)
                {
                    A_SaveData();
                }
                else
                {
                    MessageBox.Show("请录入支付金额!", "提示");
                }
            }
        }


        /// <summary>
        /// 热键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMoney_KeyDown(object sender, KeyEventArgs e)
        {
            // Key values: 13 is Enter, and 113 to 123 are F2 to F12. F2 and F3 toggle the points
            // and print boxes, first expanding the menu area when its Tag is "0". F4 converts
            // points when the panel is shown. F5 to F11 pick cash, card, bank, Alipay, WeChat,
            // online and coupon, and F12 picks cash again.
            switch (e.KeyValue)
            {
                // Enter follows the same split as DoOK: an empty box saves, and text adds a row.
                case 13:
                    if (txtSendKey.Text.Length == 0)
                    {
                        DoOK();
                    }
                    else
                    {
                        AddBalance();
                    }
                    break;
                case 113:
                    if (lbl_menu.Tag.ToString() == "0")
                    {
                        lbl_menu_Click(lbl_menu, null);
                    }
                    chb_PointFlag.Checked = !chb_PointFlag.Checked;
                    break;
                case 114:
                    if (lbl_menu.Tag.ToString() == "0")
                    {
                        lbl_menu_Click(lbl_menu, null);
                    }
                    chb_PrintFlag.Checked = !chb_PrintFlag.Checked;
                    break;
                case 115:
                    if (pnl_IntConvert.Visible)
                        btn_IntConvert_Click(btn_IntConvert, null);
                    break;
                case 116:
                    lbl_cash_Click(lbl_cash, null);
                    break;
                case 117:
                    lbl_cash_Click(lbl_card, null);
                    break;
                case 118:
                    lbl_cash_Click(lbl_bank, null);
                    break;
                case 119:
                    lbl_cash_Click(lbl_alpay, null);
                    break;
                case 120:
                    lbl_cash_Click(lbl_wechatpay, null);
                    break;
                case 121:
                    lbl_cash_Click(lbl_online, null);
                    break;
                case 122:
                    lbl_cash_Click(lbl_Coupon, null);
                    break;
                case 123:
                    lbl_cash_Click(lbl_cash, null);
                    break;
            }
        }

        /// <summary>
        /// 支付输入后按回车时执行的方法
        /// </summary>
        private bool AddBalance()
        {
            //自由金额设置成可输入负金额，但其他付款方式不能输入负金额
            if (txtSendKey.Text.Length == 0)
                return false;

            decimal hResult;
            // Parsing uses the current culture.
            if (!decimal.TryParse(txtSendKey.Text, out hResult))
            {
                MessageBox.Show("输入非法的金额！");
                return false;
            }

            // type is the chosen pay ID from lbType.Tag.
            int type = CommFunc.ConvertDBNullToInt32(lbType.Tag.ToString());
            // Negative amounts are refused only for Alipay and WeChat when a mobile provider is
            // set. Other methods, including cash, accept negatives.
            if (hResult < 0 && SysVar.mbPay_type > 0 && (type == 8 || type == 9))
            {
                MessageBox.Show("移动支付金额不能小于或等于0。");
                return false;
            }

            // Pay ID 0 is cash, and any other ID is treated as non-cash. A non-cash amount above
            // the whole real amount, not just the remainder, needs confirmation.
            if (CommFunc.ConvertDBNullToInt32(lbType.Tag.ToString()) > 0)
            {
                if (CommFunc.ConvertDBNullToDecimal(txtSendKey.Text) > CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text))
                {
                    if (MessageBox.Show("支付的非现金大于实收，确定要支付吗?", "询问",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Cash may exceed the real amount only by less than mFCashMaxValue. For example,
                // with a limit of 100 and 50 due, 150 or more is refused.
                if (CommFunc.ConvertDBNullToDecimal(txtSendKey.Text) - CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) >= (decimal)SysVar.mFCashMaxValue)
                {
                    MessageBox.Show(string.Format("找零金额不能大于{0}！", SysVar.mFCashMaxValue));
                    return false;
                }
            }

            // The pay type is looked up by the pay ID in lbType.Tag. Its mpayindex decides the
            // special handling below.
            string sSql = "SELECT mpayid, mpayindex, mpayzdm FROM PayTypeInfo WHERE mpayid =" + lbType.Tag;
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("没此付款方式明细,请检查!", "提示");
                txtSendKey.SelectAll();
                txtSendKey.Focus();
                return false;
            }
            DataRow drPayType = dt.Rows[0];
            decimal dDeposit = 0;
            dIntegralConvertAmt = 0;
            // Point conversion replaces the typed amount with the amount the member confirms in
            // frmSelVipConvert. dIntegralConvertAmt holds the points used.
            if (CommFunc.ConvertDBNullToInt32(drPayType["mpayindex"]) == 10)
            {
                dDeposit = GetMemberConvertAmt();
                if (dDeposit <= 0)
                {
                    txtSendKey.SelectAll();
                    txtSendKey.Focus();
                    return false;
                }
                txtSendKey.Text = dDeposit.ToString();
            }

            string sUnitPayMemo = "";

            // Bank cards go through the terminal only when a port and terminal type are set. The
            // terminal path also refuses an amount above what is still due.
            if (CommFunc.ConvertDBNullToInt32(drPayType["mpayindex"]) == 2 && SysVar.IPComPort > 0 && SysVar.POSTypeID > 0)
            {
                // Amt is what is still due after the rows already entered.
                decimal Amt = GetRealPay(CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), CommFunc.ConvertDBNullToDecimal(txtSendKey.Text));


                if (CommFunc.ConvertDBNullToDecimal(txtSendKey.Text) > Amt)
                {
                    MessageBox.Show("银行刷卡金额不能大于实付金额！");
                    return false;
                }
                // With terminal type 1, at least 1 yuan is required.
                if ((SysFunction.ConvertToDecimal(txtSendKey.Text) * 100) < 100 && SysVar.POSTypeID == 1)
                {
                    MessageBox.Show("银行刷卡金额必须大于1元！");
                    return false;
                }

                if (SysVar.POSTypeID == 1)
                {
                    // Both terminal dialogs return the terminal's reply text in sUnitPayInfo, and
                    // a cancelled dialog adds nothing. Other POSTypeID values leave the reply
                    // empty, which the length check then rejects.
                    frmSetBankCard frm = new frmSetBankCard(txtSendKey.Text);
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    sUnitPayMemo = frm.sUnitPayInfo.Trim();
                }
                else if (SysVar.POSTypeID == 2)
                {
                    frmSetAllInPay frm = new frmSetAllInPay(txtSendKey.Text);
                    if (frm.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    sUnitPayMemo = frm.sUnitPayInfo.Trim();
                }

                // A terminal reply shorter than 10 characters is rejected.
                if (sUnitPayMemo.Trim().Length < 10)
                {
                    MessageBox.Show("卡返回值有误！");
                    return false;
                }
            }
            // Cleared for every entry, so only a coupon entry writes a coupon number and send ID
            // into its row.
            sCouponNumber = "";
            sCouSendID = 0;
            if (CommFunc.ConvertDBNullToInt32(drPayType["mpayindex"]) == 3)
            {
                if (SysVar.mCouponCount > 0)//使用的券的张数
                {
                    DataTable dtCP = (DataTable)gridBalace.DataSource;
                    DataRow[] drCP = dtCP.Select("FCouSendID > 0 and FPayIndex = 3");
                    // With mCouponCount set, a new coupon is allowed only while fewer than that
                    // many coupon rows with FCouSendID > 0 exist.
                    if (!(drCP.Length < SysVar.mCouponCount))
                    {
                        MessageBox.Show("使用购物券的张数不能超过所限制的张数！");
                        return false;
                    }
                }

                if (SysVar.bGetCouponID > 0)
                {
                    int sMemberID = CommFunc.ConvertDBNullToInt32(dtMaster.Rows[0]["mVIP_ID"]);
                    decimal sAmout = 0;
                    int sCouponType = 1;
                    // Mode 1 asks for the coupon in frmGetCoupon. Modes 2 and 3 take the amount
                    // from ConsumeCoupon over the current pay rows.
                    if (SysVar.bGetCouponID == 1)
                        sAmout = getCouponAmount(hResult, CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), sMemberID, ref sCouponType);
                    else if (SysVar.bGetCouponID == 2 || SysVar.bGetCouponID == 3)
                        sAmout = POS.Data.ConsumeCoupon.GetCouponAmount((DataTable)gridBalace.DataSource);

                    // An amount of 0 fails, except for coupon type 3.
                    if (sAmout == 0 && sCouponType != 3)
                    {
                        MessageBox.Show("购物券支付失败！");
                        return false;
                    }

                    // The coupon amount replaces whatever was typed.
                    txtSendKey.Text = sAmout.ToString();
                }
            }

            // amount is the typed value capped at what is still due, and it becomes POS_PayJe; the
            // typed value itself becomes FPayAmount. For example, with 100 due, 70 entered and 50
            // typed, 30 is counted and 20 is change.
            decimal amount = GetRealPay(CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), CommFunc.ConvertDBNullToDecimal(txtSendKey.Text));
          
            // Stays (0, 0) unless the member is looked up by BillNo. Item1 is then the MInterID
            // and Item2 the member ID.
            Tuple<long,long> billTuple=  Tuple.Create<long, long>(0, 0);
            if (CommFunc.ConvertDBNullToInt32(drPayType["mpayindex"]) == 1)
            {
                long mMemberID = 0;
                // The member comes from dtMaster when it exists. Otherwise it is looked up by
                // BillNo, which also supplies the MInterID for the row.
                if (dtMaster != null) mMemberID = CommFunc.ConvertDBNullToInt64(dtMaster.Rows[0]["mVIP_ID"]);
                else
                {
                    billTuple = new Data.Balance().GetBillMemberID(BillNo);
                    mMemberID = billTuple.Item2;
                }


                if (mMemberID == 0)
                {
                    MessageBox.Show("没有输入会员卡，不能用储值卡支付！");
                    return false;
                }

                // The capped amount is checked against the card's consumption ratio and balance. A
                // refusal adds no row.
                if (!CheckVip_PayType(mMemberID.ToString(), amount))
                {
                    return false;
                }
            }

            //判断付款金额

            DataTable dtTemp = (DataTable)gridBalace.DataSource;
            // An entry that adds nothing, because the bill is already covered, is dropped once at
            // least one payment exists.
            if (amount == 0 && dtTemp.Rows.Count > 0)
            {
                return true;
            }

            //添加付款方式
            DataRow dr = dtTemp.NewRow();
            // The row is tied to the header's KInterID. A_SaveData overwrites it with the new key
            // on the copy it saves.
            if (dtMaster != null) dr["MInterID"] = dtMaster.Rows[0]["KInterID"];
            else dr["MInterID"] = billTuple.Item1;
            // POS_PayID holds the pay ID (mpayid) and FPayIndex holds the pay type's index. The
            // charging steps in A_SaveData select rows by FPayIndex.
            dr["POS_PayID"] = lbType.Tag;
            dr["FPayIndex"] = drPayType["mpayindex"];
            dr["mpayname"] = lbType.Text;
            // POS_PayJe holds the part of the payment counted against the bill. FPayAmount holds
            // the amount actually tendered, so any excess over POS_PayJe is change.
            dr["POS_PayJe"] = amount;
            dr["FPayAmount"] = txtSendKey.Text;
            dr["POS_CardNo"] = sCouponNumber;
            dr["FCouSendID"] = sCouSendID;
            dr["FPayFlag"] = 0;
            dr["FPayState"] = 0;
            dr["FBtn_Del"] = "删除";
            // The bank terminal's reply is parsed only when it is longer than 70 characters.
            // Shorter replies still pass the length-10 check above, but leave the card columns
            // unset.
            if (sUnitPayMemo != "" && sUnitPayMemo.Length > 70)
            {
                int iHzNum = 0;  //统计汉字个数
                char[] achrNum = sUnitPayMemo.ToCharArray(); //拆分账户中的汉字，英文，符号等
                // Counts CJK ideographs (U+4E00..U+9FBB) in the ten-character card-type field at
                // positions 14..23. The later fields are then read that many positions earlier.
                for (int i = 14; i < (14 + 10); i++)
                {
                    if (achrNum[i] >= 0x4e00 && achrNum[i] <= 0x9fbb)
                    { iHzNum = iHzNum + 1; } //累加账户中汉字数量
                }

                // Masked card number: six characters from position 4, nine asterisks, then four
                // characters from position 10.
                dr["POS_CardNo"] = sUnitPayMemo.Substring(4, 6) + "*********" + sUnitPayMemo.Substring(10, 4); ; //卡号
                dr["POS_CardType"] = sUnitPayMemo.Substring(14, (10 - iHzNum)).Trim(); //卡类型
                // Reference number is 12 characters from position 24, shifted left by the
                // ideograph count. With two ideographs in the card type, it is read from position
                // 22.
                dr["POS_Refno"] = sUnitPayMemo.Substring(24 - iHzNum, 12); //
                // Trace number is 6 characters from position 58, shifted the same way as the
                // reference number.
                dr["POS_Trace"] = sUnitPayMemo.Substring(58 - iHzNum, 6); ; //
                dr["POS_POSID"] = SysVar.POSID;
            }
            dr["FIntegralConvert"] = dIntegralConvertAmt;
            dr["FMemberDepositID"] = 0;
            dr["FBillOrderID"] = 0;
            dtTemp.Rows.Add(dr);
            // The tendered total is stored as PPayAmount and compared with the real amount below.
            object obj = dtTemp.Compute("sum(FPayAmount)", "");
            obj = obj == null ? 0 : obj;
            obj = obj == System.DBNull.Value ? 0 : obj;
            if (dtMaster != null) dtMaster.Rows[0]["PPayAmount"] = obj;
            decimal hRealAmt = CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text);

            //判断实收金额与实付金额是否相等
            if (hRealAmt > CommFunc.ConvertDBNullToDecimal(obj))
            {
                // The remainder is prefilled, the method switches back to cash, and false is
                // returned, meaning the bill is not yet covered.
                txtSendKey.Text = (hRealAmt - CommFunc.ConvertDBNullToDecimal(obj)).ToString("#0.####");
                txtSendKey.Focus();
                txtSendKey.SelectAll();
                lbl_cash_Click(lbl_cash, null);
                GetChangeAmt();
                return false;
            }
            else
            {
                // The bill is covered, so the box is cleared and the sale is saved at once; the
                // last payment needs no second Enter. True is returned whether or not the save
                // succeeded.
                txtSendKey.Text = "";
                GetChangeAmt();
                A_SaveData();
                return true;
            }
        }

        private decimal getCouponAmount(decimal hAmount, decimal dBillAmount, int sMemberID, ref int sCouponType)//购物券
        {
            sCouponNumber = "";
            try
            {
                DataTable dtPay1 = (DataTable)gridBalace.DataSource;
                // The dialog receives the items, the current pay rows, the member, the bill amount
                // and the typed amount. On OK, its hAmount is the coupon value.
                frmGetCoupon frm = new frmGetCoupon();
                frm.dtDetail = dtSlaver;
                frm.dtPay = dtPay1;
                frm.sMemberID = sMemberID;
                frm.dBillAmount = dBillAmount;
                frm.hAmount = hAmount;
                frm.VIP_CouponPay_temp = VIP_CouponPay_temp;

                if (frm.ShowDialog() != DialogResult.OK)
                    return 0;

                sCouponNumber = frm.sCouponNumber;
                sCouSendID = frm.sCouSendID;
                decimal hAmt = frm.hAmount;

                return hAmt;
            }
            catch
            {
                // Any exception gives 0, which AddBalance reports as a failed coupon.
                return 0;
            }
        }

        private bool setCouponState(string sBillNo)
        {
            try
            {
                DataTable dtPay1 = (DataTable)gridBalace.DataSource;
                // Only coupon rows with a send ID are reported. With none, the step succeeds at
                // once.
                DataRow[] drs = dtPay1.Select("FCouSendID > 0 and FPayIndex = 3");
                if (drs.Length == 0)
                    return true;
                int isendID = 0;
                // The false condition returns only columns, aliased to the names the rows below
                // fill.
                string sSql = "Select FCouSendID,FCouSendNo as FBillNo,MInterID as FCorpID,FCouSendNo From VIP_CouponPay Where 1 = 0";
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                foreach (DataRow dr in drs)
                {
                    isendID = CommFunc.ConvertDBNullToInt32(dr["FCouSendID"]);
                    DataRow drNew = dt.NewRow();
                    drNew["FCouSendID"] = isendID;
                    drNew["FBillNo"] = sBillNo;
                    drNew["FCorpID"] = SysVar.iCorpID;
                    drNew["FCouSendNo"] = CommFunc.ConvertDBNullToString(dr["POS_CardNo"]);
                    dt.Rows.Add(drNew);
                }

                // The service returns how many coupons it updated. Anything other than one per row
                // counts as failure, as does any exception.
                int result = SysWcfSevice.SetCouponSend(dt);
                if (drs.Length == result)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Limits a new entry to what is still due. For example, with 100 due, 70 already entered
        /// and 50 typed, it returns 30. When the bill is already covered, the result is zero or
        /// negative.
        /// </summary>
        private decimal GetRealPay(decimal dRealAmt, decimal dRealPay)
        {
            decimal dPay = dRealPay;
            DataTable dt = (DataTable)gridBalace.DataSource;
            //总共支付了
            decimal hTotalPay = dRealAmt - CommFunc.ConvertDBNullToDecimal(dt.Compute("sum(POS_PayJe)", ""));
            if (hTotalPay <= dRealPay)
            {
                dPay = hTotalPay;
            }
            else
            {
                dPay = dRealPay;
            }
            return dPay;
        }

        /// <summary>
        /// Returns the bill order ID on the first stored-value row that already has one, or 0.
        /// A_SetMemberPay stores it there on its first attempt.
        /// </summary>
        private long getBillOrderID()
        {
            DataTable dtPay = (DataTable)gridBalace.DataSource;
            if (dtPay.Select("FPayIndex=1 and FBillOrderID>0").Length > 0) { return CommFunc.ConvertDBNullToInt64(dtPay.Select("FPayIndex=1 and FBillOrderID>0")[0]["FBillOrderID"]); }
            else return 0;
        }

        /// <summary>
        /// Maps a bill order ID to the local VIP_SpareJe row created for it, or returns 0 when none
        /// exists.
        /// </summary>
        private long getSpareJeID(long FBillOrderID)
        {
            string sSqlTemp = string.Format("Select KInterID From VIP_SpareJe Where FBillOrderID = {0}", FBillOrderID);
            DataTable dtTemp = DataHelperLocal.GetDataTable(sSqlTemp);
            if (dtTemp.Rows.Count > 0)
                return CommFunc.ConvertDBNullToInt64(dtTemp.Rows[0]["KInterID"]);
            else
                return 0;
        }

        /// <summary>
        /// Charges a stored-value card through the remote member service. On first use it creates
        /// the remote order and a local VIP_SpareJe row. It returns the order bill number, or "" on
        /// any failure. Both ref IDs are filled for the caller's pay rows.
        /// </summary>
        private string A_SetMemberPay(string sCardNo, long iMemberID, decimal dAmount, string sBillNo, int mCardType, long sPosKInterID, ref long sBillOrderID, ref long sMemberDepositID, decimal dPosAmount, decimal memberAmt)
        {
            // mDealNo stays empty, so every early return reports failure.
            string mDealNo = "";
            string sBankNo = "";
            string sSql = "";
            string sBillNOTemp = "";
            long tKInterID = 0;// 用于记录VIP_SpareJe 的KInterID 
            DataTable sTable = null;
            SysMemberService service;
            Member memberBll = new Member();

            // The overlay blocks input during the remote calls. The finally block always removes
            // it.
            cmd.ShowOpaqueLayer(pnl_Main, 125, true);
            try
            {
                // An earlier attempt in this dialog may already have created a bill order on the
                // stored-value row. Reusing it means a retry does not open a second remote order
                // or a second VIP_SpareJe row.
                sBillOrderID = getBillOrderID();
                if (sBillOrderID == 0)
                {
                    // A new order number and its ID come from the remote service, and the ID
                    // becomes sBillOrderID.
                    DataTable tTable = SysWcfSeviceMember.GetBillOrderNoMore(); //-- 获取生成会员储值消费的单据编号

                    if (tTable == null || tTable.Rows.Count == 0)
                    {
                        MessageBox.Show("会员扣减金额失败，可能是远程服务器无法连接!");
                        return mDealNo;
                    }
                    DataRow sRow = tTable.Rows[0];
                    sBillNOTemp = CommFunc.ConvertDBNullToString(sRow["FBillNo"]);
                    sBillOrderID = CommFunc.ConvertDBNullToBtInt(sRow["FEntryID"]);

                    // The order is registered remotely, with the amount and the real bill amount,
                    // before any local row is written.
                    MemberRechargeModel sRecharggeclass = new MemberRechargeModel(iMemberID, sBillOrderID, -1, 2, dAmount, 0, 0, 0, 0, 0, SysVar.iClassID, 0, "前台消费扣减金额", 0, 0, 0, Member.getMemberNumber(iMemberID), Math.Round(CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), 4));//--记录表数据
                    sTable = SysWcfSeviceMember.setPosRechargeOrder(sRecharggeclass, ref sBankNo, sBillNOTemp);


                    if (sTable == null || sTable.Rows.Count == 0)
                    {
                        MessageBox.Show("订单提交失败!请确定网络畅通并尝试重新提交。");
                        return mDealNo;
                    }
                    // A negative FCurrentStateID is the server's refusal, and its FMessage is
                    // shown as it is.
                    if (CommFunc.ConvertDBNullToInt32(sTable.Rows[0]["FCurrentStateID"]) < 0)
                    {
                        MessageBox.Show(CommFunc.ConvertDBNullToString(sTable.Rows[0]["FMessage"]));
                        return mDealNo;
                    }
                    SysFunction mFunction = new SysFunction();
                    // tKInterID is the key of the local VIP_SpareJe row. It is used again when the
                    // reply arrives.
                    tKInterID = mFunction.GetMaxID("VIP_SpareJe", "KInterID");
                    long hClassID = SysFunction.GetHeaQClassID(SysVar.iClassID);

                    string mMemberSql = string.Format("select mSpareJe from VIP_UserInfo where VIP_InterID={0}", iMemberID);
                    DataTable mTimeTable = DataHelperLocal.GetDataTable(mMemberSql);
                    // memberAmt is replaced by the member's local balance, which is saved as
                    // mTotalAmount.
                    if (mTimeTable == null || mTimeTable.Rows.Count == 0)
                        memberAmt = 0;
                    else if (mTimeTable.Rows.Count > 0)
                        memberAmt = CommFunc.ConvertDBNullToDecimal(mTimeTable.Rows[0]["mSpareJe"]);
                    sSql = @"INSERT INTO VIP_SpareJe(mVIPID,mClassID,mHandlersID, mVIPSpareJe,mActualAmount,mTotalAmount,mDate,mDatatype,mspace,KInterID,FBillNo,FBillAmount,FPayTypeID,FStockID,FPosClassID,POS_Trace,FEntryID,mInterID,FSheAmount,FSheBakAmount,FStatus,FBillOrderID,FCurrentStateID,FQty,FRealQty) VALUES (@mVIPID,@mClassID,@mHandlersID, @mVIPSpareJe,@mActualAmount,@mTotalAmount, @mDate,@mDatatype,@mspace,@KInterID,@FBillNo,@FBillAmount,@FPayTypeID,@FStockID,@FPosClassID,@POS_Trace,@FEntryID,@mInterID,0,0,@FStatus,@FBillOrderID,@FCurrentStateID,0,0)";
                    try
                    {
                        Model.SqlParameterList mList = new Model.SqlParameterList();
                        mList.Add(new SQLiteParameter("@mVIPID"), iMemberID);
                        mList.Add(new SQLiteParameter("@mClassID"), SysVar.iClassID);
                        mList.Add(new SQLiteParameter("@mHandlersID"), SysVar.iUserID);
                        mList.Add(new SQLiteParameter("@mVIPSpareJe"), dAmount);
                        mList.Add(new SQLiteParameter("@mActualAmount"), dAmount);
                        mList.Add(new SQLiteParameter("@mTotalAmount"), memberAmt);
                        mList.Add(new SQLiteParameter("@mDate"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        mList.Add(new SQLiteParameter("@mspace"), "前台消费");
                        mList.Add(new SQLiteParameter("@KInterID"),tKInterID);
                        mList.Add(new SQLiteParameter("@FBillNo"),sBillNOTemp);
                        mList.Add(new SQLiteParameter("@FBillAmount"),0);
                        mList.Add(new SQLiteParameter("@FPayTypeID"),1);
                        mList.Add(new SQLiteParameter("@mDatatype"), -1);
                        mList.Add(new SQLiteParameter("@FStockID"), SysVar.iStockID);
                        mList.Add(new SQLiteParameter("@FPosClassID"), hClassID);
                        mList.Add(new SQLiteParameter("@FEntryID"), 0);
                        mList.Add(new SQLiteParameter("@POS_Trace"), SysVar.mPOS_Trace);
                        mList.Add(new SQLiteParameter("@mInterID"),sPosKInterID);
                        mList.Add(new SQLiteParameter("@FStatus"),91);
                        mList.Add(new SQLiteParameter("@FBillOrderID"),sBillOrderID);
                        mList.Add(new SQLiteParameter("@FCurrentStateID"),0);
                        DataHelperLocal.ExecuteSQL(sSql, mList.Get_List());

                    }
                    catch (Exception ex)
                    {

                        // A failed insert is logged with the order number and stops the payment
                        // before the row is flagged, so a retry asks for a new order.
                        new frmDataExchange().A_AddLog("储值消费失败." + sBillNOTemp + "   " + ex.Message);
                        MessageBox.Show(ex.Message);
                        return mDealNo;
                    }

                    #region 保存会员储值收银消费
                    // The row is marked with FPayFlag 0 and the order ID, so a later retry finds
                    // it through getBillOrderID.
                    A_SetPayFlag(1, sBillNOTemp, 0, sBillOrderID, 0);
                    #endregion
                }
                else
                    tKInterID = getSpareJeID(sBillOrderID);

                // The deduction itself is requested with the local row key. On the retry path
                // sBillNOTemp is still empty here and is filled from the reply below.
                MemberRechargeModel tRecharggeclass = new MemberRechargeModel(iMemberID, sBillOrderID, -1, 2, dAmount, 0, 0, 0, 0, 0, 
                    SysVar.iClassID, 0,"前台消费扣减金额", 0, tKInterID,0,Member.getMemberNumber(iMemberID), new decimal(0));
                sTable = SysWcfSeviceMember.SetMemberRecharge(tRecharggeclass, ref sBankNo, sBillNOTemp);

                // With no reply from the recharge call, the order status is queried separately,
                // and the method waits for that query before going on.
                if (sTable == null || sTable.Rows.Count == 0)
                {
                    memberBll = new Member();
                    Tuple<long, int, string, string> param = new Tuple<long, int, string, string>(sBillOrderID, 1, sBankNo, sBillNOTemp);
                    // The status check runs on a worker task, but Task.WaitAll blocks the UI
                    // thread until it ends, with the overlay still shown.
                    var task = Task.Factory.StartNew(() => memberBll.CheckRechargeStatus(param));
                    Task.WaitAll(task);
                    sTable = memberBll.ResultTable;
                   
                }
                if (sTable != null&&sTable.Rows.Count>0 && CommFunc.ConvertDBNullToInt32(sTable.Rows[0]["FCurrentStateID"]) < 0)
                {
                    MessageBox.Show(CommFunc.ConvertDBNullToString(sTable.Rows[0]["FMessage"]));
                    return mDealNo;
                }


                // A status below 82 is treated as not completed. The message asks staff to check
                // the balance by hand, since the remote side may already have deducted it.
                if (sTable == null || sTable.Rows.Count == 0 || CommFunc.ConvertDBNullToInt32(sTable.Rows[0]["FStatus"]) < 82)
                {
                    MessageBox.Show("会员充值无返回值，充值失败！请后台检查会员余额，如果已扣请退回。", "提示：");
                    return mDealNo;
                }

                DataRow dr = sTable.Rows[0];
                // FItemID in the reply is the member the server charged.
                int iItemID = CommFunc.ConvertDBNullToInt32(dr["FItemID"]);

                if (iItemID < 0)
                {
                    MessageBox.Show(CommFunc.ConvertDBNullToString(dr["FMessage"]));
                    return mDealNo;
                }
                // FEntryID is the deposit ID returned to the caller. FSheAmount and FSheBakAmount
                // are copied into the local row.
                sMemberDepositID = CommFunc.ConvertDBNullToInt64(dr["FEntryID"]);
                decimal FSheAmount = CommFunc.ConvertDBNullToDecimal(dr["FSheAmount"]);
                decimal FSheBakAmount = CommFunc.ConvertDBNullToDecimal(dr["FSheBakAmount"]);

                // The reply must name the same member that was charged. Otherwise the payment is
                // refused with the server's message.
                if (iItemID != iMemberID || iItemID < 0)
                {
                    string message = CommFunc.ConvertDBNullToString(dr["FMessage"]);
                    MessageBox.Show(message, "提示：");
                    return mDealNo;
                }

                if (sBillNOTemp == "") 
                    sBillNOTemp = CommFunc.ConvertDBNullToString(dr["FBillNo"]);


                // The local row gets the deposit ID and the two amounts from the reply.
                sSql = @"update VIP_SpareJe set FEntryID={1},FSheAmount={2},FSheBakAmount={3} where KInterID = {0};  
                                Select KInterID From VIP_SpareJe Where KInterID = {0}";
                sSql = string.Format(sSql, tKInterID, sMemberDepositID, FSheAmount, FSheBakAmount);
                DataTable qtTemp = DataHelperLocal.GetDataTable(sSql);



                decimal dTotalAmount = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
                decimal dQty = CommFunc.ConvertDBNullToDecimal(dr["FQty"]);
                decimal dPoint = CommFunc.ConvertDBNullToDecimal(dr["FPoint"]);//此参数用于流水更新，

                service = new SysMemberService();
                // The member's amount, quantity and points from the reply are stored locally
                // through SavePosBase_MemberAmount.
                service.SavePosBase_MemberAmount(iItemID, dTotalAmount, dQty, dPoint);


                // Success returns the order bill number, which the caller stores in mFBillOrderNo.
                return sBillNOTemp;
            }
            catch (Exception ex)
            {
                SysFunction.WriteWxPayLog(ex.Message, 0, 0, true);
                MessageBox.Show(ex.Message, "错误");
                return mDealNo;
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
        }

        private void GetChangeAmt()
        {
            double v = 0;
            // An empty or non-numeric entry box returns at once and leaves the change label as it
            // was.
            if (!double.TryParse(txtSendKey.Text, out v))
                return;
            SysClass mClass = new SysClass();
            mClass.SetLedShow(CommFunc.ConvertDBNullToDecimal(txtSendKey.Text).ToString(@"#0.00"), 2);
            decimal dThisCash = 0;

            // The entry counts as cash when the chosen pay ID is 0 or the method is named cash.
            if (CommFunc.ConvertDBNullToInt32(lbType.Tag) == 0 || lbType.Text == "现金")
            {
                // Text still in the entry box counts as cash tendered only while cash is the
                // selected method, so the change updates live as the cashier types.
                dThisCash = txtSendKey.Text == "" ? 0 : CommFunc.ConvertDBNullToDecimal(txtSendKey.Text);
            }
            DataTable dtTemp = (DataTable)gridBalace.DataSource;
            // Cash rows (FPayIndex 0) and all other rows are summed separately, from their
            // tendered FPayAmount.
            object objCash = dtTemp.Compute("sum(FPayAmount)", "FPayIndex=0");
            objCash = (objCash == null ? 0 : objCash);
            objCash = (objCash == System.DBNull.Value ? 0 : objCash);

            object objOther = dtTemp.Compute("sum(FPayAmount)", "FPayIndex<>0");
            objOther = (objOther == null ? 0 : objOther);
            objOther = (objOther == System.DBNull.Value ? 0 : objOther);

            decimal hRealAmt = CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text);

            // Cash gives change only for the part not already covered by other payments. For
            // example, with 100 due, 60 by card and 50 cash, the change is 10.
            if (hRealAmt - CommFunc.ConvertDBNullToDecimal(objOther) >= (CommFunc.ConvertDBNullToDecimal(objCash) + dThisCash))
            {
                lblChangeAmt.Text = "0.00";
            }
            else
            {
                lblChangeAmt.Text = (CommFunc.ConvertDBNullToDecimal(objCash) + dThisCash + CommFunc.ConvertDBNullToDecimal(objOther) - hRealAmt).ToString("#0.00##");
            }

        }

        private void frmSetBalance_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Escape closes the form, though FormClosing may still cancel it.
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }


        private void txtMoney_TextChanged(object sender, EventArgs e)
        {
            // The change updates on every edit.
            GetChangeAmt();
        }


        private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (8), Enter (13), the minus sign and the decimal point reach
            // the box.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != 13 && e.KeyChar != '-' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // A minus sign is accepted only as the first character, and only once. A decimal point
            // is accepted only once.
            if (e.KeyChar == '-' && (((TextBox)sender).SelectionStart != 0 || ((TextBox)sender).Text.IndexOf("-") >= 0))
                e.Handled = true;
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf(".") >= 0)
                e.Handled = true;

        }

        private void frmSetBalance_Load(object sender, EventArgs e)
        {
            // dtSlaver must hold at least one item. Its first name is passed to the payment
            // dialogs as the product.
            FirstProduct = dtSlaver.Rows[0]["mFName"].ToString();
            lbl_Yes.Image = null;

            // bCreditFlag sets the starting menu state: Tag "0" with the short form, Tag "1" with
            // the taller one.
            if (!SysVar.bCreditFlag)
            {
                lbl_menu.Tag = "0";
                this.Height = 575;
            }
            else
            {
                lbl_menu.Tag = "1";
                this.Height = 620;
            }

            if (SysVar.mbPay_type == 0 && SysVar.mbPay_shopid != "8888")
            {
                int s = 0;
                Random rd = new Random(DateTime.Now.Millisecond + s);
                s = rd.Next(0, 30);
                this.Height += s;
                pnl_Main.Top = s;
                s = rd.Next(0, 80);
                lblAmount.Left = lblAmount.Left - s;
                lblRealAmt.Left = lblRealAmt.Left - s;
                lblChangeAmt.Left = lblChangeAmt.Left - s;
                mFrmHeight = this.Height;
            }
        }

        /// <summary>
        /// 关联会员卡支付
        /// </summary>
        /// <param name="hMemberID"></param>
        /// <returns></returns>
        private bool GetVip_PayType(string hMemberID)
        {
            // A card is offered only when a card number is entered and the amount due is positive.
            if (txtCardNo.Text == "")
                return false;

            if (CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) <= 0)
                return false;

            // Only members with a positive balance or FAmountFlag 1 are returned, and FPayAmount
            // is their balance.
            string sSql = string.Format(@"SELECT VIP_UserInfo.VIP_InterID, VIP_Group.VIPCardLx, VIP_Group.VG_mc,VIP_UserInfo.CardNo, 
                VIP_UserInfo.mSpareJe as FPayAmount,VIP_Group.FConsumeRatio FROM VIP_UserInfo left outer JOIN VIP_Group 
                ON VIP_UserInfo.VIP_VGID = VIP_Group.VGItemID where ((VIP_UserInfo.mSpareJe > 0) or (VIP_UserInfo.FAmountFlag = 1))
                and (VIP_UserInfo.VIP_InterID ={0})", hMemberID);
            DataTable mTable = DataHelperLocal.GetDataTable(sSql);

            //-------获取付款方式
            sSql = "SELECT mpayid, mpayname FROM PayTypeInfo WHERE (mpayindex = 1)";
            DataTable mPayType = DataHelperLocal.GetDataTable(sSql);

            if (mTable.Rows.Count == 0 || mPayType.Rows.Count == 0)
            {
                return false;
            }
            DataRow mRow = mTable.Rows[0];
            DataRow payRow = mPayType.Rows[0];
            // The balance is rounded to 2 places before it is compared with the amount due.
            decimal hCardAmount = Math.Round(CommFunc.ConvertDBNullToDecimal(mRow["FPayAmount"]), 2);
            int VIPCardLx = CommFunc.ConvertDBNullToInt32(mRow["VIPCardLx"]);

            #region 判断卡是否存钱并判断是否走自动支付

            if (hCardAmount >= CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) || (VIPCardLx == 14 && hCardAmount >= 1))
            {
                // The card is offered automatically when its balance covers the bill, or when the
                // card type is 14 and the balance is at least 1.
                lbType.Tag = payRow["mpayid"];
                lbType.Text = payRow["mpayname"].ToString();
                DataTable dtTemp = ((DataTable)gridBalace.DataSource);
                // totAmt sums the tendered amounts of all rows.
                decimal totAmt = CommFunc.ConvertDBNullToDecimal(dtTemp.Compute("sum(FPayAmount)", "FPayIndex >=0"));
                decimal dRatio = CommFunc.ConvertDBNullToDecimal(mRow["FConsumeRatio"]);
                // A consumption ratio between 0 and 1 caps the card share. For example, with a
                // ratio of 0.5 and 100 due, at most 50.00 is proposed.
                if (dRatio > 0 && dRatio < 1)
                {
                    decimal memberRatioAmt = CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) * dRatio;
                    if ((CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) - totAmt) > memberRatioAmt)
                    {
                        txtSendKey.Text = (memberRatioAmt).ToString("#0.00");
                        return true;
                    }
                }
                // Otherwise the whole remainder is proposed. The row is not added: true only means
                // the card was chosen and the amount filled in.
                txtSendKey.Text = (CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text) - totAmt).ToString("#0.00");
                return true;
            }
            //卡内余额不足
            else
            {
                // iMbPayShowFlag decides what happens when the balance is short. 0 warns. 1 offers
                // partial payment with the whole balance. 2 fills in the balance. 3 only selects
                // the card.
                switch (SysVar.iMbPayShowFlag)
                {
                    case 0:
                        if (hCardAmount < CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text))
                        {
                            MessageBox.Show("该储值卡的余额不足，将转现金支付。");
                        }
                        break;
                    case 1:
                        if (hCardAmount == 0)
                        {
                            MessageBox.Show("该储值卡的余额为0，将转现金支付。");
                        }
                        else
                        {//可选择部分支付，直接把卡支付用完
                            string sSql1 = "该存储卡余额是[" + hCardAmount.ToString("#0.00") + "],确定要组合支付本单吗？";
                            if (MessageBox.Show(sSql1, "询问",
                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                lbType.Tag = payRow["mpayid"];
                                lbType.Text = payRow["mpayname"].ToString();
                                txtSendKey.Text = CommFunc.ConvertDBNullToDecimal(mRow["FPayAmount"]).ToString("#0.00");
                                // Case 1 adds the whole balance as a row at once.
                                AddBalance();//使用组合的自动支付
                                return true;
                            }
                        }
                        break;
                    case 2:
                        lbType.Tag = payRow["mpayid"];
                        lbType.Text = payRow["mpayname"].ToString();
                        txtSendKey.Text = CommFunc.ConvertDBNullToString(mRow["FPayAmount"]);
                        break;
                    case 3:
                        lbType.Tag = payRow["mpayid"];
                        lbType.Text = payRow["mpayname"].ToString();
                        break;
                }
                return false;
            }
            #endregion
        }

        /// <summary>
        /// 检测是否可以付款
        /// </summary>
        /// <param name="hMemberID"></param>
        /// <returns></returns>
        private bool CheckVip_PayType(string hMemberID, decimal dPayAmount)
        {
            // This reads the member without the balance filter used in GetVip_PayType, so a zero
            // balance still reaches the checks below. An unknown member is refused without a
            // message.
            string sSql = string.Format(@"SELECT VIP_UserInfo.VIP_InterID,VIP_UserInfo.mSpareJe,VIP_Group.VIPCardLx,
                VIP_Group.FConsumeRatio FROM VIP_UserInfo left outer JOIN VIP_Group 
                ON VIP_UserInfo.VIP_VGID = VIP_Group.VGItemID  
                where (VIP_UserInfo.VIP_InterID ={0})", hMemberID);
            DataTable mTable = DataHelperLocal.GetDataTable(sSql);

            if (mTable.Rows.Count == 0)
            {
                return false;
            }
            DataRow mRow = mTable.Rows[0];
            decimal dRatio = CommFunc.ConvertDBNullToDecimal(mRow["FConsumeRatio"]);
            if (dRatio > 0 && dRatio < 1)
            {
                DataTable mTable1 = (DataTable)gridBalace.DataSource;
                // Card use is the tendered total of existing card rows (FPayIndex 1) plus the new
                // amount.
                decimal memberUsedAmt = CommFunc.ConvertDBNullToDecimal(mTable1.Compute("sum(FPayAmount)", "FPayIndex=1")) + dPayAmount;
                decimal memberOrder = CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text);
                // Card payments in total must not exceed the ratio share of the bill. For example,
                // with a ratio of 0.5, 40 already on card, 20 more and 100 due, 60/100 is over the
                // cap and the payment is refused.
                if (memberOrder > 0 && (memberUsedAmt / memberOrder) > dRatio)
                {
                    decimal ratioAmount = memberOrder * dRatio;
                    string sShowMsg = string.Format("该储值卡的余额消费占比不能大于{0}(即{1})。", dRatio, ratioAmount);
                    MessageBox.Show(sShowMsg, "支付失败");
                    return false;
                }
            }

            decimal hCardAmount = CommFunc.ConvertDBNullToDecimal(mRow["mSpareJe"]);
            int VIPCardLx = CommFunc.ConvertDBNullToInt32(mRow["VIPCardLx"]);

            // Card type 14 with at least 1 in balance skips the balance check.
            if (VIPCardLx == 14 && hCardAmount >= 1) return true;
            if (hCardAmount < dPayAmount)
            {
                // A short balance only asks; Yes accepts the row anyway.
                string sShowMsg = "该存储卡余额是[" + hCardAmount.ToString("#0.00") + "],支付金额不足，要续继吗？";
                if (MessageBox.Show(sShowMsg, "询问",
                      MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    return true;
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 关联会员积分兑换
        /// </summary>
        /// <param name="hMemberID"></param>
        /// <returns></returns>
        private bool GetVip_PayConvert(string hMemberID)
        {
            // The offer needs the rebate-conversion flag and a member ID.
            if (hMemberID == "" || !SysVar.bRebateCvtFlag)
                return false;

            // The first active conversion rule (PRG_zdm 10) gives SalesJe, the points per unit of
            // cash.
            string sSql = "select PRG_zdm,SalesJe from VIP_PileRule where PRG_zdm = 10 and IsPile = 1 and SalesJe > 0";
            DataTable tpTemp = DataHelperLocal.GetDataTable(sSql);

            sSql = string.Format("select VIP_InterID,mSpareFs from VIP_UserInfo where VIP_InterID = {0}", hMemberID);
            DataTable dtIntegral = DataHelperLocal.GetDataTable(sSql);
            if (tpTemp.Rows.Count == 0 || dtIntegral.Rows.Count == 0)
                return false;
            // A member with fewer points than one unit gets no offer.
            if (CommFunc.ConvertDBNullToDecimal(tpTemp.Rows[0]["SalesJe"]) > CommFunc.ConvertDBNullToDecimal(dtIntegral.Rows[0]["mSpareFs"]))
                return false;

            decimal decIntegral = CommFunc.ConvertDBNullToDecimal(dtIntegral.Rows[0]["mSpareFs"]);//会员积分
            decimal dPayAmt = CommFunc.ConvertDBNullToDecimal(tpTemp.Rows[0]["SalesJe"]);//消费的积分

            // Points convert only in whole units of SalesJe. For example, 215 points at 10 per
            // unit gives 21.00, using 210 points.
            decimal decIntegralAmt = Math.Floor(decIntegral / dPayAmt);
            if (decIntegralAmt <= 0)
                return false;
            mIntConvert = decIntegralAmt * dPayAmt;
            lbl_IntConvert.Text = string.Format("{0}积分抵{1}元", mIntConvert, decIntegralAmt.ToString("#0.00"));
            // The panel only shows the offer. Taking it goes through btn_IntConvert_Click, where
            // GetMemberConvertAmt fetches the amounts again from the remote service.
            pnl_IntConvert.Visible = true;
            return true;
        }

        /// <summary>
        /// 设置付款方式标志
        /// </summary>
        /// <param name="iPayID">付款方式</param>
        /// <param name="sOrderNo">订单号</param>
        /// <param name="FPayFlag"></param>
        /// <returns></returns>
        private bool A_SetPayFlag(int iPayID, string sOrderNo, int FPayFlag, long sBillOrderID, long sMemberDepositID)
        {
            DataTable dtPay = (DataTable)gridBalace.DataSource;
            foreach (DataRow dr in dtPay.Rows)
            {
                // Every row of the given FPayIndex is rewritten, including rows flagged before.
                if (CommFunc.ConvertDBNullToInt32(dr["FPayIndex"]) == iPayID)
                {
                    dr["FPayFlag"] = FPayFlag;
                    // Terminal reference, trace, terminal ID and state are copied from the shared
                    // SysVar fields as they are at this moment.
                    dr["POS_Refno"] = SysVar.mPOS_Refno;
                    dr["POS_Trace"] = SysVar.mPOS_Trace;
                    dr["POS_POSID"] = SysVar.mPOS_POSID;
                    dr["FPayState"] = SysVar.mPOS_State;
                    dr["FMemberDepositID"] = sMemberDepositID;
                    dr["FBillOrderID"] = sBillOrderID;
                    dr["mFBillOrderNo"] = sOrderNo;
                    // For wallets, the card type is set to the wallet name before it is copied
                    // into the row.
                    if (SysVar.mPOS_PayIndex == 8)
                        SysVar.mPOS_CardType = "支付宝";
                    else if (SysVar.mPOS_PayIndex == 9)
                        SysVar.mPOS_CardType = "微信";
                    dr["POS_CardType"] = SysVar.mPOS_CardType;
                    if (iPayID == 8 || iPayID == 9)
                    {
                        // Mobile rows are rewritten with the channel actually used,
                        // SysVar.mPOS_PayIndex, so the saved pay type matches the wallet the
                        // customer scanned.
                        dr["FPayIndex"] = SysVar.mPOS_PayIndex;
                        dr["POS_PayID"] = SysVar.mPOS_PayIndex;
                        // A spoken confirmation names the wallet and the amount.
                        A_SetSpeechPayInfo(SysVar.mPOS_PayIndex, SysVar.mPOS_CardType, CommFunc.ConvertDBNullToDecimal(dr["POS_PayJe"]));
                    }
                    if (SysVar.mPOS_State == 1)
                        dr["POS_Space"] = "单边帐";
                    // After any method has been charged, closing the dialog asks for confirmation
                    // (see FormClosing).
                    bClosable = false;
                }
            }
            return true; ;
        }

        /// <summary>
        /// 语音提示。
        /// </summary>
        /// <param name="mPayName">银联模式下的支付方式</param>
        /// <param name="mPayAmount">支付金额</param>
        private void A_SetSpeechPayInfo(int mPayIndex, string mPayName, decimal mPayAmount)
        {
            //声音服务
            string sSound = mPayName + "支付" + SysClass.CmycurD(mPayAmount);
            // The phrase is the method name, the word for paying, and the amount converted by
            // CmycurD.
            SoundHelper.SetSpeechPayInfo(sSound);
        }

        /// <summary>
        /// 按确定键时，从Grid移除待支付的明细
        /// </summary>
        /// <returns></returns>
        private bool A_RemovePayInfo()
        {

            DataTable dt = (DataTable)gridBalace.DataSource;
            // Walks backwards, so removing a row does not shift the rows not yet visited.
            for (int i = gridBalace.Rows.Count; i > 0; i--)
            {
                // Unpaid rows are dropped without asking. Paid rows need a yes, because removing
                // them does not refund anything.
                if ((int)gridBalace.Rows[i - 1].Cells["FPayFlag"].Value == 0)
                {
                    gridBalace.Rows.RemoveAt(gridBalace.Rows[i - 1].Index);
                }
                else
                {
                    string payName = CommFunc.ConvertDBNullToString(gridBalace.Rows[i - 1].Cells["mpayname"].Value);
                    string sMessage = "付款方式【" + payName + "】已支付完成，要删除吗？";
                    if (MessageBox.Show(sMessage, "询问",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        gridBalace.Rows.RemoveAt(gridBalace.Rows[i - 1].Index);
                    }
                }
            }
            //reset balance
            return A_GetAmountState(dt);
        }

        /// <summary>
        /// 获得支付状态
        /// </summary>
        private bool A_GetAmountState(DataTable dt)
        {
            // The tendered total is written to PPayAmount. Below the real amount, the remainder is
            // prefilled, cash is selected and false is returned; otherwise the box is cleared and
            // true is returned. Unlike AddBalance, nothing is saved.
            object objTemp = dt.Compute("sum(FPayAmount)", "");
            objTemp = (objTemp == null ? 0 : objTemp);
            objTemp = (objTemp == System.DBNull.Value ? 0 : objTemp);

            dtMaster.Rows[0]["PPayAmount"] = objTemp;
            decimal hRealAmt = CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text);
            if (hRealAmt > CommFunc.ConvertDBNullToDecimal(objTemp))
            {
                txtSendKey.Text = (hRealAmt - CommFunc.ConvertDBNullToDecimal(objTemp)).ToString("#0.####");
                txtSendKey.Focus();
                txtSendKey.SelectAll();
                lbl_cash_Click(lbl_cash, null);
                GetChangeAmt();
                return false;
            }
            else
            {
                txtSendKey.Text = "";
                GetChangeAmt();
                return true;
            }
        }

        /// <summary>
        /// 销售消费赠送会员次卡
        /// </summary>
        /// <param name="mKInterID"></param>
        /// <param name="sMemberID"></param>
        /// <returns></returns>
        private bool A_SetMemberTimeGive(long mKInterID, decimal mPosAmount, long sMemberID)
        {
            //如果没有启用，则不判断会员消费了多少金额赠送会员次卡
            if (!SysVar.bType_TimeGive)
                return true;
            //匿名用户，则退出
            if (sMemberID < 1)
                return true;
            //消费金额小于等于0时，直接退出
            if (mPosAmount <= 0)
                return true;
            //是否存在会员次卡
            string mSql = @"select a.* from t_MemberTimeGive a left join t_MemberTime b on 
                a.FMemberTimeID = b.FItemID where a.FPosAmtMin <= {0} and a.FPosAmtMax >= {0} 
                and a.FDeleted = 1 and b.FDeleted = 1";
            // The amount is formatted into the SQL, selecting rules whose minimum and maximum
            // bracket it.
            mSql = string.Format(mSql, mPosAmount);
            DataTable mTable = DataHelperLocal.GetDataTable(mSql);
            if (mTable == null || mTable.Rows.Count == 0)
                return true;
            frmSelVipDeposit mfrmSelVipDeposit = new frmSelVipDeposit(sMemberID);
            mfrmSelVipDeposit.Owner = Owner as frmMainWin;
            mfrmSelVipDeposit.A_SetDataType(1, true);
            mfrmSelVipDeposit.iDataType = 1;
            // Only the first matching rule is sent, through A_SetAutoSend with its FMemberTimeID
            // and row.
            mfrmSelVipDeposit.A_SetAutoSend(CommFunc.ConvertDBNullToBtInt(mTable.Rows[0]["FMemberTimeID"]), mTable.Rows[0]);
            // The gift dialog must end with Yes. A failure only shows a message, because the sale
            // is already saved.
            if (mfrmSelVipDeposit.ShowDialog() != DialogResult.Yes)
            {
                MessageBox.Show("消费赠送次卡充值失败，请过后手动充值补录。");
                mfrmSelVipDeposit.Dispose();
                return false;
            }
            mfrmSelVipDeposit.Dispose();
            return true;
        }

        /// <summary>
        /// 会员赊账消费
        /// </summary>
        /// <param name="iMemberID"></param>
        /// <param name="dAmount"></param>
        /// <param name="sBillNo"></param>
        /// <returns></returns>
        private long A_SetMemberCreditAmt(long iMemberID, decimal dAmount, string sBillNo)
        {
            // The method index 19 and the key text are fixed, and the POS bill number is the
            // reference.
            MemberCreditModel handle = new MemberCreditModel(SysVar.iCorpID, SysVar.iUserID, iMemberID,
              19, dAmount, 1, 0, "FBillKey", sBillNo);
            DataTable dt = SysWcfSeviceMember.SetMemberCreditPay(handle);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("赊帐消费失败，远程服务器无法访问。");
                return 0;
            }
            // A negative FCreditID is a refusal, and its message is shown. Any failure returns 0.
            long mOrderID = CommFunc.ConvertDBNullToBtInt(dt.Rows[0]["FCreditID"]);
            if (mOrderID < 0)
            {
                MessageBox.Show("赊帐消费失败，错误：。" + CommFunc.ConvertDBNullToString(dt.Rows[0]["FMassage"]));
                return 0;
            }
            return mOrderID;
        }


        /// <summary>
        /// 编号返回处理
        /// </summary>
        /// <param name="mKInterID"></param>
        /// <returns></returns>
        private bool A_SetPosBillNo(long mKInterID)
        {
            //未启用
            if (SysVar.mFPosBillNoType == 0)
                return true;
            SysFunction mFunction = new SysFunction();
            // A new number from GetBillNoEx replaces the one allocated during payment. It is shown
            // in the owner window's bill box and written to the saved header.
            sPosBillNo = mFunction.GetBillNoEx("PosLastBillNo");
            (Owner as frmMainWin).txtBillNo.Text = sPosBillNo;
            string sqlPaySmore = "Update Pr_PosK Set PBillNo = @PBillNo where KInterID = @KInterID";
            Model.SqlParameterList mList = new Model.SqlParameterList();
            mList.Add(new SQLiteParameter("@PBillNo"), sPosBillNo);
            mList.Add(new SQLiteParameter("@KInterID"), mKInterID);
            DataHelperLocal.ExecuteSQL(sqlPaySmore, mList.Get_List());
            return true;
        }

        private decimal GetMemberConvertAmt()
        {
            decimal dDeposit = 0;

            int mVip_ID = CommFunc.ConvertDBNullToInt32(dtMaster.Rows[0]["mVIP_ID"]);

            // The member's convertible points and the points per unit are fetched remotely for
            // this corp, stock and member.
            string postcmd = string.Format("exec pr_Pos_GetMemberCashInt {0},{1},{2}",
               SysVar.iCorpID, SysVar.iStockID, mVip_ID);

            DataTable dtAble = SysWcfSevice.GetPosDataTableBySql(postcmd);
            if (dtAble == null || dtAble.Rows.Count == 0)
            {
                MessageBox.Show("没有会员可兑换的积分!", "提示");
                return 0;
            }
            DataRow dr = dtAble.Rows[0];
            decimal dAmount = CommFunc.ConvertDBNullToDecimal(dr["FPoint"]);
            decimal dNub = CommFunc.ConvertDBNullToDecimal(dr["FNubValue"]);
            decimal dPosAmt = CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text.ToString());
            // Convertible cash is floor(points / FNubValue), capped at the real amount. For
            // example, 250 points at 10 gives 25. With 18 due, 18 is offered.
            decimal dMaxAmt = Math.Floor(dAmount / dNub);
            decimal dThisAmt = dMaxAmt;
            if (dPosAmt < dMaxAmt)
                dThisAmt = dPosAmt;

            frmSelVipConvert frmSelect = new frmSelVipConvert();
            // The dialog is prefilled with the maximum, the proposed amount, the points balance,
            // the member name and the rate.
            frmSelect.txtTotalConvertAmt.Text = dMaxAmt.ToString("#0.00");
            frmSelect.txtThisConvertAmt.Text = dThisAmt.ToString("#0.00");
            frmSelect.txtSendKey.Text = dThisAmt.ToString("#0.00");
            frmSelect.txtIMemberntegral.Text = dAmount.ToString("#0.#");
            frmSelect.txtName.Text = CommFunc.ConvertDBNullToString(dr["FName"]);
            frmSelect.txtAmount.Text = CommFunc.ConvertDBNullToDecimal(dr["FNubValue"]).ToString("#0.00");

            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                dDeposit = CommFunc.ConvertDBNullToDecimal(frmSelect.txtSendKey.Text);
                // Points to deduct = accepted cash × FNubValue.
                dIntegralConvertAmt = dDeposit * CommFunc.ConvertDBNullToDecimal(dr["FNubValue"]);
            }
            frmSelect.Dispose();
            // Cancel returns 0, which makes AddBalance drop the entry.
            return dDeposit;
        }

        /// <summary>
        /// Works out the loyalty points earned by this sale from VIP_PileRule and y_AdjPointDetail,
        /// stores them on the Pr_PosK row, and returns them. The method returns 0 for an anonymous
        /// member, when the points box is unchecked, and on any error.
        /// </summary>
        private decimal SumVIP_PileRule(int hKinterID, int iMemberID, decimal dAmount, decimal mIntegralCvt)
        {
            //无会员的积分不返
            if (iMemberID == 0)
                return 0;
            // An unchecked points box awards nothing.
            if (!chb_PointFlag.Checked)
                return 0;
            decimal decIntegral = 0;
            // The work table is emptied first, because its rows are numbered from 1 on each call
            // and the sum below covers the whole table.
            string sSql = "Delete from VIP_PileRule_Made";
            DataHelperLocal.ExecuteSQL(sSql);
            SQLiteConnection l_connection = null;
            sSql = "select * from VIP_PileRule_Made";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            int mInterID = 1;
            // A separate connection and a command builder let dataAdapter.Update insert the new
            // work rows.
            l_connection = new SQLiteConnection(SysVar.sLocalCon);
            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
            dataAdapter.SelectCommand = new SQLiteCommand(sSql, l_connection);
            SQLiteCommandBuilder commandBuilder = new SQLiteCommandBuilder(dataAdapter);
            l_connection.Open();
            dataAdapter.Fill(dt);
            SysFunction mFunction = new SysFunction();
            decimal dShopRate = 1;  //当参加积分抵现活动时，不参加奖积分的促销
            try
            {
                // One work row is made per item line, numbered from 1. PileRule starts at 0 and
                // mFDataType at -1.
                foreach (DataRow dr in dtSlaver.Rows)
                {
                    DataRow mnewRow = dt.NewRow();
                    mnewRow["mInterID"] = mInterID;
                    mnewRow["mFitemID"] = dr["mFitemID"];
                    mnewRow["mFPrice"] = dr["mFPrice"];
                    // When points were converted to cash, every line's amount is scaled down by
                    // the unconverted share of the bill. For example, a bill of 100 with 20
                    // converted scales each line by 0.8. If dAmount is zero here, the division
                    // throws and the catch below swallows it, which returns 0 points.
                    if (mIntegralCvt > 0)
                        dShopRate = (dAmount - mIntegralCvt) / dAmount;

                    mnewRow["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]);
                    mnewRow["mFActualAmount"] = CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]) * dShopRate;
                    mnewRow["mFQty"] = dr["mFQty"];
                    mnewRow["PileRule"] = 0;
                    mnewRow["FLb_ID"] = dr["mlb_ID"];
                    mnewRow["mFDataType"] = -1;
                    mInterID++;
                    dt.Rows.Add(mnewRow);
                }
                // The rows are inserted before the rule updates, which work in SQL on the table.
                dataAdapter.Update(dt);
                dt.AcceptChanges();

                //判断如果是烟草行业，将烟草行业的商品积分置为0
                string sUpdateSql = "Delete from VIP_PileRule_Made where mFitemID IN (Select FItemID From ProductK where integral = -1);";

                // 按固定金额计算
                sSql = "SELECT SalesJe FROM VIP_PileRule WHERE (IsPile = 1) and (PRG_zdm = 0) and (SalesJe > 0)";
                // Rule updates are collected in sUpdateSql and run as one batch, so their order
                // matters: later updates overwrite or multiply earlier PileRule values.
                DataTable mTable = DataHelperLocal.GetDataTable(sSql);
                if (mTable.Rows.Count > 0)
                {
                    // For example, with SalesJe 10 a line with an actual amount of 57 earns 5.7.
                    decimal mPileRule = CommFunc.ConvertDBNullToDecimal(mTable.Rows[0]["SalesJe"]);
                    // The fixed-amount rule applies only to lines sold at or above list price
                    // (mFPrice <= mFActualPrice). The PRG_zdm = 3 rule below covers lines sold
                    // below list price.
                    sUpdateSql += string.Format("Update VIP_PileRule_Made Set PileRule = mFActualAmount/{0} where mFPrice <= mFActualPrice;", mPileRule);
                }

                //商品类积分
                sSql = "SELECT SalesJe FROM VIP_PileRule WHERE (IsPile = 1) and (PRG_zdm = 2)";
                // Product points run after the fixed-amount rule and overwrite PileRule on lines
                // whose product has a positive integral.
                DataTable FIntegralTable = DataHelperLocal.GetDataTable(sSql);
                if (FIntegralTable.Rows.Count > 0)
                {
                    // mFDataType picks the per-product formula. 0 means a fixed number of points
                    // per unit times the quantity. 1 means a percentage of the line amount. The
                    // default of -1 stays on lines whose product has no positive integral, so
                    // neither update touches them.
                    sUpdateSql += "update VIP_PileRule_Made set mFDataType = (select Int_other2 from ProductK where (ProductK.FItemID=VIP_PileRule_Made.mFitemID) AND ProductK.integral > 0);";
                    // For example, integral 5 and quantity 3 give 15 points for type 0, and
                    // integral 2 on an amount of 50 gives 1 point for type 1.
                    sUpdateSql += @"update VIP_PileRule_Made set PileRule = mFQty*(select integral from ProductK where (ProductK.FItemID=VIP_PileRule_Made.mFitemID) AND ProductK.integral > 0 and ProductK.Int_other2 = 0) where mFDataType = 0;";
                    sUpdateSql += @"update VIP_PileRule_Made set PileRule = mFActualAmount*(select integral/100 from ProductK where (ProductK.FItemID=VIP_PileRule_Made.mFitemID) AND ProductK.integral > 0 and ProductK.Int_other2 = 1) where mFDataType = 1;";
                }

                //按售价高低设置积分
                sSql = "SELECT SalesJe FROM VIP_PileRule WHERE (IsPile = 1) and (PRG_zdm = 3) and (SalesJe > 0)";
                DataTable mTableTm = DataHelperLocal.GetDataTable(sSql);
                if (mTableTm.Rows.Count > 0)
                {
                    decimal SalesJe = CommFunc.ConvertDBNullToDecimal(mTableTm.Rows[0]["SalesJe"]);
                    // Lines sold below list price earn their actual amount divided by SalesJe.
                    sUpdateSql += string.Format("Update VIP_PileRule_Made Set PileRule = mFActualAmount/{0} where mFPrice > mFActualPrice; ", SalesJe);
                }

                #region 专柜大类积分设置

                //注意默认的电脑日历时间
                sSql = "SELECT MEntryID,FPrice from y_AdjPointDetail where (FState = 1) and FStarTime <= datetime('now','localtime')  and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 0 and FDataType = 0 Order by MEntryID desc LIMIT 0,1";
                // Only the newest active store-wide adjustment (the highest MEntryID) for this
                // stock and corp is used.
                sSql = string.Format(sSql, SysVar.iStockID, SysVar.iCorpID);
                mTableTm = DataHelperLocal.GetDataTable(sSql);
                if (mTableTm.Rows.Count > 0)
                {
                    decimal FPrice = CommFunc.ConvertDBNullToDecimal(mTableTm.Rows[0]["FPrice"]);
                    // The store-wide multiplier is applied after the base rules, and the
                    // per-product multiplier after that. If a birthday multiplier also applies, it
                    // stacks on top, because every factor multiplies PileRule.
                    sUpdateSql += string.Format("Update VIP_PileRule_Made Set PileRule = PileRule * {0} ; ", FPrice);
                }
                #endregion

                #region 商品类积分设置
                // Only items with an active per-product adjustment are updated. Other items would
                // otherwise get a NULL factor from the subquery and lose their points.
                sUpdateSql += string.Format(" Update VIP_PileRule_Made Set PileRule = PileRule * (Select FPrice from y_AdjPointDetail where y_AdjPointDetail.FGoodID = VIP_PileRule_Made.mFitemID and (FState = 1) and FStarTime <= datetime('now','localtime')  and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 3 and FDataType = 0 order by MEntryID desc) where mFitemID In (Select FGoodID from y_AdjPointDetail where (FState = 1) and FStarTime <= datetime('now','localtime')  and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 3 and FDataType = 0)", SysVar.iStockID, SysVar.iCorpID);
                #endregion

                #region 会员生日积分设置
                //获取会员生日
                sSql = string.Format(@"select VIP_InterID from vip_userinfo where strftime('%m',Birthday) = strftime('%m',date()) 
                    and strftime('%d',Birthday) = strftime('%d',date()) and VIP_InterID = {0}", iMemberID);
                // The birthday test matches the month and day of Birthday against today's date.
                mTableTm = DataHelperLocal.GetDataTable(sSql);
                if (mTableTm.Rows.Count > 0)
                {
                    sSql = "SELECT MEntryID,FPrice from y_AdjPointDetail where (FState = 1) and FStarTime <= datetime('now','localtime')  and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 0 and FDataType = 1 Order by MEntryID desc LIMIT 0,1";
                    sSql = string.Format(sSql, SysVar.iStockID, SysVar.iCorpID);
                    mTableTm = DataHelperLocal.GetDataTable(sSql);
                    if (mTableTm.Rows.Count > 0)
                    {
                        decimal FPrice = CommFunc.ConvertDBNullToDecimal(mTableTm.Rows[0]["FPrice"]);
                        sUpdateSql += string.Format("Update VIP_PileRule_Made Set PileRule = PileRule * {0} ; ", FPrice);
                    }

                    #region 商品类积分设置
                    sUpdateSql += string.Format(" Update VIP_PileRule_Made Set PileRule = PileRule * (Select FPrice from y_AdjPointDetail where y_AdjPointDetail.FGoodID = VIP_PileRule_Made.mFitemID and (FState = 1) and FStarTime <= datetime('now','localtime')  and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 3 and FDataType = 1 order by MEntryID desc) where mFitemID In (Select FGoodID from y_AdjPointDetail where (FState = 1) and FStarTime <= datetime('now','localtime')  and FEndTime >= datetime('now','localtime') and FStockID = {0} and FCorpID = {1} and FRangeID = 3 and FDataType = 1)", SysVar.iStockID, SysVar.iCorpID);
                    #endregion
                }
                #endregion

                // All rule updates run in one call, after they are assembled.
                DataHelperLocal.ExecuteSQL(sUpdateSql);

                // 计算赠送积分
                sSql = "Select Sum(PileRule) as FIntegral from VIP_PileRule_Made";
                // The result is the sum of all lines in the work table, truncated toward zero.
                DataTable mTable1 = DataHelperLocal.GetDataTable(sSql);
                if (mTable1.Rows.Count > 0)
                {
                    long mIntegralTemp = 0;
                    if (CommFunc.ConvertDBNullToDecimal(mTable1.Rows[0]["FIntegral"]) < 0)
                    {
                        // Truncates toward zero on both signs, so a sum of 3.7 points gives 3 and
                        // -3.7 gives -3.
                        mIntegralTemp = (-Convert.ToInt64(Math.Floor(-CommFunc.ConvertDBNullToDecimal(mTable1.Rows[0]["FIntegral"]))));
                    }
                    else
                    {
                        mIntegralTemp = Convert.ToInt64(Math.Floor(CommFunc.ConvertDBNullToDecimal(mTable1.Rows[0]["FIntegral"])));
                    }
                    // Only a non-zero result is written to Pr_PosK. A zero leaves VIP_Integral as
                    // it was saved and returns 0.
                    if (mIntegralTemp != 0)
                    {
                        sSql = string.Format("Update Pr_PosK SET VIP_Integral = {0} Where KInterID = {1}", mIntegralTemp, hKinterID);
                        DataHelperLocal.ExecuteSQL(sSql);
                        decIntegral = (decimal)mIntegralTemp;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The connection is closed in every case. The work table keeps its rows until the
                // next call.
                l_connection.Close();
            }
            return decIntegral;
        }

        private void frmSetBalance_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape also closes the form from the key-down event.
            if (e.KeyValue == 27)
                this.Close();
        }

        private void frmSetBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shown only when some payment has already been charged and mFHostID is not negative.
            // Cancel keeps the dialog open.
            if (!bClosable && SysVar.mFHostID >= 0)
            {
                if (MessageBox.Show("部分结算方式已执行，要退出吗?", "请问：", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    txtSendKey.Focus();
                    e.Cancel = true;
                }
            }
        }

        private void tsm_ClearPay_Click(object sender, EventArgs e)
        {
            // Removes unpaid rows, asks about each paid row, then refreshes the totals.
            A_RemovePayInfo();
        }

        private void lbl_Number100_MouseDown(object sender, MouseEventArgs e)
        {
            // The label's Tag holds the quick amount, which replaces the whole entry.
            string sDisp = (sender as Label).Tag.ToString();
            txtSendKey.Text = sDisp;
            txtSendKey.Focus();
            // A caret position past the end moves the caret to the end of the text.
            txtSendKey.SelectionStart = 100;
        }

        private void lbl_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lbl_backspace_MouseDown(object sender, MouseEventArgs e)
        {
            // Labels cannot take focus, so the keystroke goes to the control that has it, normally
            // txtSendKey.
            SendKeys.Send("\b");
        }

        private void lbl_Number7_MouseDown(object sender, MouseEventArgs e)
        {
            // The digit in the label's Tag is typed at the caret of the focused control.
            string sDisp = (sender as Label).Tag.ToString();
            SendKeys.Send(sDisp);
        }

        private void lbl_Yes_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts the same as pressing OK.
            DoOK();
        }

        private void A_SetCouponPay()
        {
            // frmCouponPay works out the coupon amount from the items and the real amount.
            frmCouponPay frm = new frmCouponPay(dtSlaver, lblRealAmt.Text);
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                if (frm.mCouponPayAmt > 0)
                {
                    // The pay ID 17 and its name are fixed. AddBalance rejects the entry if
                    // PayTypeInfo has no mpayid 17.
                    lbType.Tag = "17";
                    lbType.Text = "券支付";
                    txtSendKey.Text = frm.mCouponPayAmt.ToString();
                    AddBalance();
                }
            }
            frm.Dispose();
        }

        private void lbl_cash_Click(object sender, EventArgs e)
        {
            // The button's Tag is the pay ID set by BindType.
            string sTag = (sender as Label).Tag.ToString();
            if (sTag == "")
            {
                MessageBox.Show("该支付方式未配置或未下载完成！");
            }
            if (CommFunc.ConvertDBNullToInt32(sTag) == 17)
            {
                A_SetCouponPay();
            }
            else
            {
                int payType = CommFunc.ConvertDBNullToInt32(sTag);
                // The switch only chooses the display name; unlisted IDs use the button's caption.
                switch (payType)
                {
                    case 0:
                        lbType.Text = "现金";
                        break;
                    case 2:
                        lbType.Text = "储值卡";
                        break;
                    case 3:
                        lbType.Text = "购物券";
                        break;
                    case 5:
                        lbType.Text = "银行卡";
                        break;
                    case 6:
                        lbType.Text = "其它";
                        break;
                    case 8:
                        lbType.Text = "支付宝";
                        break;
                    case 9:
                        lbType.Text = "微信支付";
                        break;
                    case 18:
                        // QuickPass is allowed only with mbPay_type 4, 6 or 11.
                        if ((SysVar.mbPay_type != 4) && (SysVar.mbPay_type != 6) && (SysVar.mbPay_type != 11))
                        {
                            MessageBox.Show("云闪付请使用收钱吧2.0或收钱吧WEBAPI,在参数设置->支付设置\n，如没有收钱吧帐号请联系软件服务商.");
                            return;
                        }
                        lbType.Text = "云闪付";
                        break;
                    case 19:
                        lbType.Text = "赊账";
                        break;
                    default:
                        lbType.Text = (sender as Label).Text;
                        break;
                }
                // mPOS_PayIndex is global, and A_SetPayFlag reads it later to relabel mobile rows.
                SysVar.mPOS_PayIndex = payType;
                lbType.Tag = payType;
                txtSendKey.Focus();
                txtSendKey.SelectionStart = 100;
                // The change is recomputed, because GetChangeAmt treats cash and non-cash entries
                // differently.
                GetChangeAmt();

                // Coupons, when bGetCouponID is set, and wallets without a preset scan code are
                // added right away, without waiting for Enter.
                if (SysVar.bGetCouponID > 0 && payType == 3)
                {
                    AddBalance();
                }
                else if ((payType == 8 || payType == 9) && string.IsNullOrEmpty(sMobilePayCode))
                {
                    AddBalance();
                }
            }
        }

        private void btn_IntConvert_Click(object sender, EventArgs e)
        {
            // The points method is the pay type with mpayindex 10.
            string sSql = "SELECT mpayid, mpayname FROM PayTypeInfo WHERE (mpayindex = 10)";
            DataTable tpTemp = DataHelperLocal.GetDataTable(sSql);
            if (tpTemp.Rows.Count == 0)
            {
                MessageBox.Show("会员积分兑换的付款方式不存在!");
                return;
            }

            DataRow mRow = tpTemp.Rows[0];
            lbType.Tag = CommFunc.ConvertDBNullToInt32(mRow["mpayid"]);
            lbType.Text = CommFunc.ConvertDBNullToString(mRow["mpayname"]);

            // The real amount is only a placeholder. AddBalance replaces it with the amount
            // confirmed in frmSelVipConvert.
            txtSendKey.Text = lblRealAmt.Text;
            AddBalance();
        }

        private void lbl_menu_Click(object sender, EventArgs e)
        {
            if (lbl_menu.Tag.ToString() == "0")
            {
                lbl_menu.Tag = "1";
                // Each toggle changes the height by 45 from mFrmHeight, so the toggles stay in
                // step with the starting height set in Load.
                this.Height = mFrmHeight + 45;
                mFrmHeight = this.Height;
            }
            else
            {
                lbl_menu.Tag = "0";
                this.Height = mFrmHeight - 45;
                mFrmHeight = this.Height;
            }
        }

        private void chb_PointFlag_Enter(object sender, EventArgs e)
        {
            // Focus goes straight back to the entry box, so typing continues there.
            txtSendKey.Focus();
            txtSendKey.SelectionStart = 100;
        }

        private void frmSetBalance_Shown(object sender, EventArgs e)
        {
        }
        
        private void GetCoupon()
        {        
            // Called from FormShowed only for a member with a positive bill amount. Modes 2 and 3
            // ask ConsumeCoupon which of the member's coupons fit this bill, and a null result
            // ends the step.
            decimal dBillAmount = CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text);
            DataTable selectDt = null;
            if (SysVar.bGetCouponID == 2 || SysVar.bGetCouponID == 3)
            {
                Data.ConsumeCoupon mConsumeCoupon = new POS.Data.ConsumeCoupon(VIP_CouponData, dtMaster, dtSlaver, dBillAmount);
                selectDt = mConsumeCoupon.getUseageCoupon();
                if (selectDt == null)
                    return;
            }
          

            // Mode 2 asks the cashier which of the matching coupons to use. Mode 3 applies every
            // coupon flagged FSFlag = 1 without asking.
            if (SysVar.bGetCouponID == 2 && selectDt.Rows.Count > 0)
                TipCoupon(selectDt, dBillAmount);
            else if (SysVar.bGetCouponID == 3 && selectDt.Rows.Count > 0)
                Consume(selectDt);

        }//购物券
        private void Consume(DataTable selectDt)
        {
            foreach (DataRow dr in selectDt.Rows)
            {
                // Each flagged coupon becomes a row. Once the rows cover the bill, setPaydata
                // saves the sale.
                if (CommFunc.ConvertDBNullToInt32(dr["FSFlag"]) == 1)

                    setPaydata(3, "购物券", dr);
               
            }         
          
        }
        private void TipCoupon(DataTable selectDt, decimal billAmount)
        {
            // frmAutoCoupon shows the coupons and the bill amount. Rows marked FSFlag 1 after OK
            // become coupon rows.
            frmAutoCoupon tipCoupon = new frmAutoCoupon();
            tipCoupon.setCouponData = selectDt;
            tipCoupon.billAmount = billAmount;
            if (tipCoupon.ShowDialog() == DialogResult.OK)
            {
                foreach (DataRow dr in selectDt.Rows)
                {
                    if (CommFunc.ConvertDBNullToInt32(dr["FSFlag"]) == 1)
                        setPaydata(3, "购物券", dr);
                }
            }
        }

        private void setPaydata(int FPayIndex, string PayName, DataRow CouponDr)
        {
            // The coupon's face value is capped at what is still due, the same rule AddBalance
            // uses.
            decimal amount = GetRealPay(CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text), CommFunc.ConvertDBNullToDecimal(CouponDr["FAmount"]));

            DataTable dtTemp = (DataTable)gridBalace.DataSource;
            // A coupon that adds nothing, because the bill is already covered, is skipped.
            if (amount == 0 && dtTemp.Rows.Count > 0)
                return;

            DataRow dr = dtTemp.NewRow();
            dr["MInterID"] = dtMaster.Rows[0]["KInterID"];
            // Here POS_PayID is the index 3 itself, whereas AddBalance stores the mpayid.
            dr["POS_PayID"] = FPayIndex;
            dr["FPayIndex"] = FPayIndex;
            dr["mpayname"] = PayName;
            dr["POS_PayJe"] = amount;
            dr["FPayAmount"] = CommFunc.ConvertDBNullToDecimal(CouponDr["FAmount"]);
            dr["POS_CardNo"] = CommFunc.ConvertDBNullToString(CouponDr["FNumber"]);
            dr["FCouSendID"] = CommFunc.ConvertDBNullToInt64(CouponDr["FItemID"]);
            dr["FPayFlag"] = 0;
            dr["FIntegralConvert"] = dIntegralConvertAmt;
            dtTemp.Rows.Add(dr);
            object obj = dtTemp.Compute("sum(FPayAmount)", "");
            obj = obj == null ? 0 : obj;
            obj = obj == System.DBNull.Value ? 0 : obj;

            dtMaster.Rows[0]["PPayAmount"] = obj;
            decimal hRealAmt = CommFunc.ConvertDBNullToDecimal(lblRealAmt.Text);


            if (hRealAmt > CommFunc.ConvertDBNullToDecimal(obj))
            {
                txtSendKey.Text = (hRealAmt - CommFunc.ConvertDBNullToDecimal(obj)).ToString("#0.####");
                txtSendKey.Focus();
                txtSendKey.SelectAll();
                lbl_cash_Click(lbl_cash, null);
                GetChangeAmt();
            }
            else
            {
                txtSendKey.Text = "";
                GetChangeAmt();
                // The bill is covered, so the sale is saved at once, as in AddBalance.
                A_SaveData();
            }
        }

        private void btnShe_Click(object sender, EventArgs e)
        {
            // Whole-bill credit needs a member.
            if (string.IsNullOrEmpty(txtCardNo.Text.Trim()))
            {
                MessageBox.Show("请先选择会员再赊账结算");
                return;
            }
                
            DataTable dtPay = (DataTable)gridBalace.DataSource;
            if (dtPay.Rows.Count > 0)
            {
                string sShowMsg = "已选择付款方式将被清除,确定要整单赊账吗?";
                if (MessageBox.Show(sShowMsg, "提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    return;
            }          

            // Whole-bill credit first clears every pay row, including rows already charged, once
            // the cashier confirms.
            dtPay.Rows.Clear();
            cmd.ShowOpaqueLayer(pnl_Main, 125, true);         
            try
            {
                // A temporary label with Tag 19 selects credit through lbl_cash_Click, as a button
                // would.
                Label lbl = new Label();
                lbl.Text = "赊账";
                lbl.Tag = 19;
              
                lbl_cash_Click(lbl, e);
                txtSendKey.Text = lblRealAmt.Text;
                // The member ID comes from txtCardNo.Tag.
                long vipinte = CommFunc.ConvertToBigInt(txtCardNo.Tag);
                // DoOK runs only when the member's credit limit covers the whole real amount.
                bool sign = new Data.Balance().CheckSheFlag(vipinte, CommFunc.ConvertDBNullToDecimal(txtSendKey.Text));          
                // DoOK finds the full amount in the entry box, so AddBalance adds one credit row
                // covering the bill and saves, which charges it in A_SaveData's credit step.
                if(sign) DoOK();
                else MessageBox.Show("将超出赊账额度");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }                
        }

        #region 删除已付款方式

        private void gridBalace_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = (DataTable)gridBalace.DataSource;
            int iCountRow = e.RowIndex;
            // The grid row index is used as the table row index, and the row is read before the
            // column is checked.
            DataRow drTemp = dt.Rows[iCountRow];
            //检测列是否是删除
            if (gridBalace.Columns[e.ColumnIndex].Name == "FBtn_Del")
            {
                // Unpaid rows are deleted at once. Paid rows ask first and are not refunded.
                if (CommFunc.ConvertDBNullToInt32(drTemp["FPayFlag"]) == 0)
                {
                    gridBalace.Rows.RemoveAt(gridBalace.Rows[iCountRow].Index);
                }
                else
                {
                    string payName = CommFunc.ConvertDBNullToString(gridBalace.Rows[iCountRow].Cells["mpayname"].Value);
                    string sMessage = "付款方式【" + payName + "】已支付完成，要删除吗？\r\n提示：如删除，不自动退回，请手动进行退款处理。";
                    if (MessageBox.Show(sMessage, "询问",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        gridBalace.Rows.RemoveAt(gridBalace.Rows[e.RowIndex].Index);
                    }
                }
                // Totals and the prefilled remainder are refreshed after any click on the delete
                // column.
                A_GetAmountState(dt);
            }
        }
        #endregion
    }
}
