/*
 * Implements the main cashier window's bill actions: returns against a receipt, parked bills,
 * whole-bill discounts, cancelling, startup layout from the Parameter table, closing, line edits
 * and member lookup. Most actions read or change the bill through binMaster (the header row) and
 * binDetail (the lines), then finish with A_SetNewBill or A_SetClearData to start a fresh bill. A
 * return first checks the original bill's payments, then either refunds them or copies the old
 * lines into the new bill. A_GetSysStyle configures the window once from the Parameter row and the
 * current store's row, and the closing handlers release the card reader and serial ports.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using BaseLib;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Linq;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.CSharp;
using System.Management;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;
using POS.CardInteface;

namespace POS
{
    public partial class frmMainWin : BaseLib.BaseForm
    {
        #region 按小票退货
        /// <summary>
        /// Starts a return from an original receipt number. The lookup accepts only a bill that no
        /// other bill names in FSourceInterID, so a bill can be returned once. If the bill has
        /// payment rows, they are refunded and a return bill is saved. If it has none, its lines
        /// are copied into the new bill for the cashier to finish by hand.
        /// </summary>
        private void A_SetDataReback()
        {
            frmInputReturn frm = new frmInputReturn();
            frm.Owner=this;
            frm.Text = "按单退货";
            frm.lbFlag.Text = "请输入退货的原始单号:";
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The new bill is started before the lookup, so the current bill is cleared even
                // when the receipt is then rejected.
                A_SetNewBill();

                string FNumber = frm.txtSendKey.Text;
                long KInterID = 0;
                // The self join keeps a row only when no bill points back to it. Example: if
                // return bill R has FSourceInterID = K, then original K finds R as b, b.PBillNo is
                // not null, and K is filtered out. Single quotes in the typed number are doubled
                // before it goes into the SQL text.
                string mSQL = string.Format(@"SELECT Pr_PosK.KInterID FROM Pr_PosK LEFT OUTER JOIN
                        Pr_PosK AS b ON Pr_PosK.KInterID = b.FSourceInterID
                        WHERE (Pr_PosK.PBillNo = '{0}') AND (b.PBillNo IS NULL)", FNumber.Replace("'", "''"));
                DataTable dt1 = DataHelperLocal.GetDataTable(mSQL);
                if (dt1.Rows.Count == 0)
                {
                    MessageBox.Show("退货的单据不存在！");
                    return;
                }

                KInterID = CommFunc.ConvertDBNullToInt64(dt1.Rows[0]["KInterID"]);

                // Reads every line of the original bill with its product codes and names. The VIP
                // join is an outer join, so a bill without a member still returns its lines, with
                // CardNo null.
                mSQL = string.Format(@"SELECT Pr_PosMx.*, Pr_PosK.KInterID, Pr_PosK.PBillNo, Pr_PosK.mVIP_ID, 
                        VIP_UserInfo.CardNo, VIP_UserInfo.UserName, ProductK.FNumber as mFNumber, 
                        ProductK.prtm as mFCode, ProductK.prmc as mFName, ProductK.ggxh, ProductK.UnitName as mUnitName
                        FROM Pr_PosMx INNER JOIN
                        Pr_PosK ON Pr_PosMx.MInterID = Pr_PosK.KInterID INNER JOIN
                        ProductK ON Pr_PosMx.mFItemID = ProductK.FItemID LEFT OUTER JOIN
                        VIP_UserInfo ON Pr_PosK.mVIP_ID = VIP_UserInfo.VIP_InterID 
                        Where Pr_PosK.KInterID={0}", KInterID);
                DataTable dt = DataHelperLocal.GetDataTable(mSQL);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("退货的单据明细不存在！");
                    return;
                }

                mSQL = "Select mFMPayRtTime FROM Parameter";
                DataTable dt_par = DataHelperLocal.GetDataTable(mSQL);
                // The return window is held in minutes. It is compared with TotalMinutes below,
                // despite the name of the variable that holds the elapsed time.
                double mFMPayRtTime = CommFunc.ConvertDBNullToInt32(dt_par.Rows[0]["mFMPayRtTime"]);
                mSQL = string.Format(@"SELECT a.MInterID, b.mpayindex, a.POS_Refno, a.POS_Trace, a.POS_POSID, a.POS_CardType, 
                        b.mpayname, a.POS_PayJe, c.PPOSTime, a.FBillOrderID
                        FROM Pr_PosPay AS a INNER JOIN
	                        PayTypeInfo AS b ON a.POS_PayID = b.mpayid INNER JOIN
	                        Pr_PosK AS c ON a.MInterID = c.KInterID
                        WHERE a.MInterID={0}", dt1.Rows[0]["KInterID"]);
                DataTable dtPay = DataHelperLocal.GetDataTable(mSQL);
                if (dtPay.Rows.Count > 0)
                {
                    frm.Dispose();
                    // The bill time comes from the first payment row. Every row carries the same
                    // PPOSTime because all rows are joined to the one header.
                    DateTime datBill = CommFunc.ConvertDBNullToDateTime(dtPay.Rows[0]["PPOSTime"]);
                    DateTime datNow = DateTime.Now;

                    // Example: with mFMPayRtTime = 30, a bill paid 45 minutes ago gives 45 < 30
                    // false, and a mobile-paid return is refused. A bill paid 10 minutes ago
                    // passes.
                    TimeSpan tsM = datNow - datBill;
                    double days = tsM.TotalMinutes;

                    // 先退会员充值的再退扫付
                    // Only mobile payment lines with a positive amount count here. Their time
                    // window is checked before the member balance is refunded; a window of zero or
                    // less blocks every return that has a mobile payment.
                    DataRow[] drsMPay = dtPay.Select("(mpayindex = 8 OR mpayindex = 9 OR mpayindex = 18) and POS_PayJe>0");
                    if (drsMPay.Length > 0 && !(days < mFMPayRtTime && mFMPayRtTime > 0))
                    {
                        MessageBox.Show("有移动支付的单据，必须在规定时间内退单！");
                        return;
                    }
                    // Index 1 is the member stored-value payment. Only the first such row's
                    // FBillOrderID is sent to PosRechargeRefund, and a null or empty result stops
                    // the return before any other payment is touched.
                    DataRow[] drs = dtPay.Select("mpayindex=1");
                    if (drs.Length > 0)
                    {
                        DataTable dtQMmb = POS.Data.Member.PosRechargeRefund(CommFunc.ConvertDBNullToInt32(drs[0]["FBillOrderID"]), true);
                        if (dtQMmb == null || dtQMmb.Rows.Count == 0)
                        {
                            MessageBox.Show("退款失败.");
                            return;
                        }
                    }

                    // Mobile payments, already inside their time window, are reversed through
                    // A_SetDataReback_MPay.
                    if (drsMPay.Length > 0)
                    {
                        A_SetDataReback_MPay(KInterID);
                    }
                    else
                    {
                        // With no mobile payment, the return bill is saved directly without
                        // showing the dialog. SetPosDataSave returns the new bill number, and an
                        // empty number means the save failed.
                        frmMobilePay_Return frmQR = new frmMobilePay_Return((int)KInterID);
                        FNumber = frmQR.SetPosDataSave((int)KInterID);
                        if (FNumber != "")
                        {
                            SysPrint SysPrint = new SysPrint();
                            // Prints the receipt for the saved return bill. Setting this form's
                            // DialogResult only has an effect if the main window is shown modally.
                            SysPrint.setPrinDataPos(FNumber, false, false);
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            MessageBox.Show("退单失败，请查明原因！");
                            return;
                        }
                    }
                }
                else
                {
                    // No payment rows: the original bill is loaded into the current bill instead.
                    // The member is carried over only when the original bill has a card number.
                    DataRow drMaster = dt.Rows[0];
                    DataRow dr_edit = ((DataRowView)binMaster.Current).Row;
                    if (CommFunc.ConvertDBNullToString(drMaster["CardNo"]) != "")
                    {
                        dr_edit["mVIP_ID"] = CommFunc.ConvertDBNullToInt32(drMaster["mVIP_ID"]);
                        txtCardNo.Text = drMaster["CardNo"].ToString();
                        txtCardNo.Tag = CommFunc.ConvertDBNullToInt64(drMaster["mVIP_ID"]);
                        iPosMemberID= CommFunc.ConvertDBNullToInt64(drMaster["mVIP_ID"]);
                    }

                    // Links the new bill to the original. This is the link the lookup query at the
                    // top uses to refuse a second return.
                    dr_edit["FSourceInterID"] = drMaster["KInterID"];
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Only columns that exist in both tables are copied. Extra query columns
                        // such as CardNo or mFName are skipped unless the bill grid has them.
                        // EndEdit commits each line before the next AddNew.
                        DataRow dr_Det = ((DataRowView)binDetail.AddNew()).Row;
                        foreach (DataColumn dc in dt.Columns)
                        {
                            if (dr_Det.Table.Columns.Contains(dc.ColumnName))
                            {
                                dr_Det[dc.ColumnName] = dr[dc.ColumnName];
                            }
                        }
                        binDetail.EndEdit();
                    }
                }
                frm.Dispose();
            }
        }

        #endregion

        #region 挂单
        /// <summary>
        /// Parks (hangs) the current bill. The header and lines are copied into the Temp_Pr_PosK
        /// and Temp_Pr_PosMx tables under a new ID, and the screen then starts a new bill. Nothing
        /// happens when the bill has no lines.
        /// </summary>
        private void A_SetDataHand()
        {
            if (binDetail.Count == 0) return;
            DataSet ds = new DataSet();

            // Works on copies, so renumbering the IDs does not touch the bill on screen if the
            // save fails. The header table is expected to hold exactly one row.
            DataTable dtMaster = ((DataTable)binMaster.DataSource).Copy();
            // The table names "1" and "2" are the keys of the Hashtable below, which pairs each
            // table with the select statement for its target table in SaveData.
            dtMaster.TableName = "1";
            SysFunction pFun = new SysFunction();
            // The new ID comes from GetMaxID on the temp header table, and it is written into both
            // the header and each line's MInterID.
            int iNewID = pFun.GetMaxID("Temp_Pr_PosK", "KInterID");
            dtMaster.Rows[0]["KInterID"] = iNewID;
            dtMaster.Rows[0]["mczyID"] = SysVar.iUserID;

            DataTable dtDetail = ((DataTable)binDetail.DataSource).Copy();
            dtDetail.TableName = "2";
            foreach (DataRow dr in dtDetail.Rows)
            {
                //已删除的行
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                dr["MInterID"] = iNewID;
            }
            ds.Tables.Add(dtMaster);
            ds.Tables.Add(dtDetail);

            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("1", "select * from Temp_Pr_PosK");
            ht.Add("2", "select * from Temp_Pr_PosMx");
            // The bill on screen is replaced by a new one only when SaveData returns an empty
            // string. Any other result leaves the bill in place.
            if (DataHelperLocal.SaveData(ds, ht) == "")
            {
                A_SetNewBill();
            }

        }
        #endregion

        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows these characters so they never reach the input box.
            if (e.KeyChar == '*' || e.KeyChar == '/' || e.KeyChar == '=' || e.KeyChar == '+' || e.KeyChar == ';' || e.KeyChar == ','
                || e.KeyChar == '\\')
            {
                e.Handled = true;
            }
        }

        private void btnAmount_Click(object sender, EventArgs e)
        {
            // Opens the shared input form in mode 3, the amount prompt.
            A_ShowInputForm("请输入金额",3);
        }

        #region 整单打折
        /// <summary>
        /// With a value already typed, opens the discount prompt (mode 5). Otherwise opens the
        /// whole-bill discount dialog, pre-filled with the current ratio of the paid amount to the
        /// list amount.
        /// </summary>
        private void btnDisAll_Click(object sender, EventArgs e)
        {
   
            if (txtSendKey.Text != "" )
            {
                A_ShowInputForm("请输入折扣",5);
            }
            else
            {
                if (binDetail.Count == 0) return;

                DataTable dt1 = (DataTable)binDetail.DataSource;
                // Sums mFAmount over lines whose mFDataType is not 0. Example: lines of 120 and 80
                // with a shown actual amount of 180 give dAmount 200 and a discount of 180 / 200 =
                // 0.90. A zero total leaves the discount at 1, which avoids dividing by zero.
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(dt1.Compute("sum(mFAmount)", "mFDataType <> 0"));
                frmSetDiscountAll frm = new frmSetDiscountAll();
                frm.dtSlaver = (DataTable)binDetail.DataSource;
                frm.dAmount = dAmount;
                frm.dActualAmount = CommFunc.ConvertDBNullToDecimal(lbl_RealAmount.Text);
                frm.dDiscount = 1;
                if (frm.dAmount != 0) frm.dDiscount = Math.Round(frm.dActualAmount / frm.dAmount, 2);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    decimal dAgio = CommFunc.ConvertDBNullToDecimal(frm.dDiscount);
                    // A_GetRsPos is given the chosen discount for the mOrderAgio right. When it
                    // returns false, the dialog result is dropped, though frm is then not disposed
                    // on that path.
                    if (!A_GetRsPos("mOrderAgio", true, true, dAgio))
                        return;

                    // SendType 1 applies the result as a rate to every line. SendType 2 spreads
                    // the new actual amount over the lines in proportion to the list amount. Any
                    // other value changes nothing.
                    if (frm.SendType == 1)
                        A_setDiscAll(frm.dDiscount);
                    else if (frm.SendType == 2)
                        new POS.Data.Balance().AllDiscForAmount(frm.dtSlaver, frm.dActualAmount, frm.dAmount);

                    panel3.Focus();
                }
                frm.Dispose();
            }
            txtSendKey.Focus();
        }
        #endregion

        #region 取消单据
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While the change panel is visible the bill is already settled, so Cancel only starts
            // the next bill, without a rights check or confirmation.
            if (pnlChange.Visible)
            {
                A_SetNewBill();
                return;

            }
            // Cancelling requires the mCancelOrder right. The confirmation is asked only when the
            // bill has lines.
            if (!A_GetRsPos("mCancelOrder", true, true, 0))
                return;

            if (binDetail.Count > 0)
            {
                if (MessageBox.Show("确定要取消本单数据吗?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK) return;
            }

            // BindPos runs before A_SetClearData, so the bindings are rebuilt before the screen
            // fields are cleared.
            BindPos();
            A_SetClearData();

        }

        #endregion

        /// <summary>
        /// When focus is on another control and the goods button panel is visible, an Enter with an
        /// empty entry box is passed to txtInput_KeyDown as a Return key. The sender is null.
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            string to = base.ActiveControl.Name;
            if (to != "txtSendKey")
            {
                if (this.pnlGoods_Btn.Visible)
                {
                    if (e.KeyChar == '\r' && this.txtSendKey.Text.Trim() == "")
                    {
                        this.txtInput_KeyDown(null, new KeyEventArgs(Keys.Return));
                    }
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
        }

        private void btnBackSpace_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }

        #region 盘库
        /// <summary>
        /// Creates the data exchange form, subscribes to its bill-count event, then shows and hides
        /// it. The form is created and loaded but stays invisible while it keeps running. Errors
        /// are reported in a message box.
        /// </summary>
        private void A_SetDataExchange()
        {
            try
            {
                frmDataExchange frm = new frmDataExchange();
                frm.Owner = this;
                frm.sNewBillCount+=new frmDataExchange.A_SendNewBill(A_SetDataEx_msg);
                frm.Show();
                frm.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show("应用程序异常！" + ex.Message, "系统消息");
            }
        }

        /// <summary>
        /// 传送消息
        /// </summary>
        /// <param name="str"></param>
        public void A_SetDataEx_msg(string str)
        {
            try
            {
                // Invoke runs the update on the thread that owns the button, so the event may be
                // raised from a worker thread. The text shown is whatever string the exchange form
                // sends.
                btn_NewBill.Invoke(new MethodInvoker(() =>
                {
                    btn_NewBill.Text = str;
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        private void tmrStatus_Tick(object sender, EventArgs e)
        {
        }

        private void txtPOSType_TextChanged(object sender, EventArgs e)
        {
            // Reads txtGetQty, not the box this handler is attached to. A quantity of "-1" marks
            // return mode in the status label.
            if (txtGetQty.Text == "-1")
            {
                lbTip.Text = "退货->";
            }
            else
            {
                lbTip.Text = "就绪!";
            }
        }

        #region 退还原本支付方式
        /// <summary>
        /// Shows the mobile payment return dialog for the given bill. The dialog's result is not
        /// checked here; the dialog does the reversal itself, and the form is disposed either way.
        /// </summary>
        private void A_SetDataReback_MPay(long iKInterID)
        {
            //退单
            frmMobilePay_Return frmQR = new frmMobilePay_Return(iKInterID);
            if (frmQR.ShowDialog() == DialogResult.OK)
            {
            }
            frmQR.Dispose();
        }
        #endregion

        // Mono's BindingSource differs from .NET's in three ways this handler evens out: it passes
        // on the ListChanged events raised while one is handled (A_CalTotal renumbers the lines),
        // so the guard keeps A_CalTotal from recursing; its AddNew leaves Position where it was, so
        // the new line is made current for the EndEdit that commits it; and its grid adds a row for
        // each of the two ItemAdded a new line raises, so the rows are rebuilt.
        private bool bListChanging = false;
        private void binDetail_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The flag is cleared in finally, so an exception in A_CalTotal cannot leave every
            // later change ignored.
            if (bListChanging) return;
            bListChanging = true;
            try
            {
                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    binDetail.Position = e.NewIndex;
                    binDetail.ResetBindings(false);
                }
                // Totals are recalculated for every kind of list change, not only for additions.
                A_CalTotal();
            }
            finally { bListChanging = false; }
        }

        // Mono under X without a window manager gives the keyboard focus back to no window when a
        // dialog or message box closes, where Windows returns it to the owner's active control. Mono
        // disables and re-enables this window around every modal loop, so the focus is handed back
        // here once the dialog is gone (.NET leaves Enabled alone, so this never runs there).
        private void frmMainWin_EnabledChanged(object sender, EventArgs e)
        {
            Control con = this.ActiveControl;
            // BeginInvoke delays the Focus call until the enable change has finished and the
            // dialog is gone. The control is captured before the delay.
            if (this.Enabled && con != null)
                this.BeginInvoke((Action)(() => con.Focus()));
        }

        private void txtSendKey_Leave(object sender, EventArgs e)
        {
        }

        // 按系统参数  前后台 
        private void A_GetSysStyle()
        {
            // Builds the window layout once from three sources: the logo row in t_SystemUrl, the
            // single Parameter row, and the current store's Storage row. The order matters:
            // pcGoods is sized before BindItem lays out its buttons, and lbl_Casher is positioned
            // before the status icon and menu button are placed beside it.
            lvw_Help.Visible = false;
            pnl_MallBill.Visible = false;
            string mSQL = "Select * from t_SystemUrl where FDataType = 5";
            DataTable dtUrl = DataHelperLocal.GetDataTable(mSQL);
            if (dtUrl.Rows.Count > 0)
            {
                DataRow drUrl = dtUrl.Rows[0];
                // The logo path is the Images folder under the startup folder. A missing file is
                // ignored and the default background stays.
                string FLogoPath = Application.StartupPath + @"\Images\" + CommFunc.ConvertDBNullToString(drUrl["FUrl"]);
                if (File.Exists(FLogoPath))
                {
                    pcb_Logo.BackgroundImage = Image.FromFile(FLogoPath);

                }
            }
            mSQL = @"SELECT mFullScreeFlag,mFSysStyle,mFCstShow_Flag,mFShowGoodsList,mFGoodListWidth,mFMalShortcut1,mFMalShortcut2,FShowMinType FROM Parameter";
            DataTable dtParameter = DataHelperLocal.GetDataTable(mSQL);
            DataRow dr_Par = dtParameter.Rows[0];
            // mFMalShortcut1 relabels the promotion buttons as promotion (0), order write-off (1)
            // or store anniversary (2), storing the mode in Tag for the click handlers. Other
            // values keep the designer text.
            if (CommFunc.ConvertDBNullToInt32(dr_Par["mFMalShortcut1"]) == 0)
            {
                btnSalePromList.ButtonText = "促销活动";
                btn_GetSaleProm.Text = "促销活动";
                btnSalePromList.Tag = "0";
                btnSalePromList.Tag = "0";
            }
            else if (CommFunc.ConvertDBNullToInt32(dr_Par["mFMalShortcut1"]) == 1)
            {
                btnSalePromList.ButtonText = "订单核销";
                btn_GetSaleProm.Text = "订单核销";
                btnSalePromList.Tag = "1";
                btn_GetSaleProm.Tag = "1";
            }
            else if (CommFunc.ConvertDBNullToInt32(dr_Par["mFMalShortcut1"]) == 2)
            {
                btnSalePromList.ButtonText = "店庆活动";
                btn_GetSaleProm.Text = "店庆活动";
                btnSalePromList.Tag = "2";
                btn_GetSaleProm.Tag = "2";
            }
            //退货服务
            if (CommFunc.ConvertDBNullToInt32(dr_Par["mFMalShortcut2"]) == 0)
            {
                btn_Reback.Text = "零售退货";
                btn_Reback.Tag = "0";
            }
            else if (CommFunc.ConvertDBNullToInt32(dr_Par["mFMalShortcut2"]) == 1)
            {
                btn_Reback.Text = "服务记录";
                btn_Reback.Tag = "1";
            }
            // Windowed mode. Only the INI WindowState value affects the form here: "Maximized"
            // maximizes it, and any other value gives a normal window. Both screen-size branches
            // end with a sizable border and all three title bar buttons.
            if (!CommFunc.ConvertDBNullToBooten(dr_Par["mFullScreeFlag"]))
            {
                int FormWidth = CommFunc.ConvertDBNullToInt32(API.IniReadValue("Local", "FormWidth", API.sIniFile));
                int FormHeight = CommFunc.ConvertDBNullToInt32(API.IniReadValue("Local", "FormHeight", API.sIniFile));
                FormWidth = 1024;
                FormHeight = 600;
                int FormTop = CommFunc.ConvertDBNullToInt32(API.IniReadValue("Local", "FormTop", API.sIniFile));
                int FormLeft = CommFunc.ConvertDBNullToInt32(API.IniReadValue("Local", "FormLeft", API.sIniFile));
                string WindowState = CommFunc.ConvertDBNullToString(API.IniReadValue("Local", "WindowState", API.sIniFile));

                // Clamp example: a stored width of 3000 or 300 becomes 1024.
                if (FormWidth > 2000 || FormWidth < 500) FormWidth = 1024;

                if (Screen.PrimaryScreen.Bounds.Width > 1300 && Screen.PrimaryScreen.Bounds.Height > 800)
                {
                    if (WindowState == "Maximized")
                        this.WindowState = FormWindowState.Maximized;
                    else
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                    if (WindowState == "Maximized")
                        this.WindowState = FormWindowState.Maximized;
                    else
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                }
                this.ControlBox = true;
                this.MinimizeBox = true;
                this.MaximizeBox = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;
            }
            else
            {
                // Full-screen mode: borderless, centred and maximized.
                this.FormBorderStyle = FormBorderStyle.None;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.WindowState = FormWindowState.Maximized;
            }

            // mFSysStyle is stored in SysVar, where other code can read it. Here, 1 hides the
            // goods panels, 0 shows the narrow goods layout, and any other value shows the wide
            // one.
            SysVar.mFSysStyle = CommFunc.ConvertDBNullToInt32(dr_Par["mFSysStyle"]); ;

            if (SysVar.mFSysStyle == 1)
            {
                //前台
                this.pnlGoods.Visible = false;
                this.pnlGoods_Btn.Visible = false;
                this.pnlData_FooterBtn.Visible = false;
                btnPrintLable.Visible = false;
            }
            else
            {
                pnlGoods.Visible = true;
                btn_NewBill.Visible = false;
                btn_Discount.Visible = false;
                btn_exit.Visible = true;
                // FShowMinType 0 hides the small-category strip and its two paging buttons, and
                // widens the goods and category strips to fill the panel.
                if (CommFunc.ConvertDBNullToInt32(dr_Par["FShowMinType"]) == 0)
                {
                    pcSmallType.Visible = false;
                    ksButton3.Visible = false;
                    ksButton4.Visible = false;
                    pcGoods.Width = pnlGoods.Width - 5;
                    pcType.Width = pnlGoods.Width - btnBigPre.Width - btnBigNext.Width - 5;
                    btnBigNext.Left = pcType.Left + pcType.Width - 5;
                }
                if (SysVar.mLableTmplID > 0)
                    btnPrintLable.Visible = true;
                // Style 0 leaves 330 pixels beside the goods panel and hides the extra shortcut
                // buttons. Other styles leave 550 pixels and show those shortcuts.
                if (SysVar.mFSysStyle == 0)
                {
                    pnlGoods.Width = this.Width - 330;
                    btnPosBill.Visible = false;
                    btnSalePromList.Visible = false;
                    btnAddMember.Visible = false;
                    btnGetGoodsInfo.Visible = false;

                    btn_SendQty.Visible = false;
                    btn_CencelBill1.Visible = false;

                }
                else
                {
                    pnlGoods.Width = this.Width - 550;
                    btnPosBill.Visible = true;
                    btnSalePromList.Visible = true;
                    btnAddMember.Visible = true;
                    btnGetGoodsInfo.Visible = true;
                }
                btn_RowEdit.Visible = false;
                btn_DelRow.Visible = false;
                btn_CencelBill.Visible = false;
                pnlHead.Visible = false;
                lblChange.Font = lblLast.Font;
                lblChange.Top = lblLast.Top;

                // Buttons target 182 by 72 pixels, or 210 by 100 when mFGoodsBtnType is 1.
                // GetGoodsBtnWidth adjusts the width to the strip width.
                int pGoodsWidth = SysFunction.GetGoodsBtnWidth(pcGoods.Width, 182);
                int pGoodsHeight = 72;
                if (SysVar.mFGoodsBtnType == 1)
                {
                    pGoodsWidth = SysFunction.GetGoodsBtnWidth(pcGoods.Width, 210);
                    pGoodsHeight = 100;
                }
                


                pcGoods.Flag = 2;
                pcGoods.childBtnSize = new Size(pGoodsWidth, pGoodsHeight);
                pcGoods.BindItem(SysVar.mFGoodsBtnType,SysVar.mFGoodsImgType);
            }

            string mSql = string.Format(@"SELECT * FROM Storage where stid = {0}", SysVar.iStockID);
            DataTable dt = DataHelperLocal.GetDataTable(mSql);
            // Store settings apply only in style 1. A non-empty ad address replaces the value
            // already in SysVar, and an empty one keeps it.
            if (dt.Rows.Count > 0 && CommFunc.ConvertDBNullToInt32(dr_Par["mFSysStyle"]) == 1)
            {
                DataRow dr = dt.Rows[0];
                string mAdvUrlFileName = CommFunc.ConvertDBNullToString(dr["FAdvUrl"]);
                string mAdvUrlFileShop = CommFunc.ConvertDBNullToString(dr["FAdvUrlShop"]);
                if (mAdvUrlFileName != "")
                    SysVar.sAdvUrl = mAdvUrlFileName;

                if (mAdvUrlFileShop != "")
                    SysVar.sAdvUrlShop = mAdvUrlFileShop;

                lbl_ShopName.Text = CommFunc.ConvertDBNullToString(dr["stmc"]);
                // FAdvUrlFlag 1 makes the header 200 pixels high, moves the shop name and cashier
                // labels to fixed positions, and fills the space right of the toolbar with an
                // embedded WebKit browser showing sAdvUrl.
                if (CommFunc.ConvertDBNullToInt32(dr["FAdvUrlFlag"]) == 1)  //允许左侧显示
                {

                    btn_Memu.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    pnlHead.Height = 200;
                    pnl_toolbar.Top = 95;
                    pnl_toolbar.Left = 0;
                    lbl_ShopName.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    lbl_ShopName.AutoSize = true;
                    lbl_ShopName.TextAlign = ContentAlignment.MiddleLeft;

                    lbl_ShopName.Left = 220;
                    lbl_ShopName.Top = 36;
                    lbl_Casher.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    lbl_Casher.AutoSize = true;
                    lbl_Casher.TextAlign = ContentAlignment.MiddleLeft;

                    lbl_Casher.Left = 428;
                    lbl_Casher.Top = 42;
                    pnl_advert.Visible = true;
                    pnl_advert.Top = 0;
                    pnl_advert.Left = pnl_toolbar.Left + pnl_toolbar.Width;
                    pnl_advert.Height = pnlHead.Height;

                    WebKit.WebKitBrowser wbr = new WebKit.WebKitBrowser();
                    wbr.Dock = DockStyle.Fill;
                    pnl_advert.Controls.Add(wbr);
                    wbr.Navigate(SysVar.sAdvUrl);
                }

            }
            // Places the connection status icon and the menu button to the right of the cashier
            // label, wherever that label ended up above.
            pic_WSStatus.Left = lbl_Casher.Left + lbl_Casher.Width + 10;
            pic_WSStatus.Top = lbl_Casher.Top + 1;
            btn_Memu.Left = lbl_Casher.Left + lbl_Casher.Width + pic_WSStatus.Width + 10;
            btn_Memu.Top = lbl_Casher.Top - 10;
            // When the shop ad address contains the tested fragment, the promotion button is
            // relabelled as the customer acquisition system.
            if (SysVar.sAdvUrlShop.IndexOf("227.247") > -1)
            {
                btn_GetSaleProm.Text = "拓客系统";
            }
            if (CommFunc.ConvertDBNullToBooten(dr_Par["mFCstShow_Flag"]))
            {
                if(Screen.AllScreens.Count() >= 1)
                {
                    iCustDispFlag = true;
                    // The customer display form is held in Program.frmCustShow and created only
                    // once, even if this method runs again.
                    if (Program.frmCustShow == null)
                    {
                        Program.frmCustShow = new frmCustomerDisplay();
                        Program.frmCustShow.Owner = this;
                        Program.frmCustShow.Show();
                    }
                }
            }
            // Any camera setting other than "not connected" narrows the card box and the phone
            // label to make room for the face lookup button.
            if (SysVar.faceCamera != "不连接") {
                txtCardNo.Width = 155;
                lbl_MmbPhone.Left = txtCardNo.Left + txtCardNo.Width;
                lbl_MmbPhone.Width = 130;
                btn_GetMember.Left = lbl_MmbPhone.Left + lbl_MmbPhone.Width;
                btnGetForFace.Visible = true;
            }
        }

        private void frmMainWin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When checkExit refuses, the close is cancelled and focus returns to the entry box.
            if (!checkExit(true))
            {
                txtSendKey.Focus();
                Thread.Sleep(100);
                e.Cancel = true;
                return;
            }
            // In AI mode 2, the AI goods list is saved before leaving if that form exists.
            if(SysVar.mFAI_Type==2 && mFrmGoodsAIList != null)
            {
                mFrmGoodsAIList.Czl_Save();
            }
            // Ends the whole process with the current exit code, including other windows and
            // threads.
            System.Environment.Exit(System.Environment.ExitCode);
        }

        private void ksButton4_Click(object sender, EventArgs e)
        {
            this.pcSmallType.NextPageType();
        }

        private void ksButton3_Click(object sender, EventArgs e)
        {
            this.pcSmallType.PrePageType();
        }

        private void btnGoodsPre_Click(object sender, EventArgs e)
        {
            pcGoods.PreGoodsPage();
        }

        private void btnGoodsNext_Click(object sender, EventArgs e)
        {
            pcGoods.NextGoodsPage();
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            BindGoodsType();
        }

        private void btn_NewBill_Click(object sender, EventArgs e)
        {
            A_GetMallBillView();
        }

        private void frmMainWin_FormClosed(object sender, FormClosedEventArgs e)
        {
            //退出是释放端口
           
            if (SysVar.iCardReaderID > 0 && mwrf32.icdev > 0) mwrf32.rf_exit(mwrf32.icdev);
            // For both ports, pending input is discarded before the port is closed. A port that is
            // null or already closed is skipped.
            if (comport != null && comport.IsOpen)
            {
                comport.DiscardInBuffer();
                comport.Close();
            }
            if (SysVar.serialPort != null && SysVar.serialPort.IsOpen)
            {
                SysVar.serialPort.DiscardInBuffer();
                SysVar.serialPort.Close();
            }

        }

        private void btnWebMain_Click(object sender, EventArgs e)
        {
            // The back office signs the cashier in at the address of the settings (t_SystemUrl 2).
            frmWebBrowser frm = new frmWebBrowser(4);
            frm.ShowDialog();
            frm.Dispose();
        }
        /// <summary>
        /// Highlights the hovered button; MouseLeave makes it transparent again. The handlers are
        /// only meant for Button senders.
        /// </summary>
        private void btn_SetClass_MouseMove(object sender, MouseEventArgs e)
        {
            (sender as Button).BackColor = Color.FromArgb(0, 175, 234);
        }

        private void btn_SetClass_MouseLeave(object sender, EventArgs e)
        {
            (sender as Button).BackColor = Color.Transparent;
        }
        /// <summary>
        /// Opens the weighing dialog for the current line, pre-filled with the reading in
        /// lblScaleQty. On OK, SetGoodPack_Qty recalculates the line against the whole table.
        /// isShowEditRow is set while the dialog is open.
        /// </summary>
        private void A_SetScaleQty()
        {
            try
            {
                isShowEditRow = true;
                // Does nothing when there is no current line or when the change panel shows a
                // settled bill.
                if (binDetail.Current != null && !pnlChange.Visible)
                {
                    DataRow dr_edit = ((DataRowView)binDetail.Current).Row;
                    frmGoodsScaleQty frm = new frmGoodsScaleQty();

                    frm.A_SetWeighQty(CommFunc.ConvertDBNullToDecimal(lblScaleQty.Text));

                    frm.dr_edit = dr_edit;
                    frm.Owner = this;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DataTable dt = (DataTable)binDetail.DataSource;

                        SysGetGoodsPrice.SetGoodPack_Qty(dt, frm.dr_edit);
                    }
                    frm.Dispose();
                }
                // Clears hu and the edit flag once the dialog is closed, then refocuses the entry
                // box.
                hu = null;
                isShowEditRow = false;
                txtSendKey.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        #region 商品修改设置
        /// <summary>
        /// Edits the current line in a dialog. Only lines with mFDataType 1 can be edited; other
        /// lines show their mFMessage text and return. The mDatatype argument is not read.
        /// </summary>
        private void A_SetRowEdit(int mDatatype)
        {
            try
            {
                isShowEditRow = true;
                if (binDetail.Current != null && !pnlChange.Visible)
                {
                    DataRow dr_edit = ((DataRowView)binDetail.Current).Row;
                    if (CommFunc.ConvertDBNullToInt32(dr_edit["mFDataType"]) != 1)
                    {
                        MessageBox.Show(CommFunc.ConvertDBNullToString(dr_edit["mFMessage"]) + "商品，不能直接修改");
                        return;
                    }

                    frmSetDataRowEdit frm = new frmSetDataRowEdit();

                    frm.dr_edit = dr_edit;
                    // Bl is true when the entry box holds exactly 13 characters.
                    frm.Bl = txtSendKey.Text.Length == 13 ? true : false;
                    frm.Owner = this;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DataTable dt = (DataTable)binDetail.DataSource;
                        
                        SysGetGoodsPrice.SetGoodPack_Qty(dt, frm.dr_edit);
                    }
                    frm.Dispose();
                }
                hu = null;
                isShowEditRow = false;
                txtSendKey.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        private void btn_RowEdit_Click(object sender, EventArgs e)
        {
            A_SetRowEdit(0);
        }

        private void btn_GetEmployee_Click(object sender, EventArgs e)
        {
            frmSelEmployee frm = new frmSelEmployee();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The employee ID is kept as a string in Tag and the name in Text. A_GetEmployee
                // is then called with mode 1.
                txt_Employee.Tag = frm.FItemID.ToString();
                txt_Employee.Text = frm.FName.ToString();
                A_GetEmployee(frm.FItemID.ToString(), 1);

            }
            frm.Dispose();
            txtSendKey.Focus();
        }

        /// <summary>
        /// After the goods dialog closes, any text it left in the entry box is processed as if
        /// Enter was pressed.
        /// </summary>
        private void frm_SetClose_Good()
        {
            if (txtSendKey.Text != "")
                A_SetEnterKey();
        }

        private void btn_GetGoods_Click(object sender, EventArgs e)
        {
            A_GetGoods("");
            txtSendKey.Focus();
        }

        private void btn_SetClass_Click(object sender, EventArgs e)
        {
            A_setClassTo();
            txtSendKey.Focus();
        }

        /// <summary>
        /// Looks up a member from txtCardNo. Nothing is queried when the trimmed number matches the
        /// last one looked up. A blank box clears the member, but a box holding only spaces leaves
        /// the member as is.
        /// </summary>
        private void A_GetMemberInfo()
        {
            if (txtCardNo.Text.Trim().Length > 0 && txtCardNo.Text.Trim() != sLastCardNo)
            {
                // A code beginning with "g" in either case is refused and the box is cleared.
                // sLastCardNo is not updated, so the next entry is looked up again.
                if (txtCardNo.Text.Trim().ToLower().Substring(0, 1) == "g")
                {
                    MessageBox.Show("请输入正确的会员码");
                    txtCardNo.Text = "";
                }
                else
                {
                    // The number is remembered before the query, so a failed lookup is not retried
                    // until a different number is entered.
                    sLastCardNo = txtCardNo.Text.Trim();
                    SysMemberService memSrv = new SysMemberService();
                    long mFID = memSrv.GetMemberID(txtCardNo.Text.Trim(),this);
                    // GetMemberID also receives this window. Any ID above zero loads the member;
                    // zero or less clears the member data.
                    if (mFID > 0)
                    {
                        A_GetVipData(mFID);
                    }
                    else
                    {
                        A_SetNoVipData();
                    }
                }
            }
            else
            {
                if (txtCardNo.Text == "")
                {
                    A_SetNoVipData();
                }
            }
        }
    }
}
