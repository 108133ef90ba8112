/*
 * Loads one member into a lookup-and-edit dialog, either from the text in txtSendKey (card number
 * or phone) or from a member ID, through A_GetVipInfo. That method fills the group box and
 * switches the button set through A_SetCmdState. iVipID is the shared state: 0 means no member is
 * loaded, and most actions refuse to run until a lookup sets it. DoOK accepts a member and closes
 * the dialog with OK; btnSetCancel and btn_refund close it with No after resetting iVipID. Saving
 * builds a row with server column aliases, sends it through SysWcfSevice.SetPosMemberData, stores
 * it locally and reloads. Recharge, points, visit counts, exchange, password and refund open child
 * dialogs and reload on OK. Many handlers cast Owner to frmMainWin for a permission check, so the
 * dialog must be shown with such an owner.
 */
using System;

using System.Data;
using System.Windows.Forms;
using Loading;
using ControlLib;
using KSSecurity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using POS.CardInteface;

namespace POS
{
    public partial class frmSelVipUser : BaseForm.BaseForm
    {
        /// <summary>
        /// FSourceCorpID of the last member loaded by A_GetVipInfo. btn_edit_Click compares it with
        /// SysVar.iCorpID to refuse editing a member that belongs to another company.
        /// </summary>
        private int MemberCorpID = 0;
        /// <summary>
        /// Search box for card number or phone. Enter, F7, the keyboard button and btn_Yes all read
        /// it; A_GetVipInfo fills it with the card number when it is empty.
        /// </summary>
        public WaterTextBox txtSendKey;
        /// <summary>
        /// P_POS_VipUserInfo表的会员ID
        /// </summary>
        public long iVipID = 0;
        /// <summary>
        /// Set from the CardType column on each successful lookup and reset to 0 at the start of
        /// every lookup, so a failed lookup leaves 0.
        /// </summary>
        public int iCardType = 0;
        /// <summary>
        /// Value passed to the constructor. In frmSelVipUser_Shown, when no member ID is preset, it
        /// is copied into the card, name and phone boxes, and a non-empty value puts the form
        /// straight into an editable state. btnSave_Click declares a local of the same name that
        /// hides this field.
        /// </summary>
        public string sNumber = "";
        /// <summary>
        /// Search text at the last successful load. DoOK reloads when txtSendKey differs from it,
        /// so a changed search text is never accepted together with the previously loaded member.
        /// </summary>
        public string sLastNumber = "";

