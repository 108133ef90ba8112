/*
 * Looks up a member and records one of four deposit kinds against that member: a cash-value
 * recharge, a timed-card top-up, a service purchase, or a points change. The member comes from
 * typed text, the card reader or an ID passed to the constructor, and is loaded by GetVipInfo. The
 * mode in iDataType is set by A_SetDataType from the radio buttons or function keys, and it
 * decides which panels show and which keys act. btnSpareJe_Click runs a recharge in order:
 * validate, check for pending paid orders, register a remote order, save a local record, take bank
 * or mobile payment, send the recharge, then update the local record and shift totals, print and
 * reload the member. A caller may call A_SetAutoSend or A_SetRefundShow before showing the form;
 * the Shown handler then loads the member and, for auto-send, submits at once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using POS.CardInteface;
using POS.frmWin;

namespace POS
{
    public partial class frmSelVipDeposit : BaseForm.BaseForm
    {
        /// <summary>
        /// Holds an EM_VIPDeposit value and starts as Amount. A_SetDataType and A_GetServiceData
        /// change it, and btnSpareJe_Click passes it by ref to SaveLocalDepositeData, so it may
        /// come back different.
        /// </summary>
        public int iDataType = (int)POS.SysVar.EM_VIPDeposit.Amount;
        /// <summary>
        /// Set from the CardType column on each successful lookup and reset to 0 when a lookup
        /// starts.
        /// </summary>
        public int iCardType = 0;
        /// <summary>
        /// Zero means no member is loaded; most actions test for zero first. GetVipInfo first sets
        /// it to its argument, then to VIP_InterID once a row is found.
        /// </summary>
        public Int64 dMemberID = 0;               //会员ID
        /// <summary>
        /// Member grade from VIP_VGID. It is passed to every GetMemberDepositGive query, and
        /// getMemberTimeInfo reloads the member when it is still zero.
        /// </summary>
        public Int64 dMClassID = 0;                     //会员等级
        public string sLastNumber = "";                  //生成的扣款单单号
        /// <summary>
        /// Row picked in the timed-card or service picker, or built by A_SetAutoSend. It supplies
        /// name, item ID, price and times. A_CheckValues requires it in timed-card mode, and a
        /// successful recharge sets it back to null.
        /// </summary>
        public DataRow dr_Result = null;       //当系统有会员充值赠送时，系统将返回此结果
        /// <summary>
        /// When true, the Shown handler submits the recharge straight away and a successful
        /// recharge closes the form with DialogResult.Yes.
        /// </summary>
        public bool iAutoSend = false;

        /// <summary>
        /// Set to true when the timed-card or service picker is closed without OK.
        /// </summary>
        public bool bIsCloseForm = false;
        /// <summary>
        /// Overlay laid over pnl_From while a recharge runs; the finally block in btnSpareJe_Click
        /// hides it again.
        /// </summary>
        private Loading.OpaqueCommand cmd = new Loading.OpaqueCommand();

        /// <summary>
        /// Remark carried in both recharge models and passed by ref to SaveLocalDepositeData;
        /// A_SetRefundShow sets it to the refund text.
        /// </summary>
        public string mDepRemark = "";
        /// <summary>
        /// Sign multiplier for the amounts sent in a recharge. A_SetRefundShow sets it to -1, so
        /// 100 entered as principal is sent as -100.
        /// </summary>
        public int mRefundFlag = 1;
        /// <summary>
        /// Gift rules last fetched by A_SetGiveAmount. After a successful recharge,
        /// A_SetDepositGive reads its first row to give referral points.
        /// </summary>
        public DataTable dt_MemberDepositGive = new DataTable();
        /// <summary>
        /// Only stores the ID. The member itself is loaded in the Shown handler when the ID is
        /// above zero.
        /// </summary>
        public frmSelVipDeposit(Int64 hMemberID)
        {
            InitializeComponent();
            this.dMemberID=hMemberID;
        }
        #region 会员
        /// <summary>
        /// Focus goes to the search box once the base class has run its shown logic.
        /// </summary>
        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            txtSendKey.Focus();
        }

        //   取得会员卡信息
        protected void GetVipInfo(Int64 sMemberID)
        {
            // Clears the member ID, grade and all display fields first, so a failed lookup leaves
            // a blank form instead of the previous member's data.
            dMemberID = sMemberID;
            iCardType = 0;
            dMClassID = 0;
            txtCardNo.Text = "";
            txt_EndDate.Text = "";
            txtUserName.Text = "";
            txtTelephone.Text = "";
            txtSpareFs.Text = "";
            lbl_MemberAmt.Text = "0.00";

            // Output slots for the card reader: the card number, points, times and balance read
            // from the card.
            string sCardFormat__ = "";
            decimal dSpareQty = 0, dSpareFs = 0, dSpareJe = 0;
            string sMessage = "";
            bool bIsRead = false;
            // The card reader is used only when nothing was typed, no member ID was passed and a
            // reader is configured. A failed read stops the lookup.
            if (txtSendKey.Text == "" && sMemberID == 0 && SysVar.iCardReaderID > 0)
            {
                bIsRead = mwrf32.ReadMemberCard(ref sCardFormat__, ref dSpareFs,ref dSpareQty , ref dSpareJe, ref sMessage);
                if(!bIsRead)
                {
                    MessageBox.Show(sMessage);
                    txtSendKey.Focus();
                    return;
                }
                // The card number read from the reader goes into the search box, because the
                // service query below reads its key from there.
                this.txtSendKey.Text = sCardFormat__;
            }

            // After the reader step there must still be a key or an ID. With the reader off and
            // both empty, the lookup stops here.
            if (txtSendKey.Text == "" && sMemberID==0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            SysMemberService service = new SysMemberService();
            // Both the typed text and the ID are passed. Only the first returned row is used.
            DataTable dt = service.GetMemberInfo(this.txtSendKey.Text, sMemberID,true);
            if (dt == null || dt.Rows.Count <= 0)
            {
                MessageBox.Show("该会员不存在！");
                return;
            }

            DataRow dr = dt.Rows[0];
            // The balance shown below is read from mSpareJe after this decrypt step, so this call
            // must stay before that read.
            KSSecurity.Security.DecryptRow(dr, "FAmountStr", "mSpareJe");

            iCardType = CommFunc.ConvertDBNullToInt32(dr["CardType"].ToString());
            txtCardNo.Text = CommFunc.ConvertDBNullToString(dr["CardNo"]);
            txtUserName.Text = CommFunc.ConvertDBNullToString(dr["UserName"]);
            txtTelephone.Text = CommFunc.ConvertDBNullToString(dr["Telephone"]);
            txt_EndDate.Text = CommFunc.ConvertDBNullToDateTime(dr["EndDate"]).ToString("yyyy-MM-dd");

            // The point boxes are enabled first and then disabled when FPointFlag is false, so one
            // member's disabled state does not carry over to the next.
            gbxSpareFs.Enabled = true;
            gbxSpareFs1.Enabled = true;
            if (CommFunc.ConvertDBNullToBooten(dr["FPointFlag"]) == false)
            {
                gbxSpareFs.Enabled = false;
                gbxSpareFs1.Enabled = false;
            }

            // Same pattern for the recharge areas, driven by FAmountFlag.
            gbxSpareJe.Enabled = true;
            gbxSpareJeX.Enabled = true;
            if (CommFunc.ConvertDBNullToBooten(dr["FAmountFlag"]) == false)
            {
                gbxSpareJe.Enabled = false;
                gbxSpareJeX.Enabled = false;
            }

            // Points and balance are shown with two decimals, for example 1234.5 becomes
            // "1234.50". Timed-card times are shown unformatted.
            txtSpareFs.Text = CommFunc.ConvertDBNullToDecimal(dr["mSpareFs"]).ToString("#0.00");
            lbl_MemberAmt.Text = CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]).ToString("#0.00");
            txt_Qty.Text = CommFunc.ConvertDBNullToDecimal(dr["FQty"]).ToString();

            // On a card read, the card number and balance from the card replace the database
            // values on screen. btnSpareJe_Click later reads lbl_MemberAmt as the current balance
            // it passes to the local save.
            if (bIsRead)
            {
                txtCardNo.Text = sCardFormat__;
                lbl_MemberAmt.Text = dSpareJe.ToString("#0.00");
            }
            //加入会员ID
            dMemberID = CommFunc.ConvertDBNullToInt32(dr["VIP_InterID"]);
            dMClassID = CommFunc.ConvertDBNullToInt32(dr["VIP_VGID"]);

            // Focus moves to the input box that belongs to the current mode.
            if(iDataType==(int)POS.SysVar.EM_VIPDeposit.Points)
                    txtSpareFsIn.Focus();
            else if(iDataType==(int)POS.SysVar.EM_VIPDeposit.AddTimes)
                 txtQty.Focus();
            else
                   txtActualAmount.Focus();


        }

        /// <summary>
        /// Called when the dialog is confirmed. With no member loaded it tries a lookup from the
        /// search text, and it closes with OK only if that leaves a member ID.
        /// </summary>
        public override void DoOK()
        {
            if (dMemberID == 0) GetVipInfo(0);
            if (dMemberID == 0) return;
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region 会员充值

        /// <summary>
        /// Enter (13) and key code 118 both start a lookup from the search box text.
        /// </summary>
        private void txtSendKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                case 118: //F7
                    GetVipInfo(0);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// 打开设备读会员卡号
        /// </summary>
        private void btnGetVipCard_Click(object sender, EventArgs e)
        {
            this.GetVipInfo(0);
        }

        /// <summary>
        /// The designer sets KeyPreview, so these form-wide shortcuts run before the focused
        /// control's own key handlers. In points mode the recharge shortcuts are ignored, and F8,
        /// F9, F6 and F11 return at once.
        /// </summary>
        private void frmSelVipUser_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)Keys.Escape:
                    // 退出
                    btn_Close_Click(null, null);
                    break;
                case (int)Keys.PageDown:
                    // 选择营业员
                    if (iDataType != (int)POS.SysVar.EM_VIPDeposit.Points) btn_SelEmp_Click(null, null);
                    break;
                // F2 puts the cursor in the add-points box while it is empty. Once the box has a
                // value, F2 submits it.
                case (int)Keys.F2: 
                    if (iDataType == (int)POS.SysVar.EM_VIPDeposit.Points)
                    {
                        if (txtSpareFsIn.Text == "")
                            txtSpareFsIn.Focus();
                        else btnSpareFs_Click(null, null);
                    }
                    break;
                case (int)Keys.F3:
                    // 打印
                    if (iDataType != (int)POS.SysVar.EM_VIPDeposit.Points) btnPrin_Click(null, null);
                    break;
                // F4 does the same for the deduct-points box.
                case (int)Keys.F4: 
                    if (iDataType == (int)POS.SysVar.EM_VIPDeposit.Points)
                    {
                        if (this.txt_decPoint.Text == "")
                            this.txt_decPoint.Focus();
                        else btn_decPoint_Click(null, null);
                    }
                    break;
                case (int)Keys.F5: 
                    btn_SetVip_Click(null, null);
                    break;
                // F6 switches to service purchase. With a member loaded, A_SetDataType opens the
                // service picker straight away.
                case (int)Keys.F6: 
                    // 购买服务
                    if (iDataType == (int)POS.SysVar.EM_VIPDeposit.Points) return;
                    A_SetDataType((int)POS.SysVar.EM_VIPDeposit.Service,true);
                    txtQty.Focus();
                    break;
                // F7 with an empty search box only moves focus there. With text in the box it runs
                // the lookup.
                case (int)Keys.F7: 
                    //  读卡
                    if (txtSendKey.Text == "")
                        txtSendKey.Focus();
                    else
                    {
                        txtSendKey.Focus();
                        GetVipInfo(0);
                    }
                    break;
                // F8 switches to cash recharge. If an amount is already entered, it submits the
                // recharge at once.
                case (int)Keys.F8:

                    //  会员金额充值
                    if (iDataType == (int)POS.SysVar.EM_VIPDeposit.Points) return;
                    A_SetDataType((int)POS.SysVar.EM_VIPDeposit.Amount,true);
                    if (txtActualAmount.Text == "")
                        txtActualAmount.Focus();
                    else btnSpareJe_Click(null, null);
                    break;
                case (int)Keys.F9: 
                    //  会员次卡充值
                    if (iDataType == (int)POS.SysVar.EM_VIPDeposit.Points) return;
                    A_SetDataType((int)POS.SysVar.EM_VIPDeposit.AddTimes,true);
                    txtQty.Focus();

                    break;
                // F10 opens the plan picker only in timed-card mode.
                case (int)Keys.F10:
                    if (rbt_AddTimes.Checked && iDataType != (int)POS.SysVar.EM_VIPDeposit.Points) btn_SelTimeInfo_Click(null, null);
                    break;
                case (int)Keys.F11:
                    //  确定充值
                    if (iDataType == (int)POS.SysVar.EM_VIPDeposit.Points) return;
                    btnSpareJe_Click(null, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enter moves from the amount box to the gift box only when an amount exists. Leaving the
        /// amount box recomputes the gift through txtActualAmount_Leave.
        /// </summary>
        private void txtSpareJeIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                if (txtActualAmount.Text != "")
                {
                    txtGiveAmt.Focus();
                }
            }
        }

        /// <summary>
        /// Adds points. The button is disabled for the whole call and turned back on in finally, so
        /// a second click cannot start a second add while the first is running.
        /// </summary>
        private void btnSpareFs_Click(object sender, EventArgs e)
        {
            try
            {
                btnSpareFs.Enabled = false;
                if (dMemberID == 0)
                {
                    MessageBox.Show("请输入会员卡号！");
                    txtSendKey.Focus();
                    return;
                }
                if (txtSpareFsIn.Text == "")
                {
                    MessageBox.Show("没有输入要积分的值！");
                    txtSpareFsIn.Focus();
                    return;
                }
                //判断输入为浮点型
                double dOut;
                // TryParse only checks that the text is a number. The value actually sent comes
                // from ConvertDBNullToDecimal further down.
                if (!double.TryParse(txtSpareFsIn.Text, out dOut))
                {
                    MessageBox.Show("没有合法的数值!");
                    return;
                }

                // The permission check runs through the owning window, so this form has to be
                // shown with a frmMainWin as Owner.
                if (!(this.Owner as frmMainWin).A_GetRsPos("mField_04", true, true, 0)) return;
                string sMessage;
                sMessage = "确定要为卡号[" + txtCardNo.Text.Trim()
                + "]增加积分[" + txtSpareFsIn.Text.Trim() + "]吗？";
                if (MessageBox.Show(sMessage, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    != DialogResult.OK)
                    return;

                decimal dSpareFsIn = CommFunc.ConvertDBNullToDecimal(txtSpareFsIn.Text.Trim());
                A_SetMemberPoint(dMemberID, dSpareFsIn, true);
                // Reloads the member so the point total on screen comes from the updated data.
                GetVipInfo(dMemberID);
                txtSpareFsIn.Text = "";
            }
            catch (Exception exp)
            {
            }
            finally
            {
                btnSpareFs.Enabled = true;
            }
        }

        /// <summary>
        /// Adds points to any member ID, including referrers when called from A_SetDepositGive.
        /// With bShowMsg false, a failure returns without any message. Steps: get a bill number,
        /// send a points-type recharge, check the echoed member ID, then store the returned totals
        /// locally.
        /// </summary>
        private void A_SetMemberPoint(Int64 myMemberID,decimal dPoint,bool bShowMsg)
        {
            try
            {
                btnSpareFs.Enabled = false;
                
                // The first returned row supplies the bill number FBillNo and the order ID
                // FEntryID for the recharge call.
                DataTable dt = SysWcfSevice.GetBillOrderNo();
                if (dt == null || dt.Rows.Count == 0)
                {
                    if (bShowMsg) MessageBox.Show("会员积分失败，可能是远程服务器无法连接!");
                    return;
                }

                DataRow dr = dt.Rows[0];
                string sBillNo = CommFunc.ConvertDBNullToString(dr["FBillNo"]);
                int sBillOrderID = CommFunc.ConvertDBNullToInt32(dr["FEntryID"]);

                // Built for a points change: the type is Points, the payment type is 0, dPoint
                // goes in the amount slot, and SysVar.iClassID is passed as the shift.
                Models.MemberRechargeModel myModel = new Models.MemberRechargeModel(myMemberID, sBillOrderID, (int)SysVar.EM_VIPDeposit.Points, 0, dPoint, 0, 0, 0, 0, 0, SysVar.iClassID, 0, "前台会员增加积分", 0, 0, 0, "", 0);
                string sError = "";
                DataTable newdt = SysWcfSeviceMember.SetMemberRecharge(myModel, ref sError,sBillNo);

                if (newdt == null)
                {
                    if (bShowMsg) MessageBox.Show("会员积分无返回值，积分失败！", "提示：");
                    return;
                }
                if (newdt.Rows.Count == 0)
                {
                    if (bShowMsg) MessageBox.Show("会员积分无返回值，积分失败！", "提示：");
                    return;
                }

                DataRow dr2 = newdt.Rows[0];
                string sMessage = CommFunc.ConvertDBNullToString(dr2["FMessage"]);
                int iMemberID = CommFunc.ConvertDBNullToInt32(dr2["FItemID"]);
                // The service echoes the member ID in FItemID. A different or negative value means
                // the change was refused, and FMessage says why.
                if (iMemberID != myMemberID || iMemberID < 0)
                {
                    if(bShowMsg) MessageBox.Show(sMessage, "提示：");
                    return;
                }
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(dr2["FAmount"]);
                decimal dQty = CommFunc.ConvertDBNullToDecimal(dr2["FQty"]);
                decimal dNewPoint = CommFunc.ConvertDBNullToDecimal(dr2["FPoint"]);

                SysMemberService oService = new SysMemberService();
                // Copies the returned balance, times and points into local storage, so later local
                // lookups match the remote totals.
                oService.SavePosBase_MemberAmount(iMemberID, dAmount, dQty, dNewPoint);

                txtSpareFsIn.Text = "";
            }
            catch (Exception exp)
            {
            }
            finally
            {
                btnSpareFs.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the payment trace number, or "" on failure; callers treat "" as a failed
        /// payment.
        /// </summary>
        private string SetMobilePay(decimal Amount,string sBillNo,int iPayType)
        {
            // With mbPay_type 0 no payment dialog opens. A shop ID other than the tested value
            // gives an error and "", and the tested value returns the fixed trace "00".
            if (SysVar.mbPay_type == 0)
            {
                if (SysVar.mbPay_shopid != "8888")
                {
                    MessageBox.Show("未绑定移动支付，请联系软件服务商开通。");
                    return "";
                }
                else
                    return "00";
            }
            else
            {
                // Otherwise the payment dialog runs modally. Only an OK result yields its Wosai_No
                // as the trace number.
                MobilePay.frmMobilePay MobileFrm = new MobilePay.frmMobilePay("会员充值", Amount.ToString(), sBillNo, iPayType, null);
                MobileFrm.ShowDialog();
                if (MobileFrm.DialogResult == DialogResult.OK)
                {
                    return CommFunc.ConvertDBNullToString(MobileFrm.Result.Wosai_No);
                }
                else return "";
            }
        }

        /// <summary>
        /// Returns true when it is fine to start a new recharge for the member. That is the case
        /// when sMemberPoolType is 1, or when the local VIP_SpareJe table has no row for the member
        /// with FStatus 81 and FPayTypeID above 7. Otherwise it warns, opens frmConfirmDeposite so
        /// those orders can be handled, and returns false. A query error also returns false.
        /// </summary>
        public bool isDepositeState81(Int64 mMemberID)
        {
            try
            {
                if (SysVar.sMemberPoolType == 1) return true;

                string sSql = "Select KInterID,mHandlersID,FBillOrderID from VIP_SpareJe where FStatus = 81 and FPayTypeID > 7 and mVIPID ={0}";
                sSql = string.Format(sSql, mMemberID);
                DataTable dtMember = DataHelperLocal.GetDataTable(sSql);
                if (dtMember.Rows.Count == 0) return true;
                MessageBox.Show("该会员有已支付的充值订单还在交易中，请处理。","提示");
                frmConfirmDeposite oFrm = new frmConfirmDeposite();
                oFrm.ShowDialog();
                oFrm.Dispose();
                return false;
            }
            catch(Exception exp)
            {
                MessageBox.Show("充值订单状态查询失败,"+exp.Message,"提示");
                return false;
            }
        }

        //验证
        private bool A_CheckValues()
        {
            // Checks run in this order, and the first failure shows a message and returns false.
            // The order is: shift open, member loaded, card not expired, shift uploaded, amount
            // valid, gift valid, plan chosen, permission.
            if (SysVar.iClassID == 0)
            {
                MessageBox.Show("系统未当班，不能充值！");
                return false;
            }

            if (dMemberID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return false;
            }
            // Expiry is read back from the date text shown by GetVipInfo. Service purchases skip
            // this check.
            if (CommFunc.ConvertDBNullToDateTime(txt_EndDate.Text) < DateTime.Now && rbt_Service.Checked==false)
            {
                MessageBox.Show("该会员已过有效期。");
                return false;
            }

            // Needs a local row for the current shift with FHeaQ_InterID above zero; without it
            // the recharge is refused.
            string sSql = "select FVIPSpareAmount from pr_PosClass where KInterID = {0} and FHeaQ_InterID > 0";
            sSql = string.Format(sSql, SysVar.iClassID);
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("当班数据未上传成功，无法充值！");
                return false;
            }

            if (txtActualAmount.Text == "")
            {
                MessageBox.Show("没有输入要充值的金额！");
                txtActualAmount.Focus();
                return false;
            }
            //判断输入为浮点型
            double dOut;
            if (!double.TryParse(txtActualAmount.Text, out dOut))
            {
                MessageBox.Show("没有合法的数值!");
                txtActualAmount.Focus();
                return false;
            }
            // An empty gift box is set to "0", so the parse below passes and the gift is sent as
            // zero.
            if (txtGiveAmt.Text == "")
            {
                txtGiveAmt.Text = "0";
            }
            if (!double.TryParse(txtGiveAmt.Text, out dOut))
            {
                MessageBox.Show("没有合法的数值!");
                txtGiveAmt.Focus();
                return false;
            }
            // Timed-card mode needs both a project name on screen and the picked plan row in
            // dr_Result.
            if (rbt_AddTimes.Checked)
            {
                if (txt_GoodsName.Text == "" || dr_Result == null)
                {
                    MessageBox.Show("没有项目名称!");
                    btn_SelTimeInfo.Focus();
                    return false;
                }

            }
            //验证权限
            if (!(this.Owner as frmMainWin).A_GetRsPos("mField_04", true, true, 0)) return false;

            return true;
        }

        /// <summary>
        /// Runs the whole recharge, top-up, purchase or refund. Any early return still reaches the
        /// finally block, which removes the overlay. Any exception is shown as a message box.
        /// </summary>
        public void btnSpareJe_Click(object sender, EventArgs e)
        {
            cmd.ShowOpaqueLayer(pnl_From, 125, true);
            try
            {
                if (!A_CheckValues()) return;
                if (!isDepositeState81(dMemberID)) return;
                // Both amounts are multiplied by mRefundFlag. In refund mode a principal of 100
                // and a gift of 20 become -100 and -20, so dTotalAmt is -120 and the refund
                // wording is used for the confirmation.
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(txtActualAmount.Text.Trim()) * mRefundFlag;
                decimal dGiveAmount = CommFunc.ConvertDBNullToDecimal(txtGiveAmt.Text.Trim()) * mRefundFlag;
                decimal dTotalAmt = dAmount + dGiveAmount;
                // The balance currently on screen, which may come from the card reader, is passed
                // to the local save as the balance before this recharge.
                decimal dSpareJeIn = CommFunc.ConvertDBNullToDecimal(lbl_MemberAmt.Text.Trim());
                Int64 dGoodsID = 0;
                int dTime = 0;
                decimal dQty = 0, dGift = 0,dSpareQty=0;
                SysVar.mPOS_Trace = "";

                string sMessage = "确定要为会员号[" + txtCardNo.Text.Trim()
                + "]增加金额[" + dTotalAmt.ToString("#0.00") + "]吗？";
                if (dAmount < 0) sMessage = "确定要为会员号[" + txtCardNo.Text.Trim()+ "]进行退款吗？";
                // In timed-card mode the plan ID comes from the name box Tag, and the confirmation
                // shows bought plus gift times. For example, 10 and 2 show as "12.00".
                if (rbt_AddTimes.Checked)
                {
                    dTime = CommFunc.ConvertDBNullToInt32(txt_GoodsName.Tag);
                    dQty = CommFunc.ConvertDBNullToDecimal(txtQty.Text.Trim());
                    dGift = CommFunc.ConvertDBNullToDecimal(txtGiveQty.Text.Trim());
                    dSpareQty = CommFunc.ConvertDBNullToDecimal(txtQty.Text.Trim()) + CommFunc.ConvertDBNullToDecimal(txtGiveQty.Text.Trim());

                    sMessage = "确定要为会员号[" + txtCardNo.Text.Trim() + "]增加次数[" + dSpareQty.ToString("#0.00") + "]吗？";
                }
                else if (rbt_Service.Checked)
                {
                    // In service mode the goods ID comes from the same Tag, and dTime stays 0.
                    dGoodsID = CommFunc.ConvertDBNullToInt32(txt_GoodsName.Tag);
                    sMessage = "确定要为会员号[" + txtCardNo.Text.Trim()+ "]购买[" + txt_GoodsName.Text + "]吗？";
                }

                if (MessageBox.Show(sMessage, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    != DialogResult.OK)
                    return;
                // The payment method is checked only after the user confirms.
                if (CommFunc.ConvertDBNullToString(cboType.Text) == "")
                {
                    MessageBox.Show("没有选择付款方式,请检查!", "提示");
                    return;
                }
                // The selected payment ID is used to find its row in PayTypeInfo. That row's
                // mpayindex decides the bank-card and mobile-payment branches further down.
                int iPayType = CommFunc.ConvertDBNullToInt32(cboType.SelectedValue.ToString());
                string sSql = "SELECT mpayid, mpayindex, mpayzdm FROM PayTypeInfo WHERE mpayid =" + iPayType.ToString();
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("没此付款方式明细,请检查!", "提示");
                    return;
                }
                DataRow payInfoRow = dt.Rows[0];

                // Gets the order number and order ID. Both remote calls and the local save use
                // these same two values.
                DataTable dtWCF = SysWcfSeviceMember.GetBillOrderNoMore();
                if (dtWCF == null || dtWCF.Rows.Count == 0)
                {
                    MessageBox.Show("充值生成订单失败，可能是远程服务器无法连接!");
                    return;
                }

                DataRow dr = dtWCF.Rows[0];
                string sBillNo = CommFunc.ConvertDBNullToString(dr["FBillNo"]);
                Int64 sBillOrderID = CommFunc.ConvertDBNullToInt64(dr["FEntryID"]);
                Int64 iEmployeeID = CommFunc.ConvertDBNullToInt64(txtEmployee.Tag);
                int iLocalID = 0;
                Int64 iClassID = 0;
                // This first model is built before the local save, so it carries iLocalID 0. The
                // second model further down carries the real local ID.
                Models.MemberRechargeModel myModel = new Models.MemberRechargeModel(dMemberID,sBillOrderID, iDataType, iPayType, dAmount, dGiveAmount, dQty, dGift, dTime, iEmployeeID,SysVar.iClassID, dGoodsID, mDepRemark, 0, iLocalID, 0, "", 0);

                #region "save cloud"
                string sError = "";
                // Registers the order remotely before any payment is taken. If nothing comes back
                // and sMemberPoolType is not 1, CheckRechargeStatus runs on a worker task with
                // stage flag 0. WaitAll blocks this UI thread until that task finishes, and its
                // result is then read from ResultTable.
                DataTable newdtCustom = SysWcfSeviceMember.setPosRechargeOrder(myModel, ref sError, sBillNo);
                if ((newdtCustom == null || newdtCustom.Rows.Count == 0) && SysVar.sMemberPoolType != 1)
                {
                    var memberBll = new POS.Data.Member();
                    var param = new Tuple<long, int, string,string>(sBillOrderID, 0, sError,sBillNo);

                    var oTask = System.Threading.Tasks.Task.Factory.StartNew(() => {
                        memberBll.CheckRechargeStatus(param);
                    });
                    System.Threading.Tasks.Task.WaitAll(oTask);
                    newdtCustom = memberBll.ResultTable;
                }

                if (newdtCustom == null || newdtCustom.Rows.Count == 0)
                {
                    MessageBox.Show("订单保存失败!请重新充值");
                    return;
                }
                // A negative FCurrentStateID means the service refused the order, and FMessage
                // explains why.
                if (CommFunc.ConvertDBNullToInt32(newdtCustom.Rows[0]["FCurrentStateID"]) < 0)
                {
                    MessageBox.Show(CommFunc.ConvertDBNullToString(newdtCustom.Rows[0]["FMessage"]));
                    return;
                }
                #endregion

                // Writes the local deposit record and returns its ID through iLocalID and the head
                // shift ID through iClassID. It may also rewrite mDepRemark and iDataType. A false
                // result stops the recharge.
                bool lRetFlag = POS.Data.Member.SaveLocalDepositeData(iEmployeeID, rbt_AddTimes.Checked, dr_Result, sBillNo, dTime,
                    dMemberID,dTotalAmt,dAmount,dSpareJeIn,iPayType,sBillOrderID, ref mDepRemark,ref iLocalID,ref iClassID,ref iDataType,dQty+dGift,dQty);

                if (!lRetFlag) return;
               
                string sBankCard = "";

                // The bank-card branch runs only when mpayindex is 2 and both a terminal port and
                // a terminal type are configured. dAmount * 100 < 100 rejects any amount under
                // 1.00; for example, 0.50 gives 50.
                if (CommFunc.ConvertDBNullToInt32(payInfoRow["mpayindex"]) == 2
                    && SysVar.IPComPort > 0 && SysVar.POSTypeID > 0)
                {
                    if (dAmount * 100 < 100)
                    {
                        MessageBox.Show("银行刷卡金额必须大于1元！");
                        this.txtActualAmount.Focus();
                        return;
                    }
                    // The terminal type decides which card dialog opens, 1 or 2. Either way the
                    // returned payment info must be at least 10 characters long.
                    if (SysVar.POSTypeID == 1)
                    {
                        frmSetBankCard oFrm = new frmSetBankCard(dAmount.ToString());
                        oFrm.Owner = this.Owner as frmMainWin;
                        if (oFrm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        sBankCard = oFrm.sUnitPayInfo.Trim();
                    }
                    else if (SysVar.POSTypeID == 2)
                    {
                        frmSetAllInPay oFrm = new frmSetAllInPay(dAmount.ToString());
                        oFrm.Owner = this.Owner as frmMainWin;
                        if (oFrm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        sBankCard = oFrm.sUnitPayInfo.Trim();
                    }

                    if (sBankCard.Trim().Length < 10)
                    {
                        MessageBox.Show("卡返回值有误！");
                        this.txtActualAmount.Focus();
                        return;
                    }
                }

                string sTraceNo = "";
                // For mpayindex 9 or 8, SetMobilePay runs with that same type. A zero amount skips
                // the payment and leaves the trace empty.
                if (CommFunc.ConvertDBNullToInt32(payInfoRow["mpayindex"]) == 9)
                {
                    decimal Amount = dAmount;
                    if (Amount != 0)
                    {
                        sTraceNo = SetMobilePay(Amount, sBillNo, 9);
                        if (sTraceNo == "")
                        {
                            MessageBox.Show("微信付款失败！", "提示：");
                            this.txtActualAmount.Focus();
                            return;
                        }
                    }
                }

                if (CommFunc.ConvertDBNullToInt32(payInfoRow["mpayindex"]) == 8)
                {
                    decimal Amount = dAmount;
                    sTraceNo = "";
                    if (Amount != 0)
                    {
                        sTraceNo = SetMobilePay(Amount, sBillNo, 8);
                        if (sTraceNo == "")
                        {
                            MessageBox.Show("移动支付失败！", "提示：");
                            this.txtActualAmount.Focus();
                            return;
                        }
                    }
                }
                // Moves the local record to WriteDatabase status and stores the trace. Single
                // quotes are doubled, so a quote inside the trace cannot end the SQL string.
                sSql = string.Format("update VIP_SpareJe set FStatus={1},POS_Trace= '{2}' where KInterID={0}",
                        iLocalID, (int)SysVar.EM_VIPOrderStatus.WriteDatabase, (sTraceNo ?? "").Replace("'", "''"));
                DataHelperLocal.ExecuteSQL(sSql);

                Models.MemberRechargeModel myModel2 = new POS.Models.MemberRechargeModel(dMemberID, sBillOrderID, iDataType, iPayType, dAmount, dGiveAmount, dQty, dGift, dTime, iEmployeeID, SysVar.iClassID, dGoodsID, mDepRemark, 0, iLocalID, 0, "", 0);
                #region "sent data"
                // Sends the actual recharge. If nothing comes back, the same status check runs
                // with stage flag 1 and its result is used instead.
                newdtCustom = SysWcfSeviceMember.SetMemberRecharge(myModel2, ref sError, sBillNo);
                if (newdtCustom == null || newdtCustom.Rows.Count == 0)
                {
                    var memberBll = new POS.Data.Member();
                    var param = new Tuple<long, int, string, string>(sBillOrderID, 1, sError,sBillNo);

                    var oTask = System.Threading.Tasks.Task.Factory.StartNew(() => {
                        memberBll.CheckRechargeStatus(param);
                    });
                    System.Threading.Tasks.Task.WaitAll(oTask);
                    newdtCustom = memberBll.ResultTable;
                }

                // A negative FCurrentStateID here shows the FMsg column and stops.
                if (newdtCustom != null && newdtCustom.Rows.Count > 0 && CommFunc.ConvertDBNullToInt32(newdtCustom.Rows[0]["FCurrentStateID"]) < 0)
                {
                    MessageBox.Show(CommFunc.ConvertDBNullToString(newdtCustom.Rows[0]["FMsg"]));
                    return;
                }
                // No result, or an FStatus below 82, opens frmConfirmDeposite owned by this form
                // and stops, leaving the order to be settled there.
                if (newdtCustom == null || newdtCustom.Rows.Count == 0 || CommFunc.ConvertDBNullToInt32(newdtCustom.Rows[0]["FStatus"]) < 82)
                {
                    frmConfirmDeposite oFrm = new frmConfirmDeposite();
                    oFrm.Owner = this;
                    oFrm.ShowDialog();
                    oFrm.Dispose();
                    return;
                }
                #endregion
                DataRow newdr = newdtCustom.Rows[0];
                sMessage = CommFunc.ConvertDBNullToString(newdr["FMessage"]);
                int iMemberID = CommFunc.ConvertDBNullToInt32(newdr["FItemID"]);
                Int64 iOrderID = CommFunc.ConvertDBNullToInt64(newdr["FEntryID"]);
                decimal dSheAmt = CommFunc.ConvertDBNullToDecimal(newdr["FSheAmount"]);
                decimal dSheBakAmt = CommFunc.ConvertDBNullToDecimal(newdr["FSheBakAmount"]);

                string sBillNo2 = "";
                int iDataType2 = 0;
                Int64 iTimeDetailID = 0;
                // The timed-card detail ID exists only in timed-card mode and is written to the
                // local record further down.
                if (iDataType == (int)SysVar.EM_VIPDeposit.AddTimes) iTimeDetailID = CommFunc.ConvertDBNullToInt64(newdr["FDetailID"]);
                // If the echoed member ID does not match, the local record is passed to
                // RemovePeposite and the service message is shown.
                if (iMemberID != dMemberID || iMemberID < 0)
                {
                    POS.Data.Member.RemovePeposite(iLocalID);
                    MessageBox.Show(sMessage, "提示：");
                    return;
                }
                // When the reply carries FBillNo and FDataType, both must echo what was sent, or
                // the recharge is treated as failed.
                if(newdtCustom.Columns.Contains("FBillNo") && newdtCustom.Columns.Contains("FDataType"))
                {
                    sBillNo2 = CommFunc.ConvertDBNullToString(newdr["FBillNo"]);
                    iDataType2 = CommFunc.ConvertDBNullToInt32(newdr["FDataType"]);
                    if (!sBillNo2.Equals(sBillNo) || iDataType2 != iDataType)
                    {
                        MessageBox.Show("远程服务充值失败", "提示");
                        return;
                    }
                }

                if (rbt_AddTimes.Checked && iDataType == (int)SysVar.EM_VIPDeposit.AddTimes)
                {
                    iDataType = (int)SysVar.EM_VIPDeposit.AddTimes;

                    SysMemberService tsQty = new SysMemberService();
                    // Links the new timed-card detail to the member's local time stock, using the
                    // plan ID, member ID and FDetailID.
                    tsQty.GetMemberTimeStockJoin(dTime, dMemberID, CommFunc.ConvertDBNullToInt32(newdr["FDetailID"]));
                }

                // Referral points are based on the principal only; the gift amount is not counted.
                A_SetDepositGive(dAmount);

                // Stores the new balance, times and points returned by the service as the member's
                // local totals.
                decimal dNewAmount = CommFunc.ConvertDBNullToDecimal(newdr["FAmount"]);
                decimal dNewQty = CommFunc.ConvertDBNullToDecimal(newdr["FQty"]);
                decimal dNewPoint = CommFunc.ConvertDBNullToDecimal(newdr["FPoint"]);

                SysMemberService oService = new SysMemberService();
                oService.SavePosBase_MemberAmount(iMemberID, dNewAmount, dNewQty, dNewPoint);
                try
                {
                    //更新本地充值记录并取回
                    sSql = string.Format(@"update VIP_SpareJe set FEntryID={1},FSheAmount={2},FSheBakAmount={3},FTimeDetailID={4},FStatus={5}
                            where KInterID = {0};  Select KInterID From VIP_SpareJe Where KInterID =  {0}", iLocalID, sBillOrderID, dSheAmt, dSheBakAmt,iTimeDetailID, 
                                (iDataType>0?(int)SysVar.EM_VIPOrderStatus.Success:(int)SysVar.EM_VIPOrderStatus.Refund));
                    DataTable hOrder = DataHelperLocal.GetDataTable(sSql);

                    // Refreshes the current shift data. The head shift totals are pushed to the
                    // remote side only when the local save reported a head shift ID.
                    SysClass.SetPosClassData(SysVar.iClassID.ToString(), true);

                    if(iClassID>0) A_SetAmtToPosClass(iClassID, SysVar.iClassID);

                    if (hOrder.Rows.Count > 0)
                    {
                        DataRow dr2 = hOrder.Rows[0];
                        // Remembers the local record ID so the print button, and the automatic
                        // print here, print this deposit.
                        SysVar.iMemberAddAmountID = iLocalID;
                        if (chb_PrintFlag.Checked) btnPrin_Click(null, null);
                    }
                    else
                    {
                        MessageBox.Show("生成本地数据失败！");
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.Message);
                    return;
                }

                // The cash drawer opens only after all local updates succeed; an exception in the
                // block above returns before this point.
                SysPrint oPrint = new SysPrint();
                oPrint.OpenCashbox();

                // Reloads the member and clears every input. dr_Result becomes null, so the next
                // timed-card top-up needs a new plan pick.
                GetVipInfo(dMemberID);
                txtActualAmount.Text = "";
                txtGiveAmt.Text = "";
                txtQty.Text = "";
                txtGiveQty.Text = "";
                txt_GoodsName.Text = "";
                txt_GoodsPrice.Text = "";
                dr_Result = null;
                txtSendKey.Focus();
                // In auto-send mode a successful recharge closes the form with Yes.
                if (iAutoSend)
                {
                    this.DialogResult = DialogResult.Yes;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
        }
        //会员赠送积分，会员直接充值，同时给推荐人加赠积分，再给推荐人的推荐人加赠积分
        
        private void A_SetDepositGive(decimal addAmount)
        {
            // Gives referral points to the member's referrer and to that referrer's referrer,
            // using the first gift rule row. It returns early when both give-point values are zero
            // or the member has no referrer. Any exception ends it without a message.
            try
            {
                 if (dt_MemberDepositGive == null || dt_MemberDepositGive.Rows.Count == 0) return;
                DataRow drGive = dt_MemberDepositGive.Rows[0];
                if (CommFunc.ConvertDBNullToInt32(drGive["FGivePoint1"]) <= 0 
                    && CommFunc.ConvertDBNullToInt32(drGive["FGivePoint2"]) <= 0) return;

                string sSql = "Select * From VIP_UserInfo Where VIP_InterID =  {0} and FParentID > 0";
                sSql = string.Format(sSql, dMemberID);
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                if (dt.Rows.Count == 0) return;

                decimal FSpareFs = 0;
                decimal FSpareFs2 = 0;
                decimal FAmount = CommFunc.ConvertDBNullToDecimal(drGive["FAmount"]);
                bool FAddingFlag = CommFunc.ConvertDBNullToBooten(drGive["FAddingFlag"]);
                int FGivePoint1 = CommFunc.ConvertDBNullToInt32(drGive["FGivePoint1"]);
                int FGivePoint2 = CommFunc.ConvertDBNullToInt32(drGive["FGivePoint2"]);
                // An exact match with FAmount gives the fixed points. With FAddingFlag set, points
                // are given per whole FAmount: FAmount 100, a deposit of 350 and FGivePoint1 10
                // give 10 * floor(3.5) = 30. With FAmount 0, points are given per unit: 5 * 200 =
                // 1000. Any other case gives zero.
                if(FAmount == addAmount)
                {
                    FSpareFs = CommFunc.ConvertDBNullToInt32(drGive["FGivePoint1"]);
                    FSpareFs2 = CommFunc.ConvertDBNullToInt32(drGive["FGivePoint2"]);
                }
                else if (FAmount > 0 && FAddingFlag == true)
                {
                    FSpareFs = FGivePoint1 * Math.Floor(addAmount / FAmount);
                    FSpareFs2 = FGivePoint2 * Math.Floor(addAmount / FAmount);
                }
                else if(FAmount == 0)
                {
                    FSpareFs = FGivePoint1 * addAmount;
                    FSpareFs2 = FGivePoint2 * addAmount;
                }

                // The first level is paid only when its points are above zero.
                Int64 iParentID = CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FParentID"]);
                if (FSpareFs > 0)
                {
                    A_SetMemberPoint(iParentID, FSpareFs, false);
                }
                // The second level is looked up only when its points are not zero, and it is
                // skipped when the referrer has no referrer of their own.
                if (FSpareFs2 == 0) return;
                
                //再取上一级的推荐人，给予FSpareFs2的积分
                sSql = "Select * From VIP_UserInfo Where VIP_InterID =  {0} and FParentID > 0";
                sSql = string.Format(sSql, iParentID);
                DataTable dt2 = DataHelperLocal.GetDataTable(sSql);
                if (dt2.Rows.Count == 0) return;

                Int64 iParentID2 = CommFunc.ConvertDBNullToInt64(dt2.Rows[0]["FParentID"]);
                A_SetMemberPoint(iParentID2, FSpareFs2, false);
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the current shift's member recharge total to the head shift record on the remote
        /// side, for the current user. It does nothing when sMemberPoolType is 1, and any exception
        /// ends it without a message.
        /// </summary>
        private void A_SetAmtToPosClass(Int64 mPosClassID, Int64 mSubClassID)
        {
            try
            {
                if (SysVar.sMemberPoolType == 1) return;

                // Refreshes the local shift data with false before reading FVIPSpareAmount for the
                // sub shift and head shift pair.
                SysClass.SetPosClassData(SysVar.iClassID.ToString(), false);
                string sSql = "select FVIPSpareAmount from pr_PosClass where KInterID = {0} and FHeaQ_InterID = {1}";
                sSql = string.Format(sSql, mSubClassID, mPosClassID);
                DataTable dtMem = DataHelperLocal.GetDataTable(sSql);
                if (dtMem.Rows.Count > 0)
                {
                    DataRow dr = dtMem.Rows[0];
                    decimal FVIPSpareAmount = SysFunction.ConvertToDecimal(dr["FVIPSpareAmount"]);

                    sSql = "Update y_Pos_Class set FMemberAmt = {0} where KInterID = {1}" +
                        " and FSubs_InterID = {2} and FUserID = {3} Select 1 as FResule";
                    sSql = string.Format(sSql, FVIPSpareAmount, mPosClassID, mSubClassID, SysVar.iUserID);
                    DataTable dt = SysWcfSevice.GetPosDataTableBySql(sSql);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter in the add-points box submits it.
        /// </summary>
        private void txtSpareFsIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                this.btnSpareFs_Click(null, null);
            }
        }

        /// <summary>
        /// Shared by the amount, gift and points boxes. It accepts digits, backspace and one
        /// decimal point. For example, typing "." after "12.5" is rejected, and a minus sign is
        /// never accepted, so negative values only come from code such as refund mode.
        /// </summary>
        private void txtSpareJeIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                e.Handled = true;
            }
            if (e.KeyChar == 8 || Convert.ToInt32(e.KeyChar) == 46)//控制能输入退格键、小数点
            {
                e.Handled = false;
            }

            if (System.Convert.ToInt32(e.KeyChar) == 46 && ((TextBox)sender).Text.IndexOf('.') > -1)//控制只能输入一个小数点
            {
                e.Handled = true;
            }

        }
        #endregion

        /// <summary>
        /// Checks remote access and refreshes the shift first. It reopens the card reader when one
        /// is configured but its handle is not positive, then fills the payment list. The list
        /// holds only PayTypeInfo rows with mpayindex 0, 2, 6, 8 or 9, ordered by ID.
        /// </summary>
        private void frmSelVipUser_Load(object sender, EventArgs e)
        {
            
            SysWcfSevice.GetWSStatus();
            if(!SysVar.sWSStatus)
                MessageBox.Show("远程无法访问！");
            SysDataService.A_UpPosClass();
            if (SysVar.iCardReaderID > 0)
            {
                //判断是否成功打开设备
                if (mwrf32.icdev <= 0)
                {
                    //重新打开设置
                    string sRet = mwrf32.LoadReadCarder();
                    if (sRet != "")
                    {
                        MessageBox.Show(sRet);
                    }
                }
            }
            string sSql = "SELECT mpayid, mpayname FROM PayTypeInfo WHERE (mpayindex = 0) or (mpayindex = 2) or (mpayindex = 6) or (mpayindex = 8) or (mpayindex = 9) ORDER BY mpayid";
            DataTable dt = DataHelperLocal.GetDataTable(sSql);
            cboType.DataSource = dt;
            cboType.DisplayMember = "mpayname";
            cboType.ValueMember = "mpayid";

            bool IsPrintFlag = false;
            // AutoPrintDep equal to 1 in the ini file turns auto-print on; any other value turns
            // it off. The closing handler writes the current choice back.
            int i = CommFunc.ConvertDBNullToInt32(API.IniReadValueDe("Local", "AutoPrintDep", API.sIniFile));
            if (i == 1) IsPrintFlag = true;
            this.chb_PrintFlag.Checked = IsPrintFlag;
        }

        /// <summary>
        /// Prints the last deposit recorded by a successful recharge. It does nothing while that ID
        /// is still zero.
        /// </summary>
        private void btnPrin_Click(object sender, EventArgs e)
        {
            if(SysVar.iMemberAddAmountID>0)
            {
                SysPrint oPrint = new SysPrint();
                oPrint.SetPrinMemberDeposit(SysVar.iMemberAddAmountID.ToString());
            }
        }

        /// <summary>
        /// This button is hidden in the designer. It puts the encrypted form of "0" into the search
        /// box.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string sCar="0";
            txtSendKey.Text = KSSecurity.Security.Encrypt(sCar.ToString());
        }

        /// <summary>
        /// Runs after Load. A member ID passed to the constructor is loaded first, so an auto-send
        /// set up by A_SetAutoSend has a member when btnSpareJe_Click runs.
        /// </summary>
        private void frmSelVipUser_Shown(object sender, EventArgs e)
        {
            txtSendKey.Focus();
            if (dMemberID > 0) GetVipInfo(dMemberID);
            if (iAutoSend) btnSpareJe_Click(null, null);
        }
       
        #region "充值类型"

        /// <summary>
        /// Switches the layout for a mode. Points mode hides everything used for recharges. Cash
        /// mode makes the amount editable and moves the payment panel up to y=68, where the hidden
        /// timed-card panel was. Timed-card and service modes make the amount read-only, since it
        /// is filled from the plan price, and move the payment panel down to y=168.
        /// </summary>
        public void A_SetDataType(int iType,bool isShowGetTime = true)
        {
            if (iType == (int)POS.SysVar.EM_VIPDeposit.Points)
            {
                //更新积分
                btnPrin.Visible = false;
                btnSpareJe.Visible = false;
                gbxSpareJe.Visible = false;
                gbxSpareJeX.Visible = false;
                gbxSpareFs.Visible = true;
            }
            else
            {
                btnPrin.Visible = true;
                btnSpareJe.Visible = true;
                gbxSpareJe.Visible = true;
                gbxSpareJeX.Visible = true;
                gbxSpareFs.Visible = false;
                if(iType == (int)POS.SysVar.EM_VIPDeposit.Amount)
                {
                    pnl_AddTimes.Visible=false;
                    pnl_Payment.Location=new Point(3,68);

                    txtActualAmount.ReadOnly = false;
                    txtActualAmount.BackColor = Color.White;
                    rbt_Deposite.Checked = true;
                    lbl_Amount.Text = "充值金额:";
                    btnSpareJe.Text = "充值(F11)";
                }
                else
                {
                    txtActualAmount.ReadOnly = true;
                    txtActualAmount.BackColor = Color.LightGray;

                    pnl_AddTimes.Visible = true;
                    pnl_Payment.Location = new Point(3, 168);
                    if (iType == (int)POS.SysVar.EM_VIPDeposit.AddTimes)
                    {
                        pnl_timeinfo1.Visible = true;
                        rbt_AddTimes.Checked = true;
                        btnSpareJe.Text = "充次数(F11)";
                    }
                    else if(iType == (int)POS.SysVar.EM_VIPDeposit.Service)
                    {
                        pnl_timeinfo1.Visible = false;
                        rbt_Service.Checked = true;
                        btnSpareJe.Text = "结算(F11)";
                    }
                    lbl_Amount.Text = "收款金额:";

                    // With a member loaded, the picker opens at once. iDataType is not yet updated
                    // at this point, so the picker relies on the radio button checked just above.
                    if (dMemberID > 0 && isShowGetTime) btn_SelTimeInfo_Click(null, null);
                }
            }
            // The mode is stored last, after any picker has run.
            iDataType = iType;

        }

        /// <summary>
        /// Fills the timed-card fields from dr_Result. Setting txtQty fires
        /// txt_TimesQty_TextChanged, which recalculates the amount and clears the gift fields.
        /// </summary>
        private void A_GetTimeData()
        {
            txt_GoodsName.Text = CommFunc.ConvertDBNullToString(dr_Result["FName"]);
            txt_GoodsName.Tag = CommFunc.ConvertDBNullToString(dr_Result["FItemID"]);
            txt_GoodsPrice.Text = CommFunc.ConvertDBNullToDecimal(dr_Result["FAmount"]).ToString("#0.00");

            // The "#" format turns a zero count into empty text, so a plan without fixed times
            // leaves the count box blank for the user to fill.
            txtQty.Text = CommFunc.ConvertDBNullToDecimal(dr_Result["FTime"]).ToString("#");
            txtGiveAmt.Text = "0.00";
            txtGiveQty.Text = "0";
            // A plan with fixed times locks both counts and charges the plan price itself. With
            // price 300 and 10 times, the text-changed handler first sets 3000.00, and the next
            // lines put 300.00 back before the gift is computed.
            if (CommFunc.ConvertDBNullToDecimal(dr_Result["FTime"]) != 0)
            {
                txtGiveQty.ReadOnly = true;
                txtQty.ReadOnly = true;
                txtQty.BackColor = Color.LightGray;
                txtActualAmount.Text = txt_GoodsPrice.Text;

                A_SetGiveAmount();
            }
            else
            {
                // A plan without fixed times lets the user type a count, and the amount then
                // becomes price times count as it is typed.
                txtQty.ReadOnly = false;
                txtQty.BackColor = Color.White;
                txtQty.Focus();
                txtQty.SelectAll();
            }
        }

        /// <summary>
        /// Fills the service fields. The count is set before the gift amount, so the clearing done
        /// by the text-changed handler does not wipe the FDepositAmt gift.
        /// </summary>
        private void A_GetServiceData()
        {
            txt_GoodsName.Text = CommFunc.ConvertDBNullToString(dr_Result["FName"]);
            txt_GoodsName.Tag = CommFunc.ConvertDBNullToString(dr_Result["FItemID"]);
            txt_GoodsPrice.Text = CommFunc.ConvertDBNullToDecimal(dr_Result["FAmount"]).ToString("#0.00");

            txtActualAmount.Text = txt_GoodsPrice.Text;
            txtQty.Text="0";
            txtGiveAmt.Text = CommFunc.ConvertDBNullToDecimal(dr_Result["FDepositAmt"]).ToString("#0.00");
            txtGiveQty.Text = "0";
            this.iDataType = (int)SysVar.EM_VIPDeposit.Service;
        }

        /// <summary>
        /// Sets up an automatic timed-card grant without opening the picker. The plan row is
        /// fetched remotely, its times are replaced by FGiveAmount from dr_give, and its price by
        /// 0, so the amount charged is 0. If the plan is missing, iAutoSend stays false and nothing
        /// is submitted on Shown.
        /// </summary>
        public void A_SetAutoSend(Int64 FMemberTimeID, DataRow dr_give)
        {
            iAutoSend = false;
            A_SetDataType((int)POS.SysVar.EM_VIPDeposit.AddTimes,false);
            string sSql = string.Format(@"select FItemID, FNumber, FName, FAmount, FTime, FEffectDays,FGoodCount,FGoodSend,FSendType 
                        From t_MemberTime where FItemID = {0}", FMemberTimeID);
            DataTable dt1 = SysWcfSevice.GetPosDataTableBySql(sSql);
            if (dt1 == null || dt1.Rows.Count == 0)
            {
                MessageBox.Show("记次方案不存在。");
                  return;
            }
            dr_Result = dt1.Rows[0];
            dr_Result["FTime"] = dr_give["FGiveAmount"];
            dr_Result["FAmount"] = 0;

            this.A_GetTimeData();
            this.iAutoSend = true;
        }

        /// <summary>
        /// Turns the form into a refund of the given amounts. It locks member search, mode and
        /// payment selection, and sets mRefundFlag to -1 so the recharge sends negated values.
        /// </summary>
        public void A_SetRefundShow(decimal dAmount,decimal dGiveAmt)
        {
            rbt_Deposite.Enabled = false;
            rbt_AddTimes.Enabled = false;
            rbt_Service.Enabled = false;
            
            txtSendKey.Enabled = false;
            btnGetVipCard.Enabled = false;
            btn_KeyBoard.Enabled = false;
            gbxSpareJeX.Enabled = false;
            btn_SetVip.Enabled = false;
            btnSpareJe.Text = "退款(F11)";
            pnl_Payment.Enabled = false;
            this.mDepRemark = "会员退卡退款";

            lbl_Amount.Text = "本金退款:";
            lbl_GiveAmt.Text = "赠送退款:";
            this.mRefundFlag = -1;

            // "#0.00#" shows at least two and at most three decimals: 12.5 becomes "12.50" and
            // 12.3456 becomes "12.346".
            txtActualAmount.Text = dAmount.ToString("#0.00#");
            txtGiveAmt.Text = dGiveAmt.ToString("#0.00#");
            txtActualAmount.Enabled = false;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region"会员充值"
        private void rbt_Deposite_Click(object sender, EventArgs e)
        {
            A_SetDataType((int)POS.SysVar.EM_VIPDeposit.Amount, true);
        }

        private void rbt_AddTimes_Click(object sender, EventArgs e)
        {
           A_SetDataType((int)POS.SysVar.EM_VIPDeposit.AddTimes, true);
        }

        /// <summary>
        /// The plan or service picker needs an open shift and a loaded member. The timed-card radio
        /// decides which picker opens.
        /// </summary>
        private void btn_SelTimeInfo_Click(object sender, EventArgs e)
        {
            if (SysVar.iClassID == 0)
            {
                MessageBox.Show("系统未当班，不能充值！");
                return;
            }
            if (dMemberID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            if (rbt_AddTimes.Checked)
                getMemberTimeInfo();
            else
                getMemberServiceInfo();
        }

        private void getMemberTimeInfo()
        {
            // Reloads the member when the grade is still unknown, before the plan list opens.
            if (dMClassID == 0 && dMemberID > 0) GetVipInfo(dMemberID);

            frmGetMemberTime fgf = new frmGetMemberTime();
            fgf.sMemberID = dMemberID;
            fgf.txtKey.Text = "";
            // OK stores the picked row and fills the fields from it. Cancel leaves the fields
            // unchanged and sets bIsCloseForm.
            if (fgf.ShowDialog() == DialogResult.OK)
            {
                dr_Result = fgf.Time_Row;
                A_GetTimeData();
            }
            else
            {
                bIsCloseForm = true;
            }
            fgf.Dispose();
        }

        private void getMemberServiceInfo()
        {
            frmGetMemberService fgf = new frmGetMemberService();
            fgf.sMemberID = dMemberID;
            fgf.txtKey.Text = "";
            if (fgf.ShowDialog() == DialogResult.OK)
            {
                dr_Result = fgf.Service_Row;
                A_GetServiceData();
            }
            else
            {
                bIsCloseForm = true;
            }
            fgf.Dispose();
        }

        /// <summary>
        /// The count box accepts only digits and backspace, so counts are whole numbers.
        /// </summary>
        private void txt_TimesQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar !=(char)8)
            {
                if(e.KeyChar<'0'|| e.KeyChar>'9')
                {
                    e.Handled=true;
                }
            }
        }

        /// <summary>
        /// Every change to the count clears both gift fields. In timed-card mode the amount becomes
        /// price times count, for example 25.00 * 4 = "100.00". A failure in the calculation is
        /// ignored.
        /// </summary>
        private void txt_TimesQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtGiveAmt.Text = "0.00";
                txtGiveQty.Text = "0";
                if (rbt_AddTimes.Checked && txtQty.Text.Trim()!="")
                {
                    decimal dTs = CommFunc.ConvertDBNullToDecimal(txtQty.Text);
                    decimal dAmount = CommFunc.ConvertDBNullToDecimal(txt_GoodsPrice.Text);
                    txtActualAmount.Text = (dAmount * dTs).ToString("#0.00");
                }
            }
            catch
            {
            }
        }
        #endregion

        #region "会员消费"

        /// <summary>
        /// Closes with OK only when a member is loaded.
        /// </summary>
        private void btn_SetVip_Click(object sender, EventArgs e)
        {
            //判断如果没有判断会员
            if (this.dMemberID == 0)
            {
                MessageBox.Show("没有选择会员！");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region "营业员"
        /// <summary>
        /// The chosen employee ID is kept in the employee box Tag, and btnSpareJe_Click reads it
        /// from there for both recharge models.
        /// </summary>
        private void btn_SelEmp_Click(object sender, EventArgs e)
        {
            frmSelEmployee fFm = new frmSelEmployee();
            if (fFm.ShowDialog() == DialogResult.OK)
            {
                this.txtEmployee.Tag = fFm.FItemID.ToString();
                this.txtEmployee.Text = fFm.FName.ToString();
            }
            fFm.Dispose();
        }
        #endregion

        #region "赠送"
        /// <summary>
        /// Looks up the gift for the entered amount or count and stores the rules in
        /// dt_MemberDepositGive. It returns true when a gift applies or when a gift box is opened
        /// for manual entry. It needs a member and a non-empty amount, and the gift amount box is
        /// made read-only at the start of each call.
        /// </summary>
        private bool A_SetGiveAmount()
        {
            if (dMemberID == 0) return false;
            if (txtActualAmount.Text.Trim()=="") return false;
            
            bool isFlag = false;
            txtGiveAmt.ReadOnly = true;
            txtGiveAmt.BackColor = Color.LightGray;

            SysMemberService SMSCLS = new SysMemberService();
            try
            {

                // Cash mode: a zero amount gives no gift. A matching Amount rule fills the gift
                // from FGiveAmt. With no match, a Modify rule opens the gift box, blank, for
                // manual entry.
                if (rbt_Deposite.Checked)
                {
                    txtGiveAmt.Text = "0.00";
                    decimal dAmount = CommFunc.ConvertDBNullToDecimal(txtActualAmount.Text);
                    if (dAmount == 0)
                    {
                        txtGiveAmt.Text = "0.00";
                        return false;
                    }

                    dt_MemberDepositGive = SMSCLS.GetMemberDepositGive(dAmount, dMClassID, (int)POS.SysVar.EM_GiveDepositType.Amount);
                    if (dt_MemberDepositGive == null)
                    {
                        MessageBox.Show("远程服务器无法访问。");
                        return false;
                    }
                    if (dt_MemberDepositGive.Rows.Count > 0)
                    {
                        decimal dGiveAmt = CommFunc.ConvertDBNullToDecimal(dt_MemberDepositGive.Rows[0]["FGiveAmt"]);
                        txtGiveAmt.Text = dGiveAmt.ToString("#0.00");
                        if (dGiveAmt > 0) isFlag = true;
                    }
                    else
                    {
                        dt_MemberDepositGive = SMSCLS.GetMemberDepositGive(0, dMClassID, (int)POS.SysVar.EM_GiveDepositType.Modify);
                        if (dt_MemberDepositGive.Rows.Count > 0)
                        {
                            txtGiveAmt.Text = "";
                            txtGiveAmt.ReadOnly = false;
                            txtGiveAmt.BackColor = Color.White;

                            isFlag = true;
                        }

                    }
                }
                else
                {
                    txtGiveQty.Text = "0";
                    txtGiveAmt.Text = "0.00";

                    decimal dQty = CommFunc.ConvertDBNullToDecimal(txtQty.Text);
                    dt_MemberDepositGive = SMSCLS.GetMemberDepositGive(dQty, dMClassID, (int)POS.SysVar.EM_GiveDepositType.Times);
                    if (dt_MemberDepositGive == null)
                    {
                        MessageBox.Show("远程服务器无法访问。");
                        return false;
                    }

                    // Count mode with a matching rule and a positive count fills the gift count
                    // from FGiveQty.
                    if (dt_MemberDepositGive.Rows.Count > 0 && dQty>0)
                    {
                        txtGiveQty.Text = CommFunc.ConvertDBNullToDecimal(dt_MemberDepositGive.Rows[0]["FGiveQty"]).ToString("#0.00");
                        //按赠送次数价格计算赠送金额
                        decimal dGQty = CommFunc.ConvertDBNullToDecimal(txtGiveQty.Text);
                        decimal dGoodsPrice = CommFunc.ConvertDBNullToDecimal(txt_GoodsPrice.Text);
                        // An editable count means the price is per time, so the gift amount is
                        // price times gift count: 25 * 2 = 50.00. A locked count means the price
                        // covers the whole plan: 300 * 2 / 10 = 60.00.
                        if (!txtQty.ReadOnly)
                        {
                            txtGiveAmt.Text = (dGoodsPrice * dGQty).ToString("#0.00");
                        }
                        else
                        {
                            txtGiveAmt.Text = (dGoodsPrice * dGQty / dQty).ToString("#0.00");
                        }
                        isFlag = true;

                    }
                    else
                    {
                        // With no matching count rule, a ModifyTimes rule opens the gift count box
                        // for manual entry.
                        dt_MemberDepositGive = SMSCLS.GetMemberDepositGive(0, dMClassID, (int)POS.SysVar.EM_GiveDepositType.ModifyTimes);
                        if (dt_MemberDepositGive == null)
                        {
                            MessageBox.Show("远程服务器无法访问。");
                            return false;
                        }

                        if (dt_MemberDepositGive.Rows.Count > 0)
                        {
                            txtGiveQty.Text = "";
                            txtGiveQty.ReadOnly = false;
                            txtGiveQty.BackColor = Color.White;

                            txtGiveQty.Focus();
                            txtGiveQty.SelectAll();
                            isFlag = true;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }

            return isFlag;
        }
       
        /// <summary>
        /// Leaving the amount box recomputes the gift from the new amount.
        /// </summary>
        private void txtActualAmount_Leave(object sender, EventArgs e)
        {
            A_SetGiveAmount();
        }

        /// <summary>
        /// The gift is recomputed only while the count is editable, since locked plan counts
        /// already got their gift in A_GetTimeData.
        /// </summary>
        private void txtQty_Leave(object sender, EventArgs e)
        {
            if(!txtQty.ReadOnly) A_SetGiveAmount();
        }
        #endregion

        /// <summary>
        /// Enter in either gift box submits the recharge.
        /// </summary>
        private void txtGiveAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13) btnSpareJe_Click(null,null);
        }

        /// <summary>
        /// Enter in the count box moves to the gift count only when an amount has been filled in.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                if (txtActualAmount.Text != "")
                {
                    txtGiveQty.Focus();
                }
            }
        }
        #endregion

        #region "会员积分"
        /// <summary>
        /// Deducts points. It refuses to go below the points shown on screen: with 50.00 shown,
        /// entering 60 is rejected. Both the deposit type and the value are sent negated.
        /// </summary>
        private void btn_decPoint_Click(object sender, EventArgs e)
        {
            if (dMemberID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                txtSendKey.Focus();
                return;
            }
            if (txt_decPoint.Text == "")
            {
                MessageBox.Show("没有输入要扣减积分的值！");
                txt_decPoint.Focus();
                return;
            }
            //判断输入为浮点型
            double dOut;
            if (!double.TryParse(txt_decPoint.Text, out dOut))
            {
                MessageBox.Show("没有合法的数值!");
                return;
            }

            // Same owner-window permission check as the recharge.
            if (!(this.Owner as frmMainWin).A_GetRsPos("mField_04", true, true, 0)) return;

            decimal dSpareFsOut = CommFunc.ConvertDBNullToDecimal(txtSpareFs.Text);
            decimal dSpareFsIn = CommFunc.ConvertDBNullToDecimal(txt_decPoint.Text);
            if (dSpareFsIn > dSpareFsOut)
            {
                MessageBox.Show("会员剩余积分不足!");
                return;
            }

            string sMessage;
            sMessage = "确定要为卡号[" + txtCardNo.Text.Trim()
                + "]减少积分[" + txt_decPoint.Text.Trim() + "]吗？";
            if (MessageBox.Show(sMessage, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                != DialogResult.OK)
                return;

            DataTable dt = SysWcfSevice.GetBillOrderNo();
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("会员积分失败，可能是远程服务器无法连接!");
                return;
            }

            DataRow dr = dt.Rows[0];
            string sBillNo = CommFunc.ConvertDBNullToString(dr["FBillNo"]);
            int sBillOrderID = CommFunc.ConvertDBNullToInt32(dr["FEntryID"]);
            // Both the amount and the deposit type are negated, so entering 30 sends -30 with type
            // -Points.
            decimal dAmount = -CommFunc.ConvertDBNullToDecimal(txt_decPoint.Text.Trim());
            Models.MemberRechargeModel myModel = new Models.MemberRechargeModel(dMemberID, sBillOrderID, -(int)SysVar.EM_VIPDeposit.Points, 0, dAmount, 0, 0, 0, 0, 0, SysVar.iClassID, 0, "前台会员扣减积分", 0, 0, 0, "", 0);
            string sErrMsg = "";
            DataTable newdt = SysWcfSeviceMember.SetMemberRecharge(myModel, ref sErrMsg,sBillNo);
            if (newdt == null)
            {
                MessageBox.Show("会员积分无返回值，积分失败！", "提示：");
                return;
            }
            if (newdt.Rows.Count == 0)
            {
                MessageBox.Show("会员积分无返回值，积分失败！", "提示：");
                return;
            }

            DataRow newdr = newdt.Rows[0];
            sMessage = CommFunc.ConvertDBNullToString(newdr["FMessage"]);
            int iMemberID = CommFunc.ConvertDBNullToInt32(newdr["FItemID"]);
            // As in A_SetMemberPoint, the echoed FItemID must match the member, or FMessage is
            // shown and nothing is stored.
            if (iMemberID != dMemberID || iMemberID < 0)
            {
                MessageBox.Show(sMessage, "提示：");
                return;
            }

            decimal newSpareJe = CommFunc.ConvertDBNullToDecimal(newdr["FAmount"]);
            decimal newSpareQty = CommFunc.ConvertDBNullToDecimal(newdr["FQty"]);
            decimal newSpareFs = CommFunc.ConvertDBNullToDecimal(newdr["FPoint"]);

            SysMemberService oService = new SysMemberService();
            oService.SavePosBase_MemberAmount(iMemberID, newSpareJe, newSpareQty, newSpareFs);

            GetVipInfo(dMemberID);
            txt_decPoint.Text = "";
            txt_decPoint.Focus();
        }

        private void txt_decPoint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                btn_decPoint_Click(null, null);
            }
        }
        #endregion

        /// <summary>
        /// Opens a text-input dialog for a card number or phone number. An empty result does
        /// nothing.
        /// </summary>
        private void btn_KeyBoard_Click(object sender, EventArgs e)
        {
            string carNo = SysFunction.GetInpurCharKey(this, "请输入", "会员卡号/手机号:", false);
            // The typed text is put into txtSendKey, which the lookup reads.
            if (carNo != "") { txtSendKey.Text = carNo; btnGetVipCard_Click(null, null); }
        }

        /// <summary>
        /// Saves the auto-print choice as 1 or 0, so Load restores it next time.
        /// </summary>
        private void frmSelVipDeposit_FormClosing(object sender, FormClosingEventArgs e)
        {
            int iFlag = 0;
            if(this.chb_PrintFlag.Checked)  iFlag=1;
            API.IniWriteValueEn("Local", "AutoPrintDep", iFlag.ToString(), API.sIniFile);
        }

        private void rbt_Service_Click(object sender, EventArgs e)
        {
            A_SetDataType((int)POS.SysVar.EM_VIPDeposit.Service, true); 
        }

        /// <summary>
        /// Shared by the cash, bank, WeChat and Alipay buttons; only the Tag differs between them.
        /// </summary>
        private void btn_Cash_Click(object sender, EventArgs e)
        {
            try
            {
                // The button Tag holds an mpayid. A value missing from the list leaves the combo
                // with no valid selection.
                // mpayid is a BIGINT column; Mono matches SelectedValue by equal type as well as value.
                long iPay = CommFunc.ConvertDBNullToInt64((sender as Button).Tag);
                cboType.SelectedValue = iPay;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提示：");
            }
        }

        /// <summary>
        /// Takes the amount from a number pad. Setting Text from code does not fire Leave, so the
        /// gift is recomputed here directly.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            frmInputNumber fInput = new frmInputNumber(0.00);
            fInput.lbFlag.Text = "充值金额：";
            if (fInput.ShowDialog() == DialogResult.OK)
            {
                this.txtActualAmount.Text = fInput.txtSendKey.Text;
                A_SetGiveAmount();
            }
        }
        /// <summary>
        /// Takes the count from a number pad. The text-changed handler recomputes the amount and
        /// clears the gifts, and the gift itself is recomputed only when the count box is later
        /// left.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            frmInputNumber fInput = new frmInputNumber(0.00);
            fInput.lbFlag.Text = "充次数:";
            if (fInput.ShowDialog() == DialogResult.OK)
            {
                this.txtQty.Text = fInput.txtSendKey.Text;
            }
        }
     }
}
