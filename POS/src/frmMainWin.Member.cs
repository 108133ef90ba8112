/*
 * Handles the member, shortcut-key, scale and miscellaneous events of the main sales window. Most
 * handlers follow the same pattern: open a modal dialog, dispose it, refresh member state through
 * A_GetVipInfo or A_GetVipData, and return focus to txtSendKey. Key presses handled by
 * frmMainWin_KeyDown go to A_SetMyKeyDown, which maps key codes to the same handlers the buttons
 * use. Some buttons reuse that switch by passing a fixed code. The current member is carried in
 * three places: txtCardNo.Tag, txtCardNo.Text and iPosMemberID. The handlers read these to pass
 * the member into dialogs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Speech;
using System.Windows.Forms;
using BaseLib;
using ControlLib;
using System.Web.Services.Protocols;
using System.Threading;
using System.IO.Ports;
using POS.Data;
using System.Net.NetworkInformation;
using System.Management;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using POS.Properties;
using TAKUWireless;

namespace POS
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class frmMainWin : BaseLib.BaseForm
    {
        /// <summary>
        /// Popup created by openNotify and kept as a field so CloseClick and ContentClick can reach
        /// it; each openNotify call that finds rows replaces it with a new instance.
        /// </summary>
        private TAKUWireless.taskbarNotifier taskbarNotifier2;

        #region 会员操作
        /// <summary>
        /// 查找框回车定位发送框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter, which moves the cursor to the input box; 118 is F7, which runs
            // the member lookup directly with null sender and args.
            if (e.KeyValue == 13)
                this.txtSendKey.Focus();
            else if (e.KeyValue == 118)
                btn_GetMemberInfo_Click(null, null);    //F7
        }
        #endregion

        #region 会员充值

        /// <summary>
        /// 会员充值/积分/次卡充值
        /// </summary>
        /// <param name="iDataType"></param>
        private void A_GetMemberRecharge(int iDataType)
        {
            // The dialog receives the current member id from txtCardNo.Tag, passed through
            // CommFunc.ConvertDBNullToBtInt.
            frmSelVipDeposit frm = new frmSelVipDeposit(CommFunc.ConvertDBNullToBtInt(txtCardNo.Tag));
            frm.Owner = this;
            frm.iDataType = iDataType;
            // iDataType selects the mode: 1 recharge, 2 points, 3 count-card recharge. Any other
            // value leaves the title unset but is still passed to A_SetDataType.
            if (iDataType == 1) frm.Title = "会员充值";
            if (iDataType == 2) frm.Title = "会员积分";
            if (iDataType == 3) frm.Title = "次卡充值";
            // A_SetDataType runs before the dialog is shown and can set bIsCloseForm; in that case
            // the dialog is never displayed but is still disposed below.
            frm.A_SetDataType(iDataType, true);

            if (!frm.bIsCloseForm)
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After a confirmed dialog, a positive dMemberID reloads that member's data;
                    // zero or below switches the sale to the no-member state.
                    if (frm.dMemberID > 0)
                    {
                        A_GetVipData(frm.dMemberID);
                    }
                    else
                    {
                        A_SetNoVipData();
                    }
                }
            }
            frm.Dispose();
        }


        #endregion

        #region 会员界面的事件

        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetDeposit_Click(object sender, EventArgs e)
        {
            // A false result from A_GetRsPos for mField_04 stops the action before any dialog
            // opens; the same right also guards points and count-card recharge.
            if (!A_GetRsPos("mField_04", true))
                return;
            A_GetMemberRecharge(1);
            // Refreshes the member panel for iPosMemberID after the dialog closes, whatever the
            // dialog result, so the displayed balance follows the recharge.
            A_GetVipInfo(this.iPosMemberID);
            txtSendKey.Focus();
        }
        /// <summary>
        /// 积分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetIntegral_Click(object sender, EventArgs e)
        {
            if (!A_GetRsPos("mField_04", true))
                return;
            // Mode 2 opens the same recharge dialog in points mode and then refreshes the
            // displayed member.
            A_GetMemberRecharge(2);
            A_GetVipInfo(this.iPosMemberID);
            txtSendKey.Focus();
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DelRow_Click(object sender, EventArgs e)
        {
            // Reuses the handler that the Delete key also reaches, then returns focus to the input
            // box so scanning can continue.
            btnDel_Click(null, null);
            txtSendKey.Focus();
        }

        private void btn_CencelBill_Click(object sender, EventArgs e)
        {
            // Same path as F6: the bill is cancelled through btnCancel_Click.
            btnCancel_Click(null, null);
            txtSendKey.Focus();
        }

        private void txt_Employee_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter the trimmed text is passed to A_GetEmployee as the search term, with 0 as
            // the second argument.
            if (e.KeyValue == 13)
            {
                string sFind = txt_Employee.Text.Trim();
                A_GetEmployee(sFind, 0);
            }
        }

        #endregion

        #region 其他操作

        /// <summary>
        ///  会员生日提醒
        /// </summary>
        private void ShowBirthdayMember()
        {
            try
            {
                // The query returns a row only when mFVipBirthdHint equals 1 in the local
                // Parameter table, so CheckData acts as an on/off switch for the reminder.
                string sSql = "SELECT mFVipBirthdHint FROM Parameter WHERE (mFVipBirthdHint = 1)";
                if (DataHelperLocal.CheckData(sSql))
                {
                    frmVIPBirthdayInfo frm = new frmVIPBirthdayInfo();
                    frm.WindowState = FormWindowState.Normal;
                    // The birthday list is loaded before showing, so the dialog opens only when
                    // dtGoods has rows; a null or empty result just disposes the form.
                    frm.SetLoadDataPage();
                    frm.BindData();
                    if (frm.dtGoods != null && frm.dtGoods.Rows.Count > 0)
                    {
                        frm.ShowDialog();
                    }
                    frm.Dispose();
                }

                // Stock_Notify is started on a separate thread only when SysVar.sWSStatus is true;
                // the thread is not joined, so this method returns without waiting for it.
                if (SysVar.sWSStatus)
                {
                    //有网络时，检查订货通知接口
                    Thread myThread = new Thread(Stock_Notify);
                    myThread.Start();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the reminder or the thread start is shown as a message box
                // instead of being passed to the caller.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Thread entry started by ShowBirthdayMember when the service status is true.
        /// </summary>
        private void Stock_Notify()
        {
        }

        private void openNotify()
        {
            // The query returns a result only when t_SystemPara has stock limits enabled for the
            // company. It then counts goods in the current stock whose quantity is under a
            // positive FLowLimit, whose own FStocklimitFlag is 1 and whose FDeleted is above 0.
            // Grouping by FItemID gives one row per such item, so Rows.Count is the number of
            // low-stock goods.
            string sql = string.Format(@"
                   if exists(select * from t_SystemPara where FStocklimitFlag=1 and FCorpID={0})
                        select count(a.FItemID) as FGoods  
                        from t_Goods a join t_GoodsDetail b on a.FItemID=b.FItemID 
                        join t_StockTotal st on st.FGoodID=a.FItemID
                        join t_Stock s on s.FItemID=st.FStockID
                        where a.FCorpID={0} and st.FStockID={1} and a.FDeleted>0 and (st.FQty<isnull(b.FLowLimit,0) 
                        and isnull(b.FLowLimit,0)>0) and b.FStocklimitFlag=1 group by a.FItemID", SysVar.iCorpID, SysVar.iStockID);
            // A null table skips the popup entirely; a table with no rows also shows nothing.
            DataTable dt = SysWcfSevice.GetPosDataTableBySql(sql);
            if (dt == null)
                return;
            if (dt.Rows.Count > 0)
            {
                // A new notifier is built on every call that finds rows, and it replaces the
                // instance the close and content handlers use.
                taskbarNotifier2 = new TAKUWireless.taskbarNotifier();
                // 设置窗体背景图
                taskbarNotifier2.SetBackgroundBitmap(Resources.skin3, Color.FromArgb(255, 0, 255));
                // 设置关闭按钮位置和位图
                taskbarNotifier2.SetCloseBitmap(Resources.close3, Color.FromArgb(255, 0, 255), new Point(262, 2));
                // 设置标题显示区位置和大小
                taskbarNotifier2.TitleRectangle = new Rectangle(60, 30, 176, 20);
                // 设置信息显示区位置和大小
                taskbarNotifier2.ContentRectangle = new Rectangle(116, 97, 190, 22);
                // 点击"关闭按钮位图"的事件
                taskbarNotifier2.CloseClick += new EventHandler(CloseClick);
                // 点击"信息显示区"的事件
                taskbarNotifier2.ContentClick += new EventHandler(ContentClick);
                // Kept above other windows so the notice stays visible over the sales screen.
                taskbarNotifier2.TopMost = true;
                //弹出提示框。参数分别是标题，内容，显示时间，停留时间，消失时间。 
                taskbarNotifier2.Show("提示信息", "你有100件商品库存不足，需要马上订货。", 500, 5000, 500);
            }
        }

        /// <summary> 
        /// 当用户点击"关闭按钮"时触发 
        /// </summary> 
        /// <param name="obj">sender</param> 
        /// <param name="ea">不啥意义</param> 
        private void CloseClick(Object obj, EventArgs ea)
        {
            // Only hides the popup; the instance stays in taskbarNotifier2 until the next
            // openNotify replaces it.
            taskbarNotifier2.Hide();
        }

        /// <summary>
        /// 当用户点击"信息显示区"时触发 
        /// </summary> 
        /// <param name="obj">sender</param> 
        /// <param name="e">啥也没有</param> 
        private void ContentClick(Object obj, EventArgs e)
        {
            // Hides the popup before opening the mall bill view modally, then disposes the view
            // when it closes.
            taskbarNotifier2.Hide();
            frmMallBillView frm = new frmMallBillView();
            frm.ShowDialog();
            frm.Dispose();
        }

        #endregion

        #region 快捷键操作

        /// <summary>
        /// Central shortcut dispatcher. mkeycode is a Windows virtual-key value: 112 to 123 are F1
        /// to F12, and 106, 107 and 111 are numeric keypad keys. Each case calls the same handler
        /// as the matching button. Codes not listed, including 17 for Ctrl, do nothing.
        /// </summary>
        private void A_SetMyKeyDown(int mkeycode)
        {
            switch (mkeycode)
            {
                case 27: //ESC退出
                    btnExit_Click(null, null);
                    break;
                case 33: //PageUp
                    // PageUp opens the goods price lookup with an empty search string.
                    A_GetGoodsSalePr("");
                    break;
                case 34://Page Down		
                    this.txt_Employee.Focus();
                    this.txt_Employee.SelectAll();
                    break;
                case 35://End
                    btnAmount_Click(null, null);
                    break;
                case 36://Home
                    btnPrice_Click(null, null);
                    break;
                case 38: //上
                    // Up and Down move the current position of binDetail, the binding source whose
                    // Current the grid and line handlers read.
                    binDetail.MovePrevious();
                    break;
                case 40://下
                    binDetail.MoveNext();
                    break;
                case 45://Insert
                    btnOther_Click(null, null);
                    break;
                case 46://delete
                    btnDel_Click(null, null);
                    break;
                case 106://小键盘X
                    btnQty_Click(null, null);
                    break;
                case 107://小键盘+
                    // With no bill number in txtBillNo the method returns without printing;
                    // otherwise SysPrint prints that bill.
                    if (string.IsNullOrEmpty(txtBillNo.Text)) return;
                    SysPrint print = new SysPrint();
                    print.setPrinDataPos(txtBillNo.Text, true, false);
                    break;
                case 111: //小键盘/
                case 191: //字母键/
                    btnDis_Click(null, null);
                    break;
                case 112://f1
                    tmi_helps_Click(null, null);
                    break;
                case 113://f2
                    // F2 and F3 both require mReturnPrs. F2 then calls A_SetBackAll and F3 calls
                    // A_SetBackOne.
                    if (!A_GetRsPos("mReturnPrs", true))
                        return;
                    A_SetBackAll();
                    break;
                case 114://f3
                    if (!A_GetRsPos("mReturnPrs", true))
                        return;
                    A_SetBackOne();
                    break;
                case 115://f4
                    // F4 requires mPr_Largess and then calls A_SetEditRow with mode 5 and 0.
                    if (!A_GetRsPos("mPr_Largess", true))
                        return;
                    A_SetEditRow(5, 0);
                    break;
                case 116: //f5
                    A_GetGoods("");
                    break;
                case 117: //f6
                    btnCancel_Click(null, null);
                    break;
                case 118: //F7
                    this.txtCardNo.Focus();
                    this.txtCardNo.SelectAll();
                    break;
                case 119: //F8
                    // The cash drawer opens only when A_GetRsPos allows mOpenMoneyBox; button3
                    // reaches this same check.
                    if (!A_GetRsPos("mOpenMoneyBox", true))
                        return;
                    SysPrint cprint = new SysPrint();
                    cprint.OpenCashbox();
                    break;
                case 120://F9
                    this.txtSendKey.Focus();
                    this.txtSendKey.SelectAll();
                    break;
                case 121://F10
                    A_setClassTo();
                    break;
                case 122://F11
                    A_SetDataHand();
                    break;
                case 123://F12
                    A_GetDataHand();
                    break;
                case 186:   // :  直接选择数量
                    btn_SendQty_Click(null, null);
                    break;
                case 187: //= 整单折扣
                case 220: //\
                    btnDisAll_Click(null, null);
                    break;
                // Code 188 is the comma key; it opens the stock totals lookup with an empty
                // search.
                case 188:
                    A_GetGoodsStockTotal("");
                    break;
                case 17: //ctrl
                    break;
                // A key press can't yield 911 as KeyValue, since key codes stay below 256, so only
                // a direct call with this value reaches MemberAnni.
                case 911://周年庆
                    MemberAnni();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取会员周年纪念日活动的商品数据及信息
        /// </summary>
        private void MemberAnni()
        {
            // Casts txtCardNo.Tag straight to long, so the Tag must hold a boxed long; the member
            // number and name properties are passed along.
            frmGetMemberAnni frm = new frmGetMemberAnni((long)txtCardNo.Tag
               , GetMemberNo, GetMemberName);
            frm.ShowDialog();
            frm.Dispose();
        }

        #endregion

        #region 窗体操作

        private void frmMainWin_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // If focus is on any control other than the three input boxes, focus goes back to
                // txtSendKey first. The key is then dispatched whichever box had focus.
                Control con = this.ActiveControl;
                if (con.Name != "txtSendKey" && con.Name != "txt_Employee" && con.Name != "txtCardNo")
                    this.txtSendKey.Focus();

                int keycode = e.KeyValue;
                A_SetMyKeyDown(keycode);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 会员信息相关

        private void btn_GetMemberInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // While pnlChange is visible, A_SetNewBill runs before the member lookup.
                if (pnlChange.Visible)
                    A_SetNewBill();
                SysMemberService pm = new SysMemberService();
                // The previous member id is read before the lookup so it can be compared with the
                // id GetMemberInfoShow returns.
                long lMemberId = CommFunc.ConvertDBNullToInt64(txtCardNo.Tag);
                // GetMemberInfoShow gets the typed card text, the current id and mode 0.
                // btn_NewMember_Click calls it with empty text, id 0 and mode 1.
                long lMemberId1 = pm.GetMemberInfoShow(this.txtCardNo.Text, CommFunc.ConvertDBNullToInt64(txtCardNo.Tag), 0, this);

                if (lMemberId1 > 0)
                {
                    A_GetVipInfo(lMemberId1);
                    // A found member always refreshes the panel, but A_GetVipData runs only when
                    // the member changed. For example, a current id of 15 with 15 returned skips
                    // it, while 22 returned reloads it. A result of 0 or below clears the member.
                    if (lMemberId != lMemberId1)
                        A_GetVipData(lMemberId1);
                }
                else
                {
                    A_SetNoVipData();
                }
                txtSendKey.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void btn_NewMember_Click(object sender, EventArgs e)
        {
            SysMemberService pm = new SysMemberService();
            long lMemberId = pm.GetMemberInfoShow("", 0, 1, this);
            // Only a positive returned id loads member data; otherwise the current sale's member
            // is left as it was.
            if (lMemberId > 0)
                A_GetVipData(lMemberId);
            txtSendKey.Focus();
        }

        #endregion

        #region 小票操作

        private void btn_PosBill_Click(object sender, EventArgs e)
        {
            // Opens the bill view and then returns focus to the input box.
            A_GetPosView();
            txtSendKey.Focus();
        }

        #endregion

        #region 商品操作

        /// <summary>
        /// 查找商品信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_GetGoodsInfo_Click(object sender, EventArgs e)
        {
            A_GetGoods("");
            txtSendKey.Focus();
        }

        #endregion

        #region 其他操作

        /// <summary>
        /// 服务项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_MemberTime_Click(object sender, EventArgs e)
        {
            // Requires mDepositeTime. The dialog gets iPosMemberID only when the card box has text
            // and that id is positive; otherwise it gets 0.
            if (!A_GetRsPos("mDepositeTime", true))
                return;
            long iMemberID = 0;
            if ((txtCardNo.Text.Trim()).Length > 0)//检查会员，session中是否存在会员
            {
                if (iPosMemberID > 0)//当前会员
                    iMemberID = iPosMemberID;
            }

            frmSelVipConsume frm = new frmSelVipConsume(iMemberID);
            frm.Owner = this;
            // The dialog result is not used; the member panel is refreshed after it closes either
            // way.
            if (frm.ShowDialog() == DialogResult.OK)
            {
            }
            frm.Dispose();
            A_GetVipInfo(iPosMemberID);
            txtSendKey.Focus();
        }

        private void A_GetAnniversary()
        {
            // The dialog result must be DialogResult.Yes; only then are its dtGoods rows added to
            // the sale through AddDataRow_Anni.
            frmGetMemberAnni frm = new frmGetMemberAnni(GetMemberID, GetMemberNo, GetMemberName);

            if (frm.ShowDialog() == DialogResult.Yes)
            {
                AddDataRow_Anni(frm.dtGoods);
            }
            frm.Dispose();
        }

        /// <summary>
        /// 活动信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_GetSaleProm_Click(object sender, EventArgs e)
        {
            // btn_GetSaleProm.Tag selects what the button does: 1 opens frmOrderCheck, 2 the
            // anniversary goods, and any other value the promotion list.
            if (CommFunc.ConvertDBNullToInt32(btn_GetSaleProm.Tag) == 1)
            {
                frmOrderCheck frm = new frmOrderCheck();
                frm.ShowDialog();
                frm.Dispose();
                return;
            }

            if (CommFunc.ConvertDBNullToInt32(btn_GetSaleProm.Tag) == 2)
            {
                A_GetAnniversary();
                return;
            }
            bool flag = false;
            // GetDataExchange runs with false and a flag passed by reference before the promotion
            // list opens; the flag's value afterwards is not read here.
            SysClass.GetDataExchange(false, ref flag);
            frmSalesProm frm1 = new frmSalesProm();
            frm1.Owner = this;
            if (frm1.ShowDialog() == DialogResult.OK)
            {
            }
            frm1.Dispose();
            txtSendKey.Focus();
        }

        /// <summary>
        /// 线上退货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Reback_Click(object sender, EventArgs e)
        {
            // With Tag 1 the button opens frmWebBrowser with 5 and the current member id.
            // Otherwise it behaves like F2, including the mReturnPrs check.
            if (CommFunc.ConvertDBNullToInt32(btn_Reback.Tag) == 1)
            {
               frmWebBrowser frm= new frmWebBrowser(5,iPosMemberID);
                frm.ShowDialog();
                frm.Dispose();
                return;
            }
            if (!A_GetRsPos("mReturnPrs", true))
                return;
            A_SetBackAll();
        }

        #endregion


        private void frmMainWin_Load(object sender, EventArgs e)
        {
            try
            {
                // Double buffering is enabled through both the style flags and DoubleBuffered
                // before the styles are loaded, which reduces flicker on repaint.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//双缓冲
                this.DoubleBuffered = true;
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
                this.UpdateStyles();
                A_GetSysStyle();//加载界面样式
                // Setting LoadForm here lets gridPos_ColumnWidthChanged save widths, so width
                // changes made before this point are not stored.
                this.LoadForm = true;
                SysMemberService sms = new SysMemberService();
                sms.SetMemberCurrentState();
                SysClass.setNorlaDor(true, 33009u);

                // SetBZAIWeigh is started on its own thread only when an AI type is configured and
                // the AI list form has not been created yet.
                if (SysVar.mFAI_Type > 0 && mFrmGoodsAIList == null)
                {
                    Thread t1 = new Thread(SetBZAIWeigh);
                    t1.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("系统出错：" + ex.Message);
            }
        }

        private void SetBZAIWeigh()
        {
        }

        /// <summary>
        /// 创建AI秤重商品窗口
        /// </summary>
        private void A_GreateGoodsAIForm()
        {
            // Creates the AI list form once and keeps it in mFrmGoodsAIList; later calls only hide
            // btnOpenAI. Show followed by Hide creates the window but keeps it hidden until
            // btn_Zeroing_Click shows it. If creation throws, btnOpenAI stays visible with its
            // starting text, so it can be pressed again.
            if (SysVar.mFAI_Type > 0)
            {
                if (mFrmGoodsAIList == null)
                {
                    btnOpenAI.Text = "正在启动AI";
                    btnOpenAI.Visible = true;
                    try
                    {
                        mFrmGoodsAIList = new frmGoodsAIList();
                        mFrmGoodsAIList.Owner = this;
                        mFrmGoodsAIList.Show();
                        mFrmGoodsAIList.Hide();
                        btnOpenAI.Visible = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误号：GreateAI");
                    }
                }
                else
                {
                    btnOpenAI.Visible = false;
                }
            }
        }

        #region 常规操作

        private void btn_Memu_Click(object sender, EventArgs e)
        {
            Button buttonClik = sender as Button;
            buttonClik.FlatAppearance.BorderSize = 0;
            // The menu opens at the button's screen corner shifted 90 pixels left and 38 down. For
            // example, a button at 800,40 on screen shows the menu at 710,78.
            Point point = buttonClik.PointToScreen(new Point(0, 0));
            point.X = point.X - 90;
            point.Y = point.Y + 38;
            met_Menu.Show(point);//在指定位置弹出菜单
            txtSendKey.Focus();
        }
        private void tsm_Refresh_Click(object sender, EventArgs e)
        {
            // Re-checks the service status before the goods types are rebound.
            SysWcfSevice.GetWSStatus();
            BindGoodsType();
        }

        #endregion

        #region 菜单栏操作
        private void tmi_Exit_Click(object sender, EventArgs e)
        {
            btnExit_Click(null, null);
        }
        private void tsm_ChangeUser_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Runs A_GetMemberInfo each time focus leaves the card box, for example when Enter moves
        /// focus to txtSendKey.
        /// </summary>
        private void txtCardNo_Leave(object sender, EventArgs e)
        {
            //会员编号离开焦点时获取会员信息
            A_GetMemberInfo();
        }

        private void frmMainWin_Resize(object sender, EventArgs e)
        {
            // Column layout is recomputed on every resize.
            A_GridColSetup();
        }

        private void tmi_helps_Click(object sender, EventArgs e)
        {
            frmShortcutKey frm = new frmShortcutKey();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void gridPos_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast assumes binDetail is bound to a DataTable; any exception from an empty
                // or missing source is swallowed here.
                DataTable dt = (DataTable)binDetail.DataSource;
                if (dt.Rows.Count < 1) return;
                if (binDetail.Current == null) return;
                DataRow drow = ((DataRowView)binDetail.Current).Row;
            }
            catch
            {

            }
        }

        private void tmi_logs_Click(object sender, EventArgs e)
        {
            frmWebServiceLog frm = new frmWebServiceLog();
            // Copies the main form's log text into the viewer before showing it.
            frm.rtb_log.Text = this.rtb_log.Text;
            frm.ShowDialog();
            frm.Dispose();
        }

        private void tsm_SetNetStatus_Click(object sender, EventArgs e)
        {
            A_GetStatus();
        }

        /// <summary>
        /// 选择数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SendQty_Click(object sender, EventArgs e)
        {
            // The colon key (186) also reaches here; mode 1 is passed to A_SetRowEdit.
            A_SetRowEdit(1);
        }

        private void lblScaleQty_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Every change of the scale reading first creates the AI form when AI is
                // configured and the form doesn't exist yet.
                A_GreateGoodsAIForm();

                // When mFWeightConvert is non-zero, the second label shows the reading doubled in
                // 斤; for example, 1.25 becomes =2.50斤.
                if (SysVar.mFWeightConvert == 0)
                {
                    this.lblScaleQty1.Text = "";
                }
                else
                {
                    this.lblScaleQty1.Text = "=" + (SysFunction.ConvertToDecimal(this.lblScaleQty.Text) * 2).ToString() + "斤";
                }

                // With no row being edited, the weight goes to the hv callback and AI_SetReboot
                // runs; during row editing it goes to hu instead. A null callback is skipped.
                if (!this.isShowEditRow)
                {
                    if (hv != null)
                        hv(CommFunc.ConvertDBNullToDecimal(this.lblScaleQty.Text));
                    AI_SetReboot();

                    return;
                }
                if (hu != null)
                    hu(CommFunc.ConvertDBNullToDecimal(this.lblScaleQty.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 会员编号
        /// </summary>
        public string GetMemberNo
        {
            get
            {
                return (this.txtCardNo.Text);
            }
        }

        /// <summary>
        /// 会员名称
        /// </summary>
        public string GetMemberName
        {
            get
            {
                return (this.lbl_MmbName.Text);
            }
        }

        /// <summary>
        /// 会员内码
        /// </summary>
        public long GetMemberID
        {
            get
            {
                // Requires txtCardNo.Tag to be set; its string form is converted with
                // ConvertToBigInt.
                return CommFunc.ConvertToBigInt(this.txtCardNo.Tag.ToString());
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Applies the scale weight to the current line. With mFWeightConvert 1 the reading is
            // doubled first, so 0.8 becomes 1.6. A result of zero or less does nothing.
            decimal getQty = CommFunc.ConvertDBNullToDecimal(this.lblScaleQty.Text);
            if (SysVar.mFWeightConvert == 1)
                getQty = getQty * 2;
            if (getQty <= 0)
                return;
            DataTable dt = (DataTable)binDetail.DataSource;
            if (binDetail.Current == null) return;
            DataRow dr = ((DataRowView)binDetail.Current).Row;
            if (dr == null) return;
            // Only lines with FPriceMode 1 accept a weight; any other line shows a message and
            // stays unchanged.
            if (CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]) != 1)
            {
                MessageBox.Show("非秤重商品，不能取重!");
                return;
            }
            decimal dPrice = CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]);
            decimal dActualPrice = CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]);
            decimal dDiscount = CommFunc.ConvertDBNullToDecimal(dr["mFDiscount"]);
            decimal dActualAmt = CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]);

            // The line's discount is checked against its minpfj floor before any edit, so a line
            // below the floor is left untouched.
            if (dDiscount < CommFunc.ConvertDBNullToDecimal(dr["minpfj"]))
            {
                MessageBox.Show("输入的折扣不能小于最底折扣!");
                return;
            }
            // BeginEdit and EndEdit group the field changes, so the row's change events are
            // deferred until every field is set.
            dr.BeginEdit();
            dr["mFQty"] = getQty;
            dr["mFActualPrice"] = dActualPrice;
            dr["mFActualAmount"] = dActualAmt;
            // The amount is weight times the actual price; for example, 1.6 at 12.50 gives 20.000.
            // The discount amount is that figure minus the unchanged actual amount.
            dr["mFAmount"] = getQty * dPrice;
            dr["mFDiscount"] = Math.Round(dDiscount, 2);
            dr["mFDisAmount"] = (CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]) - dActualAmt);
            // Stamps the line with the employee id held in txt_Employee.Tag.
            dr["mFEmItemID"] = CommFunc.ConvertDBNullToBtInt(this.txt_Employee.Tag);

            dr.EndEdit();
            // After the edit, SetGoodPack_Qty updates the row within the table and A_SetCaltRow(2)
            // recalculates before the input box is cleared.
            SysGetGoodsPrice.SetGoodPack_Qty(dt, dr);
            A_SetCaltRow(2);
            txtSendKey.Focus();
            txtSendKey.Text = "";
        }

        private void gridPos_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Widths are saved only once the load handler has set LoadForm.
            if (LoadForm)
                ParamSet.MainGridColWidthSet(gridPos);
        }

        public void CancelVerifyBill(string billNo)
        {
            // Starts a new bill, then opens the balance dialog in mode 0 for the given bill
            // number.
            A_SetNewBill();
            frmSetBalance frm = new frmSetBalance(0);
            frm.Owner = this;
            frm.BillNo = billNo;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                A_CalChange();
                // Prints only when SysVar.iPrinMode is 0 and the dialog set bPrintFlag. Member
                // state and the quantity box are reset afterwards, whatever the result.
                if (SysVar.iPrinMode == 0 && frm.bPrintFlag)
                {
                    SysPrint Print = new SysPrint();
                    Print.setPrinDataPos(billNo, false, false);
                }
            }
            frm.Dispose();
            SysMemberService sms = new SysMemberService();
            sms.SetMemberCurrentState();
            this.txtGetQty.Text = "1";
        }

        private void gridPos_SizeChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 次卡充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetDepositTime_Click(object sender, EventArgs e)
        {
            if (!A_GetRsPos("mField_04", true))
                return;
            // Mode 3 is count-card recharge; it is guarded by the same mField_04 right as cash
            // recharge.
            A_GetMemberRecharge(3);
            A_GetVipInfo(this.iPosMemberID);

            txtSendKey.Focus();
        }

        private void lbl_MmbPhone_Click(object sender, EventArgs e)
        {
            this.txtCardNo.Focus();
        }

        private void lbl_Employee_Click(object sender, EventArgs e)
        {
            this.txt_Employee.Focus();
        }

        private void btnClearingZero_Click(object sender, EventArgs e)
        {
            // Setting the label to 0 raises lblScaleQty_TextChanged when the text was different,
            // so zero travels the same path as a real reading.
            this.lblScaleQty.Text = "0";
        }

        private void btnBigPre_Click(object sender, EventArgs e)
        {
            // Pages the type control back one page of top-level types.
            this.pcType.PreBigTypePage();
        }

        private void btnBigNext_Click(object sender, EventArgs e)
        {
            this.pcType.NextBigTypePage();
        }

        private void tsm_ContactUs_Click(object sender, EventArgs e)
        {
            frmContactUs frm = new frmContactUs();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btn_hidemallbill_Click(object sender, EventArgs e)
        {
            this.pnl_MallBill.Visible = false;
        }

        private void chb_UnTip_Click(object sender, EventArgs e)
        {
            SysClass sc = new SysClass();
            // Saves the checkbox state through SetMallBillTip.
            sc.SetMallBillTip(this.chb_UnTip.Checked);
        }

        private void grid_MallBill_DoubleClick(object sender, EventArgs e)
        {
            frmMallBillView frm = new frmMallBillView();
            frm.ShowDialog();
            frm.Dispose();
            // The mall bill panel is hidden after the view closes.
            this.pnl_MallBill.Visible = false;
        }

        private void btnPrintLable_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)binDetail.DataSource;
            // Needs at least one row and a current row. The label is printed for that row, and
            // with mLablePrintType 1 the row is then removed from the sale.
            if (dt.Rows.Count <= 0 || binDetail.Current == null)
            {
                MessageBox.Show("没有选择商品，不能进行打印。");
                return;
            }
            DataRow row = ((DataRowView)binDetail.Current).Row;
            SysPrint sPrint = new SysPrint();
            sPrint.setPrinLable(row);
            if (SysVar.mLablePrintType == 1)
                binDetail.RemoveCurrent();
        }

        private void btn_GoodsOne_Click(object sender, EventArgs e)
        {
            // Adds a line through AddDataRow with code "1" and both numeric arguments set to 1.
            AddDataRow("1", 1, 1);
        }

        private void btn_Zeroing_Click(object sender, EventArgs e)
        {
            // Creates the AI form if needed, starts it and makes it visible; any failure is
            // reported with code 4023.
            if (SysVar.mFAI_Type > 0)
            {
                try
                {
                    A_GreateGoodsAIForm();
                    mFrmGoodsAIList.AI_Start();
                    mFrmGoodsAIList.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示：错误代码：4023");
                }
            }
        }

        private void btnOpenPort_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles the serial port: an open port is closed; a closed one is opened and
                // btnOpenPort is hidden. On failure the port is closed and the error is shown with
                // code 4003.
                if (comport.IsOpen)
                {
                    comport.Close();
                    return;
                }
                else
                {
                    comport.Open();
                    // Invoke runs the hide on the thread that owns the form.
                    this.Invoke(new Action(() =>
                    {
                        btnOpenPort.Visible = false;
                    }));
                }
            }
            catch (Exception ex)
            {
                comport.Close();
                MessageBox.Show(ex.Message, "提示：错误代码：4003");
            }
        }

        private void btnOpenAI_Click(object sender, EventArgs e)
        {
            // Creates the AI form if needed and starts it without showing it.
            A_GreateGoodsAIForm();
            mFrmGoodsAIList.AI_Start();
        }

        private void btnSetHand_Click(object sender, EventArgs e)
        {
            // btnSetHand toggles by its Tag: "0" sends code 123 (F12, A_GetDataHand), and any
            // other value sends 122 (F11, A_SetDataHand).
            if (btnSetHand.Tag.ToString() == "0")
            {
                A_SetMyKeyDown(123);
                return;
            }
            A_SetMyKeyDown(122);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            frmGoodsLabelPrint print = new frmGoodsLabelPrint();
            print.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Same path as F8, including the mOpenMoneyBox check.
            A_SetMyKeyDown(119);
        }

        private void btnGetForFace_Click(object sender, EventArgs e)
        {
            // On OK, the returned memberId is loaded into both the member panel and the sale data,
            // and a spoken prompt asks the cashier to check the member.
            frmUserFace frm = new frmUserFace(0);
            if(frm.ShowDialog()==DialogResult.OK)
            {
                A_GetVipInfo(frm.memberId);
                A_GetVipData(frm.memberId);
                SoundHelper.SetSpeechPayInfo("请检查选中的会员信息");
            }
            frm.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; when disposing is false,
            // control goes straight to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