        /// <summary>
        /// 编辑非可以通过此进入 0为加载模式，1为新增模式，自动进入新增会员对话框
        /// </summary>
        public int mDataType = 0;
        /// <summary>
        /// 加载命令类
        /// </summary>
        private OpaqueCommand cmd = new OpaqueCommand();
        /// <summary>
        /// 选择弹出会员卡充值窗口
        /// </summary>
        /// <param name="hNumber">临时卡编码</param>
        public frmSelVipUser(string hNumber)
        {
            // The combo items come from InitializeComponent, so the index 0 selections below must
            // follow it; they pick the first sex and the first discount-type entry.
            InitializeComponent();
            sNumber = hNumber;
            cmb_sex.SelectedIndex = 0;
            cmb_VIPCardLx.SelectedIndex = 0;
        }
        /// <summary>
        /// 窗体显示后设置光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            // Puts the caret in the search box after the base class has finished its own show
            // handling, so typed or card-reader input lands there.
            txtSendKey.Focus();
        }
        /// <summary>
        /// Clears the form, then loads one member by card or phone text (sCode) or by ID
        /// (sMemberID), and switches the buttons to default mode. When sCode is empty, no ID is given
        /// and a card reader is configured, the card is read first and its number replaces sCode.
        /// </summary>
        protected void A_GetVipInfo(string sCode, long sMemberID)
        {
            // Clearing first sets iVipID to 0 and empties the fields. Every early return below
            // therefore leaves the form with no member, which DoOK and the iVipID checks elsewhere
            // rely on.
            A_ClearContrl();
            iCardType = 0;
            string mCard = "";
            decimal dAmt = 0;
            decimal dPoint = 0;
            decimal Account = 0;
            string mMsg = "";
            bool bResult = false;
            // The card reader is consulted only when nothing was typed, no ID was given and a
            // reader is configured. Otherwise the typed code or the ID drives the lookup.
            if (sCode == "" && sMemberID == 0 && SysVar.iCardReaderID > 0)
            {
                // ReadMemberCard fills the card number, amounts and message through ref
                // parameters. On failure its message is shown and the lookup stops.
                bResult = mwrf32.ReadMemberCard(ref mCard, ref dAmt, ref dPoint, ref Account, ref mMsg);
                if (!bResult)
                {
                    MessageBox.Show(mMsg);
                    txtSendKey.Focus();
                    return;
                }
                // The card number read from the reader becomes the lookup code. bResult stays
                // true, so the card's own number and balance override the database values further
                // down.
                sCode = mCard;
            }
            // Reached with an empty code when no reader is configured, or after a reader read that
            // returned an empty number.
            if (sCode == "" && sMemberID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            SysMemberService mService = new SysMemberService();
            DataTable dt = mService.GetMemberInfo(sCode, sMemberID, true);
            // A null or empty result leaves the cleared form and iVipID at 0.
            if (dt == null || dt.Rows.Count <= 0)
            {
                MessageBox.Show("该会员不存在！");
                return;
            }
            DataRow dr = dt.Rows[0];
            MemberCorpID = CommFunc.ConvertDBNullToInt32(dr["FSourceCorpID"]);
            // Must run before mSpareJe is read for txtSpareJe below; it is given the FAmountStr
            // and mSpareJe column names of this row.
            Security.DecryptRow(dr, "FAmountStr", "mSpareJe");
            iCardType = CommFunc.ConvertDBNullToInt32(dr["CardType"].ToString());
            txtCardNo.Text = CommFunc.ConvertDBNullToString(dr["CardNo"]);
            // Fills the search box only when it is empty, so text the user typed, such as a phone
            // number, is kept as typed and later becomes sLastNumber.
            if (txtSendKey.Text == "") txtSendKey.Text = CommFunc.ConvertDBNullToString(dr["CardNo"]);
            txtUserName.Text = CommFunc.ConvertDBNullToString(dr["UserName"]);
            // VGItemID is a BIGINT column; Mono matches SelectedValue by equal type as well as value.
            cmb_MemberClass.SelectedValue = CommFunc.ConvertDBNullToInt64(dr["VIP_VGID"]);
            // When cmb_MemberClass is enabled, the SelectedValue assignment above raises
            // SelectedIndexChanged, which writes the class discount into nud_Discount. Assigning
            // VIPagio afterwards keeps the member's own discount. nud_Discount allows 0 to 1 by
            // the designer settings, so a stored value outside that range makes this assignment
            // throw.
            nud_Discount.Value = CommFunc.ConvertDBNullToDecimal(dr["VIPagio"]);
            txtTelephone.Text = CommFunc.ConvertDBNullToString(dr["Telephone"]);
            dt_EndDate.Value = CommFunc.ConvertDBNullToDateTime(dr["EndDate"]);
            txt_Remark.Text = CommFunc.ConvertDBNullToString(dr["FRemark"]);
            dtBirthDay.Value = CommFunc.ConvertDBNullToDateTime(dr["Birthday"]);
            // The format keeps two decimals with at least one integer digit, for example 12.5
            // becomes "12.50" and 0 becomes "0.00".
            txtSpareFs.Text = CommFunc.ConvertDBNullToDecimal(dr["mSpareFs"].ToString()).ToString("#0.00");
            txtSpareJe.Text = CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"].ToString()).ToString("#0.00");
            txtEmail.Text = CommFunc.ConvertDBNullToString(dr["Email"]);
            txtAdress.Text = CommFunc.ConvertDBNullToString(dr["Address"]);
            txt_MemberTimes.Text = CommFunc.ConvertDBNullToString(dr["FQty"]);
            // FSex is used directly as the index into cmb_sex's two items: 0 selects the first and
            // 1 the second.
            cmb_sex.SelectedIndex = CommFunc.ConvertDBNullToBtInt(dr["FSex"]);
            
            A_GetClassDiscount(CommFunc.ConvertDBNullToBtInt(dr["VIP_VGID"]));
            // After a card read, the card's own number and its Account balance replace the
            // database values shown. For example, an Account of 30 shows as "30.00".
            if (bResult)
            {
                txtCardNo.Text = mCard;
                txtSpareJe.Text = Account.ToString("#0.00"); ;
            }
            // A stored face URL relabels the face button. Otherwise it keeps its current text.
            if (!string.IsNullOrEmpty(CommFunc.ConvertDBNullToString(dr["FFaceUrl"])))
            {//人脸登记之后修改按钮名称
                btnGetFace.Text = "更新人脸";
            }
            // iVipID is assigned only after all fields are filled, so any failure above leaves it
            // at 0.
            iVipID = CommFunc.ConvertDBNullToInt32(dr["VIP_InterID"]);
            // Shows the introducer without a not-found message. A parent ID of 0 or less skips the
            // lookup and leaves the cleared introducer box.
            A_GetParentMember(CommFunc.ConvertDBNullToInt64(dr["FParentID"]), false);
            // Remembers which search text produced this member, for the comparison in DoOK.
            sLastNumber = txtSendKey.Text;
            // A loaded member is shown read-only in the default button mode until Edit is pressed.
            A_SetMemberInfoState(false);
            A_SetCmdState(0);
            txtSendKey.Focus(); 
            // A start past the text length is clamped by TextBox to the end, so this puts the
            // caret after the search text.
            txtSendKey.SelectionStart = 500 ;
        }

        /// <summary>
        /// Looks the introducer up in the local VIP_UserInfo table by ID. A hit stores the ID in
        /// txt_ParentMb.Tag, which btnSave_Click reads back as FParentID.
        /// </summary>
        private void A_GetParentMember(long sParentID, bool isShowMsg)
        {
            if (sParentID <= 0) return;
            string sql = string.Format("select VIP_InterID,CardNo,UserName from VIP_UserInfo where VIP_InterID ={0}", sParentID);
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // The text shown is card number and name joined by a dot, for example card A001
                // and name Wang give "A001.Wang".
                txt_ParentMb.Tag = sParentID.ToString();
                txt_ParentMb.Text = CommFunc.ConvertDBNullToString(dr["CardNo"]) + "." + CommFunc.ConvertDBNullToString(dr["UserName"]);
            }
            else
            {
                // On a miss, Tag and text are not touched here; btn_GetParent_Click clears them
                // before calling, so the box ends up empty.
                if (isShowMsg) MessageBox.Show("会员不存在.");
            }
        }
        /// <summary>
        /// 重载对话框ok
        /// </summary>
        public override void DoOK()
        {
            // Reloads when nothing is loaded or the search text has changed since the last load,
            // so Enter or F5 after editing the search text selects the newly typed member.
            if (iVipID == 0 || sLastNumber != txtSendKey.Text) A_GetVipInfo(txtSendKey.Text, 0);
            // Stops when the reload found no member.
            if (iVipID == 0) return;
            // The end date is read back from the picker text and compared with the current time.
            // For example, a member who expired yesterday gets the message and the dialog stays
            // open.
            if (CommFunc.ConvertDBNullToDateTime(dt_EndDate.Text) < DateTime.Now)
            {
                MessageBox.Show("该会员已过有效期。");
                return;
            }
            // Setting DialogResult on a modal form closes it, and the caller sees OK with iVipID
            // set.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 充值卡输入框回车操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSendKey_KeyDown(object sender, KeyEventArgs e)
        {
            
            int theKey = e.KeyValue;
            // Only Enter (key value 13) acts; every other key passes through.
            if (theKey != 13) return;
            // The first Enter loads a member and the second Enter, with a member loaded, confirms
            // through DoOK.
            if (iVipID == 0)
            {
                A_GetVipInfo(txtSendKey.Text, 0);
            }
            else
            {
                DoOK();
            }
        }

        /// <summary>
        /// 获取会员资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetVipCard_Click(object sender, EventArgs e)
        {
            // Looks up by the search text only (ID 0). An empty box falls through to the card
            // reader inside A_GetVipInfo.
            A_GetVipInfo(txtSendKey.Text, 0);
        }

        /// <summary>
        /// 全局快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSelVipUser_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so the form sees these keys before the focused
            // control. Most function keys act only when their button is visible, so the
            // A_SetCmdState mode also gates the shortcuts.
            switch (e.KeyValue)
            {
                // Esc closes in every mode, including while editing.
                case 27://Esc
                    Close();
                    break;
                case 45://Ins
                    if (btnChangePsd.Visible) btnChangePsd_Click(null, null);
                    break;
                case 113://F2
                    if (btn_New.Visible) btn_New_Click(null, null);
                    break;
                case 114://F3
                    if (btn_edit.Visible) btn_edit_Click(null, null);
                    break;
                case 115://F4
                    if (btn_service.Visible) btn_service_Click(null, null);
                    break;
                case 116://F5
                    if (btn_Yes.Visible) btn_Yes_Click(null,null);
                    break;
                case 117://F6
                    if (btnSetCancel.Visible) btnSetCancel_Click(null, null);
                    break;
                // F7 does not check any button's visibility. With an empty search box it only
                // moves focus; otherwise it runs a lookup by the typed text.
                case 118://F7
                    if (txtSendKey.Text == "")
                    {
                        txtSendKey.Focus();
                    }
                    else
                    {
                        txtSendKey.Focus();
                        btnGetVipCard_Click(null, null);
                    }
                    break;
                case 119://F8
                    if (btnSpareJe.Visible) btnSpareJe_Click(null, null);
                    break;
                case 120://F9
                    if (btnSpareFs.Visible) btnSpareFs_Click(null, null);
                    break;
                case 121://F10
                    if (btn_AddTime.Visible) btn_AddTime_Click(null, null);
                    break;
                case 122://F11
                    if (btnSave.Visible) btnSave_Click(null, null);
                    break;
                case 123://F12
                    if (btn_EditCancel.Visible) btn_EditCancel_Click(null, null);
                    break;
                case 35://End
                    if (btn_PointExc.Visible) btn_PointExc_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// 会员充值积分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSpareFs_Click(object sender, EventArgs e)
        {
            // The owner's A_GetRsPos check with key mField_04 must pass first; the same key guards
            // recharge, visit counts and point exchange.
            if (!((frmMainWin)Owner).A_GetRsPos("mField_04")) return;
            if (iVipID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            // Data type 2 opens the deposit dialog for points.
            A_GetMemberRecharge(2);
        }

        /// <summary>
        /// Fills the class combo with this company's groups, where FDeleted &gt;= 0.
        /// </summary>
        private void A_BindMemberClass()
        {
            // Disabling first makes the SelectedIndexChanged events raised by the DataSource
            // assignment return early, because the handler checks Enabled.
            cmb_MemberClass.Enabled = false;
            string sql = "SELECT VGItemID,VG_mc from VIP_Group where FDeleted >= 0 and FSourceCorpID=" + SysVar.iCorpID;
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            cmb_MemberClass.DataSource = dt;
            cmb_MemberClass.ValueMember = "VGItemID";
            cmb_MemberClass.DisplayMember = "VG_mc";
            cmb_MemberClass.Enabled = true;
            // After re-enabling, the handler is called once explicitly, so the discount and
            // discount type follow the first bound class.
            cmb_MemberClass_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// 设置会员信息可修改
        /// </summary>
        /// <param name="bEnabed"></param>
        private void A_SetMemberInfoState(bool bEnabed)
        {
            // Enables or disables every input control in gbxInfo. Buttons are left alone, and
            // txtSendKey lives in pnl_From, so the search box stays usable. Read-only boxes such
            // as balance and points stay uneditable when enabled because ReadOnly is set.
            foreach (Control ctrl in gbxInfo.Controls)
            {
                if (ctrl is TextBox)
                {
                    (ctrl as TextBox).Enabled = bEnabed;
                }
                if (ctrl is RichTextBox)
                {
                    (ctrl as RichTextBox).Enabled = bEnabed;

                }
                if (ctrl is DateTimePicker)
                {
                    (ctrl as DateTimePicker).Enabled = bEnabed;

                }
                if (ctrl is ComboBox)
                {
                    (ctrl as ComboBox).Enabled = bEnabed;
                }
                if (ctrl is NumericUpDown)
                {
                    (ctrl as NumericUpDown).Enabled = bEnabed;
                }
                // The introducer picker button follows the same flag as the inputs.
                btn_GetParent.Enabled = bEnabed;
            }
            // Set after the loop so the discount-type combo stays disabled in every mode; its
            // value changes only through cmb_MemberClass_SelectedIndexChanged.
            cmb_VIPCardLx.Enabled = false;

        }

  


        /// <summary>
        /// 条码，二维码支付
        /// </summary>
        /// <param name="Amount"></param>
        /// <param name="sBillNo"></param>
        /// <param name="iPayType"></param>
        private string SetMobilePay(decimal Amount, string sBillNo, int iPayType)//0>>条码，1>>二维码
        {
            // iPayType selects the payment mode as noted on the signature, and the amount is
            // passed as text. The dialog is modal.
            POS.MobilePay.frmMobilePay mFrmMobilePay = new POS.MobilePay.frmMobilePay("购物券", Amount.ToString(), sBillNo, iPayType);
            mFrmMobilePay.ShowDialog();
            if (mFrmMobilePay.DialogResult == DialogResult.OK)
            {
                // On OK, returns the dialog's Result.Wosai_No; any other result returns an empty
                // string.
                return mFrmMobilePay.Result.Wosai_No;
            }
            else return "";

        }
        /// <summary>
        /// 设置储值跟积分数据
        /// </summary>
        /// <param name="iDataType">1为储值，2为积分</param>
        private void A_GetMemberRecharge(int iDataType)
        {

            // Opens the deposit dialog for the loaded member. The owner is passed on so the child
            // form can use the same main window. Data type 1 is stored value, 2 is points, and
            // btn_AddTime_Click passes 3.
            frmSelVipDeposit mFrmGetMember = new frmSelVipDeposit(iVipID);
            mFrmGetMember.Owner = (frmMainWin)Owner;
            mFrmGetMember.A_SetDataType(iDataType);
            mFrmGetMember.iDataType = iDataType;
            // Only the points mode gets its own title; the other modes keep the dialog's title.
            if (iDataType == 2) mFrmGetMember.Title = "会员积分";
            // On OK, the member is reloaded by the search text so the new balances show.
            if (mFrmGetMember.ShowDialog() == DialogResult.OK)
            {
                A_GetVipInfo(txtSendKey.Text, 0);
            }
            mFrmGetMember.Dispose();
        }

        /// <summary>
        /// 会员充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSpareJe_Click(object sender, EventArgs e)
        {
            if (!((frmMainWin)Owner).A_GetRsPos("mField_04")) return;
            // A SysVar.iClassID of 0 blocks recharging. The checks run in order: permission, then
            // this class check, then a loaded member.
            if (SysVar.iClassID == 0)
            {
                MessageBox.Show("系统未当班，不能充值！");
                return;
            }
            if (iVipID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            A_GetMemberRecharge(1);

        }

        /// <summary>
        /// 充积分自动充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSpareFsIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                btnSpareFs_Click(null, null);
            }
        }
        /// <summary>
        /// 充值金额自动充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSetRealAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                btnSpareJe_Click(null, null);
            }
        }
        /// <summary>
        /// 输入充值金额限制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSpareJeIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 48 || e.KeyChar > 57)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 8 || Convert.ToInt32(e.KeyChar) == 46)//小数点或退格
            {
                e.Handled = false;
            }
            if (Convert.ToInt32(e.KeyChar) == 46 && ((TextBox)sender).Text.IndexOf('.') > -1)//小数点
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 开窗初始化读卡器并绑定会员分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSelVipUser_Load(object sender, EventArgs e)
        {
            // The reader is opened only when one is configured and mwrf32.icdev is not positive,
            // so a device opened earlier is reused. A non-empty message from LoadReadCarder is
            // shown but does not stop the form from loading.
            if (SysVar.iCardReaderID > 0)
            {
                if (!(mwrf32.icdev > 0))
                {
                    string sMsg = mwrf32.LoadReadCarder();
                    if (sMsg != "") MessageBox.Show(sMsg);
                }
            }
            // The face button is shown for any faceCamera setting other than the value compared
            // here.
            if (SysVar.faceCamera != "不连接") btnGetFace.Visible = true;
            // Binding on Load, before Shown, gives cmb_MemberClass its values before
            // frmSelVipUser_Shown may call A_GetVipInfo and set SelectedValue.
            A_BindMemberClass();
        }

        private void btnPrin_Click(object sender, EventArgs e)
        {
            if (SysVar.iMemberAddAmountID > 0)
            {
                SysPrint mSysPrint = new SysPrint();
                mSysPrint.SetPrinMemberDeposit(SysVar.iMemberAddAmountID.ToString());
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            string iRs = "0";
            txtSendKey.Text = Security.Encrypt(iRs.ToString());
        }
        /// <summary>
        /// 取消消费
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetCancel_Click(object sender, EventArgs e)
        {
            // Requires the owner's mDepositRet permission.
            if (!((frmMainWin)Owner).A_GetRsPos("mDepositRet")) return;
            // iVipID is reset before closing with No, so a caller reading iVipID after the dialog
            // sees 0.
            iVipID = 0;
            DialogResult = DialogResult.No;

        }

        /// <summary>
        /// 改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangePsd_Click(object sender, EventArgs e)
        {
            if (!((frmMainWin)Owner).A_GetRsPos("mField_05")) return;
            // Needs both a card number in the box and a positive member ID.
            if (txtCardNo.Text.Trim() == "" || iVipID <= 0)
            {
                MessageBox.Show("请录入会员！");
                return;
            }
            frmSelVipUserPass mFrm = new frmSelVipUserPass(iVipID);
            mFrm.ShowDialog();
            mFrm.Dispose();

        }



        #region-------------------------------------------
        //第二层,保存，修改，取消，读卡                 ---
        #region-----------保存------------------------

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The layer shown over pnl_From is removed in the finally block, so every return
            // inside try, including a failed permission check, hides it again.
            cmd.ShowOpaqueLayer(pnl_From, 125, true);
            try
            {
                if (!((frmMainWin)Owner).A_GetRsPos("mField_05")) return;
                if (txtUserName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入会员姓名！");
                    txtUserName.Focus();
                    return;
                }
                // The class is checked by its display text, and SelectedValue below is read
                // without a null check.
                if (cmb_MemberClass.Text.Trim() == "")
                {
                    MessageBox.Show("请选择会员分类！");
                    txtUserName.Focus();
                    return;
                }

                string iClassID = cmb_MemberClass.SelectedValue.ToString();
                // This local hides the field of the same name. It falls back from card number to
                // phone to search text; for example, an empty card box with phone 123 saves 123 as
                // FNumber.
                string sNumber = txtCardNo.Text.Trim();
                if (sNumber == "") sNumber = txtTelephone.Text.Trim();
                if (sNumber == "") sNumber = txtSendKey.Text.Trim();

                if (sNumber == "")
                {
                    MessageBox.Show("会员卡号或手机号必填一个！");
                    txtCardNo.Focus();
                    return;
                }
                // Defaults to the current company. For an existing member it is replaced by the
                // local FSourceCorpID, so the local save keeps the member's original company.
                int corpId = SysVar.iCorpID;
                string sql;

                //验证会员不能重复
                if (iVipID == 0)
                {
                    // New members only: the server must have no live member in this company,
                    // FDeleted > 0, whose number or phone equals sNumber. Single quotes are
                    // doubled before the value is formatted into the literal.
                    sql = @"SELECT FItemID FROM t_Member where (FNumber = '{0}' or FPhone = '{0}') and FCorpID = {1} and FDeleted > 0";
                    sql =  String.Format(sql,sNumber.Replace("'", "''"),SysVar.iCorpID);
                    DataTable mDeltab = SysWcfSevice.GetPosDataTableBySql(sql);
                    if (mDeltab != null && mDeltab.Rows.Count > 0)
                    {
                        MessageBox.Show("该会员卡号已经存在，不能增加重复的会员卡！");
                        txtCardNo.Focus();
                        return;
                    }

                    // Placeholder {1} is the class ID and {0} is the company. The class must exist
                    // and be live on the server for this company.
                    sql = @"SELECT FItemID FROM t_MemberClass where FItemID = {1} and  FCorpID = {0} and FDeleted > 0";
                    sql = String.Format(sql, SysVar.iCorpID, iClassID);
                    DataTable mTab = SysWcfSevice.GetPosDataTableBySql(sql);
                  
                    if (mTab ==null || mTab.Rows.Count==0)
                    {
                        MessageBox.Show("该会员分类不存在或非本店会员分类！");
                        txtCardNo.Focus();
                        return;
                    }
                }
                else
                {
                    // Editing: if the local row is missing, corpId keeps the current company.
                    sql = @"SELECT FSourceCorpID FROM VIP_UserInfo where (VIP_InterID = {0})";
                    sql = String.Format(sql,  iVipID);
                    DataTable mTab = DataHelperLocal.GetDataTable(sql);
                    if (mTab.Rows.Count > 0)
                    {
                        corpId = CommFunc.ConvertDBNullToInt32(mTab.Rows[0]["FSourceCorpID"]);
                    }
                }


                //添加到服务器
                sql = @"Select VIP_InterID as FItemID,UserName as FName,Birthday as FBirthday,Telephone as FPhone,
                                Address as FAddress,Email as FEmail,VIP_InterID as FCorpID,FRemark,
                                CardNo as FNumber,VIPagio as FDiscount,VIP_VGID as FClassID,
                                EndDate as FEndTime,mSpareFs as FPoint,mSpareJe as FAmount,FPointFlag,FAmountFlag,
                                CardState as FDeleted,Password as FPassword,BeginDate as FStartTime,0 as FQty,0 as FParentID,FSex
                                From VIP_UserInfo where 1 = 0 ";
                // The 1 = 0 condition returns no rows but yields a table whose columns carry the
                // server-side aliases, so NewRow builds a row in the shape SetPosMemberData
                // receives.
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                DataRow dr = dt.NewRow();
                // Overwrites the FCorpID column, which the query aliased from VIP_InterID, with
                // the current company.
                dr["FCorpID"] = SysVar.iCorpID;
                // An iVipID of 0 here marks a new member; otherwise the loaded member's ID is
                // sent.
                dr["FItemID"] = iVipID;
                dr["FClassID"] = iClassID;
                dr["FNumber"] = sNumber;
                dr["FName"] = txtUserName.Text.Trim();
                dr["FDiscount"] = nud_Discount.Value;
                dr["FEndTime"] = dt_EndDate.Value;
                dr["FBirthday"] = dtBirthDay.Value;
                dr["FPhone"] = txtTelephone.Text.Trim();
                dr["FEmail"] = txtEmail.Text.Trim();
                dr["FAddress"] = txtAdress.Text.Trim();
                dr["FRemark"] = txt_Remark.Text.Trim();
                dr["FPoint"] = CommFunc.ConvertDBNullToDecimal(txtSpareFs.Text);
                dr["FPointFlag"] = 1;
                dr["FAmount"] = CommFunc.ConvertDBNullToDecimal(txtSpareJe.Text);
                dr["FAmountFlag"] = 1;
                dr["FQty"] = CommFunc.ConvertDBNullToDecimal(txt_MemberTimes.Text);
                // 1 passes the FDeleted > 0 filters used by the server queries in this file.
                dr["FDeleted"] = 1;
                dr["FPassword"] = "";
                dr["FStartTime"] = DateTime.Now;
                dr["FParentID"] = CommFunc.ConvertDBNullToInt64(txt_ParentMb.Tag);
                // The sex combo index (0 or 1) is stored as FSex, matching how A_GetVipInfo reads
                // it back.
                dr["FSex"] = CommFunc.ConvertDBNullToInt32(cmb_sex.SelectedIndex);
                dt.Rows.Add(dr);
                // A positive return is the member's ID on the server. Zero or less leaves the form
                // as it is, with no message.
                long iZjhyh = SysWcfSevice.SetPosMemberData(dt);
                if (iZjhyh > 0)
                {
                    //保存本地
                    SysMemberService mService = new SysMemberService();
                    // Saves the same row locally under the returned ID and corpId.
                    mService.SavePosBase_Member(dt, iZjhyh, corpId, "");
                    // Reloading by the returned ID sets iVipID for a new member and puts the form
                    // back into read-only default mode.
                    A_GetVipInfo(txtSendKey.Text, iZjhyh);
                    txtSendKey.Focus();
                }
            }
            catch (Exception E)
            {
                // Any exception during validation, the server call or the local save is shown as a
                // message; finally still hides the layer.
                MessageBox.Show(E.Message);
            }
            finally
            {
                cmd.HideOpaqueLayer(); //隐藏加载提示信息
            }
        }
        #endregion-
        #region-------修改，取消，新增按钮
        #region-------日常功能
        private void btn_AddTime_Click(object sender, EventArgs e)
        {
            // Same permission key and class check as recharge.
            if (!((frmMainWin)Owner).A_GetRsPos("mField_04")) return;
            if (SysVar.iClassID == 0)
            {
                MessageBox.Show("系统未当班，不能充值！");
                return;
            }
            if (iVipID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            // Opens the same deposit dialog with data type 3, the button's visit-count mode.
            A_GetMemberRecharge(3);

        }

        //新增，编辑，保存，取消 保存与编辑，取消与保存,关闭与确定
        //mDatatype = -1为新增模式 0为默认模式 1为模式  2为编辑模式
        public void A_SetCmdState(int mDatatype)
        {
            // -1 is no member loaded (New and Close visible), 0 is a loaded member, 1 is
            // new-member entry and 2 is editing. Cases 1 and 2 show Save and the edit-cancel
            // button. Case 1 does not touch btn_refund, so it keeps its previous visibility.
            // btn_service and btnGetVipCard are never changed here.
            switch (mDatatype)
            {
                case -1://新增模式
                    btnSpareJe.Visible = false;
                    btnSpareFs.Visible = false;
                    btn_AddTime.Visible = false;
                    btnChangePsd.Visible = false;
                    btnSetCancel.Visible = false;
                    btnSave.Visible = false;

                    btn_New.Visible = true;
                    btn_edit.Visible = false;
                    btn_EditCancel.Visible = false;
                    btn_Yes.Visible = false;
                    btn_Close.Visible = true;
                    btn_PointExc.Visible = false;
                    btn_Tag.Visible = false;
                    btn_refund.Visible = false;
                    break;
                case 0://默认模式
                    btnSpareJe.Visible = true;
                    btnSpareFs.Visible = true;
                    btn_AddTime.Visible = true;
                    btnChangePsd.Visible = true;
                    btnSetCancel.Visible = true;
                    btnSave.Visible = false;
                    btn_PointExc.Visible = true;

                    btn_New.Visible = true;
                    btn_edit.Visible = true;
                    btn_EditCancel.Visible = false;
                    btn_Close.Visible = false;
                    btn_Yes.Visible = true;
                    btn_Tag.Visible = true;
                    btn_refund.Visible = true;
                    break;
                case 1://新增模式
                    btnSpareJe.Visible = false;
                    btnSpareFs.Visible = false;
                    btn_AddTime.Visible = false;
                    btnChangePsd.Visible = false;
                    btnSetCancel.Visible = false;
                    btnSave.Visible = true;
                    btn_PointExc.Visible = false;

                    btn_New.Visible = false;
                    btn_edit.Visible = false;
                    btn_EditCancel.Visible = true;
                    btn_Yes.Visible = false;
                    btn_Close.Visible = true;
                    btn_Tag.Visible = false;
                    break;
                case 2://编辑模式
                    btnSpareJe.Visible = false;
                    btnSpareFs.Visible = false;
                    btn_AddTime.Visible = false;
                    btnChangePsd.Visible = false;
                    btnSetCancel.Visible = false;
                    btnSave.Visible = true;
                    btn_PointExc.Visible = false;

                    btn_New.Visible = false;
                    btn_edit.Visible = false;
                    btn_EditCancel.Visible = true;
                    btn_Yes.Visible = false;
                    btn_Close.Visible = true;
                    btn_Tag.Visible = true;
                    btn_refund.Visible = false;
                    break;

            }

        }

        private void A_ClearContrl()
        {
            // Resetting iVipID here makes a later save insert a new member and makes every guarded
            // action refuse until a lookup succeeds.
            iVipID = 0;
            txtCardNo.Text = "";
            txtUserName.Text = "";
            txtTelephone.Text = "";
            txtEmail.Text = "";
            txtAdress.Text = "";
            txt_Remark.Text = "";
            txtSpareFs.Text = "";
            txtSpareJe.Text = "";
            txt_MemberTimes.Text = "";
            // Setting the picker text parses the date string into its value.
            dt_EndDate.Text = "2099-01-01";
            txt_ParentMb.Text = "";
            txt_ParentMb.Tag = "";
            // The discount is reset to the selected class's discount, for example a class with
            // VG_agioval 0.9 shows 0.90. It becomes 0 when the class has no row.
            nud_Discount.Value = A_GetClassDiscount(CommFunc.ConvertDBNullToInt64(cmb_MemberClass.SelectedValue));
        }

        /// <summary>
        /// 获取会员等级折扣
        /// </summary>
        /// <param name="ClassID">会员等级</param>
        private decimal A_GetClassDiscount(long ClassID)
        {
            // Reads the class discount from the local VIP_Group table and returns 0 when no live
            // row matches.
            string sql = "SELECT VG_agioval,VIPCardLx from VIP_Group where FDeleted >= 0 and VGItemID=" + ClassID;
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt == null || dt.Rows.Count == 0) return 0;
            return CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["VG_agioval"]);

        }
        private void btn_New_Click(object sender, EventArgs e)
        {
            // Fields are enabled and the mode switched before clearing; clearing sets iVipID to 0,
            // so the next save creates a member.
            if (!((frmMainWin)Owner).A_GetRsPos("mField_05")) return;
            A_SetMemberInfoState(true);
            A_SetCmdState(1);
            A_ClearContrl();
            txtCardNo.Focus();
        }
        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (iVipID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            // Members whose source company differs from this one can be loaded and used but not
            // edited.
            if (MemberCorpID != SysVar.iCorpID)
            {
                MessageBox.Show("会员不属于本公司");
                return;
            }
            A_SetMemberInfoState(true);
            A_SetCmdState(2);
        }
        #endregion
        private void frmSelVipUser_Shown(object sender, EventArgs e)
        {
            // Gives the end-date picker a default before anything loads; a member load overwrites
            // it.
            dt_EndDate.Value = CommFunc.ConvertDBNullToDateTime("2099-12-01");
            // A caller can preset iVipID to open the dialog directly on that member.
            if (iVipID > 0)
            {
                A_GetVipInfo(txtSendKey.Text, iVipID);
            }
            else
            {
                //禁止编辑
                A_SetMemberInfoState(false);
                btnSave.Visible = false;

                //带入卡号到光标位置
                txtCardNo.Text = sNumber;
                txtUserName.Text = sNumber;
                txtTelephone.Text = sNumber;
                //如果有输入自动变为编辑状态
                if (sNumber != "")
                {
                    // With an incoming number, Save is shown and the fields enabled without
                    // calling A_SetCmdState, so the other buttons keep their designer visibility.
                    // iVipID is still 0, so saving creates a new member.
                    btnSave.Visible = true;
                    A_SetMemberInfoState(true);
                    txtUserName.Focus();
                    return;
                }
                //根据接收参数判断,跟界面初始化状态
                if (mDataType == 1)
                {
                    // mDataType 1 opens straight into new-member entry, still subject to the
                    // permission check inside btn_New_Click.
                    btn_New_Click(null, null);

                }
                else
                {
                    // Otherwise the dialog waits in no-member mode with focus on the search box.
                    A_SetCmdState(-1);
                    txtSendKey.Focus();
                }
            }
        }


        #endregion-----------
        #region---------键盘快捷键操作
        private void frmSelVipUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            //按enter转到tab
            if (e.KeyChar == 13 && txtCardNo.Enabled)
            {
                // txtCardNo.Enabled serves as the edit-mode test: while the fields are editable,
                // Enter is turned into Tab to move to the next field.
                SendKeys.Send("{tab}");
            }
        }

        #endregion-----------
        #region-----------取消修改按钮-----------

        //修改状态下不可以退出对话框,只能退出编辑
        private void btn_EditCancel_Click(object sender, EventArgs e)
        {
            // With a loaded member, cancelling reloads it, which discards the edits and restores
            // mode 0. With no member, the buttons return to mode -1.
            if (iVipID > 0)
            {
                A_GetVipInfo(txtSendKey.Text, iVipID);
            }
            else
            {
                A_SetCmdState(-1);
                txtSendKey.Focus();
            }
        }
        #endregion-----------
        #region---------确定 关闭
        #region---------指定controlbox以及KeyDown事件
        private void btn_Yes_Click(object sender, EventArgs e)
        {
            // Same two-step behaviour as Enter in the search box: first load, then confirm.
            if (iVipID == 0)
            {
                A_GetVipInfo(txtSendKey.Text, 0);
            }
            else
            {
                DoOK();
            }

        }
        #endregion
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region----------会员卡号输入和模拟键盘输入
        private void btn_KeyBoard_Click(object sender, EventArgs e)
        {
            // The on-screen input dialog's result replaces the search text. A non-empty result
            // starts a lookup at once.
            txtSendKey.Text = SysFunction.GetInpurCharKey(this, "请输入", "会员卡号/手机号:", false);
            if (txtSendKey.Text != "")
            {
                btnGetVipCard_Click(null, null);
            }
        }
        #endregion
        #endregion

        private void cmb_MemberClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early while the combo is disabled, which covers binding and the read-only
            // member view.
            if (!cmb_MemberClass.Enabled) return;
            long iVg = CommFunc.ConvertDBNullToBtInt(cmb_MemberClass.SelectedValue);
            string sql = string.Format("SELECT VGItemID,VG_agioval,VIPCardLx from VIP_Group where VGItemID = {0}", iVg);

            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                // Copies the class discount and uses VIPCardLx as the index into the four
                // discount-type items, for example 1 selects the second item.
                nud_Discount.Value = CommFunc.ConvertDBNullToDecimal(dt.Rows[0]["VG_agioval"]);
                cmb_VIPCardLx.SelectedIndex = CommFunc.ConvertDBNullToBtInt(dt.Rows[0]["VIPCardLx"]);
            }
        }
        #region--------兑换积分
        private void btn_PointExc_Click(object sender, EventArgs e)
        {
            if (!((frmMainWin)Owner).A_GetRsPos("mField_04")) return;
            if (iVipID == 0)
            {
                MessageBox.Show("没有选择会员！");
                return;
            }
            // Points are read back from the formatted text box. Zero, a negative value or an empty
            // box (converted here) blocks the exchange.
            decimal iPoint = CommFunc.ConvertDBNullToDecimal(txtSpareFs.Text);
            if (iPoint <= 0)
            {
                MessageBox.Show("没有可兑换的会员积分！");
                return;
            }
            frmGetMemberPointExc mFrmGetMember = new frmGetMemberPointExc(iVipID, txtCardNo.Text, txtUserName.Text, iPoint);
            mFrmGetMember.Owner = (frmMainWin)Owner;
            if (mFrmGetMember.ShowDialog() == DialogResult.OK)
            {
                // Reloads by ID after a successful exchange so the remaining points show.
                A_GetVipInfo(txtSendKey.Text, iVipID);
            }
            mFrmGetMember.Dispose();
        }
        #endregion
        #region---------绑定介绍人
        private void btn_GetParent_Click(object sender, EventArgs e)
        {
            // Cleared before the picker opens, so cancelling leaves the member with no introducer.
            txt_ParentMb.Tag = "";
            txt_ParentMb.Text = "";
            frmGetVipUser mFrmGetVipUser = new frmGetVipUser();
            if (mFrmGetVipUser.ShowDialog() == DialogResult.OK)
            {
                // The picked member's ID is read from the picker's txtResult text.
                long iParentID = CommFunc.ConvertDBNullToInt32(mFrmGetVipUser.txtResult.Text);
                A_GetParentMember(iParentID, true);
            }
            mFrmGetVipUser.Dispose();
        }
        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            POS.frmWin.frmMemberTag mFrm = new POS.frmWin.frmMemberTag();
            // The member ID is set before Binds so the tag list is bound for this member.
            mFrm.mMemberID = iVipID;
            mFrm.Binds();
            mFrm.ShowDialog();
            mFrm.Dispose();
        }

        private void btn_refund_Click(object sender, EventArgs e)
        {

            if (iVipID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            //退卡检测
            try
            {
                //检查次卡
                string sql = @"SELECT FMemberTimeID FROM t_MemberTimeTotal where FMemberID = {0} and FQty > 0";
                // First gate: the server must hold no visit-count rows with a positive quantity
                // for this member. Each null result below means the server call failed, and each
                // failure point shows its own numbered error.
                sql = String.Format(sql, iVipID);
                DataTable mDeltab = SysWcfSevice.GetPosDataTableBySql(sql);
                if (mDeltab == null)
                {
                    MessageBox.Show("错误1：远程服务器无法访问，返回值为空！");
                    return;
                }
                // Remaining visit counts open the consumption dialog. The same query is then run
                // again, and any row still left aborts the refund.
                if (mDeltab.Rows.Count > 0)
                {
                    MessageBox.Show("该会员有结余次卡，请注销次卡后再进行退卡操作！");
                    //会员次卡
                    frmSelVipConsume mFrm = new frmSelVipConsume(iVipID);
                    mFrm.Owner = (frmMainWin)Owner;
                    mFrm.ShowDialog();
                    mFrm.Dispose();
                    mDeltab = SysWcfSevice.GetPosDataTableBySql(sql);
                    if (mDeltab == null)
                    {
                        MessageBox.Show("错误2：远程服务器无法访问，返回值为空！");
                        return;
                    }
                    if (mDeltab.Rows.Count > 0) return;
                }

                //检查会员余额
                sql = @"SELECT a.FItemID, a.FCorpID, a.FAmount, b.FGiveAmt
                        FROM dbo.t_Member AS a with(NOLOCK) INNER JOIN
	                    dbo.t_MemberDetail AS b with(NOLOCK) ON a.FItemID = b.FItemID where a.FItemID = {0}";
                // Second gate: the server balance joined with the gift amount from the detail
                // table.
                sql = String.Format(sql, iVipID);
                mDeltab = SysWcfSevice.GetPosDataTableBySql(sql);
                if (mDeltab == null)
                {
                    MessageBox.Show("错误3：远程服务器无法访问，返回值为空！");
                    return;
                }
                // Only a positive balance needs handling. A member from another company is
                // refused; a member from this company goes through the refund dialog first.
                if (mDeltab.Rows.Count > 0 && CommFunc.ConvertDBNullToDecimal(mDeltab.Rows[0]["FAmount"]) > 0)
                {
                    if (CommFunc.ConvertDBNullToInt32(mDeltab.Rows[0]["FCorpID"]) != SysVar.iCorpID)
                    {
                        MessageBox.Show("该会员不是本店会员，不能退卡。");
                        return;
                    }
                    else
                    {
                        MessageBox.Show("该会员有储值余额，请注销退款后再进行退卡操作！");
                        DataRow dr = mDeltab.Rows[0];
                        // m1 is the gift part and m2 the rest of the balance. For example, FAmount
                        // 150 with FGiveAmt 50 gives m2 = 100 and m1 = 50.
                        decimal m1 = CommFunc.ConvertDBNullToDecimal(dr["FGiveAmt"]);
                        decimal m2 = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]) - m1;
                        frmSelVipDeposit mFrmGetMember = new frmSelVipDeposit(iVipID);
                        mFrmGetMember.Owner = (frmMainWin)Owner;
                        mFrmGetMember.A_SetDataType(1);
                        mFrmGetMember.iDataType = 1;
                        mFrmGetMember.Title = "会员退款";
                        mFrmGetMember.A_SetRefundShow(m2, m1);
                        if (mFrmGetMember.ShowDialog() == DialogResult.OK)
                        {
                            A_GetVipInfo(txtSendKey.Text, iVipID);
                        }
                        mFrmGetMember.Dispose();
                        // Re-checks the balance after the refund dialog; any positive amount left
                        // aborts the card return.
                        mDeltab = SysWcfSevice.GetPosDataTableBySql(sql);
                        if (mDeltab == null)
                        {
                            MessageBox.Show("错误4：远程服务器无法访问，返回值为空！");
                            return;
                        }
                        if (mDeltab.Rows.Count > 0 && CommFunc.ConvertDBNullToDecimal(mDeltab.Rows[0]["FAmount"]) > 0) return;
                    }
                }



                //退卡 
                string mMsg = "确定要为卡号[" + txtSendKey.Text.Trim() + "]进行退卡吗？";
                // Final confirmation shows the search text as the card number.
                if (MessageBox.Show(mMsg, "请问：", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) != DialogResult.OK) return;

                // Runs as one server batch. The member is marked returned only when both amount
                // and quantity are zero, with null counted as zero: number and phone get a prefix,
                // the name a marker, FDeleted becomes -1 and the modify time is stamped.
                // Exchange-list rows of type 9 for the company and its group companies get the
                // same timestamp. The final select returns FDeleted either way.
                sql = @"declare @FCorpID int declare @FItemID bigint
                            Select @FItemID = FItemID, @FCorpID = FCorpID from t_Member where FItemID = {0}
                            if exists(select * from t_Member where FItemID=@FItemID and isnull(FAmount,0)=0 and isnull(FQty,0)=0)
                            begin
                                declare @Timestamp bigint                                
			                    set @Timestamp = dbo.fn_GetTimestamp(getdate())
                                update t_Member set FNumber='t*'+FNumber,FName='退卡*'+FName,FDeleted=-1,FModifyTime=@Timestamp,FPhone = 't*'+FPhone where FItemID=@FItemID
                                update t_DataExchangeList set FLastTime=@Timestamp where (FCorpID=@FCorpID or  FCorpID in (
                                    select b.FSubCorpID from t_MemberGroupDetail a join t_MemberGroupDetail b on a.FGroupID=b.FGroupID 
                                    where a.FSubCorpID=@FCorpID and b.FDeleted>0 and a.FDeleted>0
                                )) and FDataType=9
                            end Select FItemID, FCorpID,FDeleted from t_Member where FItemID = @FItemID";
                sql = String.Format(sql, iVipID);
                DataTable mTab = SysWcfSevice.GetPosDataTableBySql(sql);
                if (mTab == null)
                {
                    MessageBox.Show("错误5：远程服务器无法访问，返回值为空！");
                    return;
                }
                // A negative FDeleted confirms the server change. The local row is then marked the
                // same way, using the || concatenation operator in the local SQL.
                if (mTab.Rows.Count > 0 && CommFunc.ConvertDBNullToInt32(mTab.Rows[0]["FDeleted"]) < 0)
                {
                    sql = "update VIP_UserInfo set CardNo='t*'||CardNo,UserName='退卡*'||UserName,CardState=-1,Telephone = 't*'||Telephone where VIP_InterID={0}";
                    sql = String.Format(sql, iVipID);
                    DataHelperLocal.ExecuteSQL(sql);
                    MessageBox.Show("会员退卡成功！");
                    // As with cancelling, iVipID is reset before closing with No, so the caller
                    // gets no member.
                    iVipID = 0;
                    DialogResult = DialogResult.No;
                }
                else
                {
                    // Any other outcome, such as a balance left on the server, reports failure and
                    // keeps the member loaded.
                    MessageBox.Show("会员退卡失败！");
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        private void btn_service_Click(object sender, EventArgs e)
        {

            if (iVipID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            // Opens the browser form with mode value 5 for this member and waits for it to close.
            frmWebBrowser mFrmWebBrowser = new frmWebBrowser(5, iVipID);
            mFrmWebBrowser.ShowDialog();
            mFrmWebBrowser.Dispose();
        }

        private void btnGetFace_Click(object sender, EventArgs e)
        {

            if (iVipID == 0)
            {
                MessageBox.Show("没有选择会员，请选择会员后入会员人脸。");
                return;
            }
            // Opens face capture for the loaded member. The form is not reloaded afterwards, so
            // the button label changes only at the next lookup.
            frmUserFace mFrm = new frmUserFace(iVipID);
            mFrm.ShowDialog();
            mFrm.Dispose();
            mFrm.Close();
            mFrm = null;

        }

    }
}
