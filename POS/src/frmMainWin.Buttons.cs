/*
 * Handles the till form's cashier actions. These cover attaching or clearing a member, choosing a
 * salesperson, validating and settling the bill, deleting rows, switching between sale and return
 * mode, and a menu of other functions. Every action works on two bindings: binMaster.Current is
 * the bill header row, and binDetail's DataTable holds the item rows. Member changes write mVIP_ID
 * to the header and iPosMemberID to the form, then reprice rows through
 * SysGetGoodsPrice.GetActualPrice. txtGetQty doubles as the mode flag ("1" sale, "-1" return).
 * When pnlChange is visible, most entry points call A_SetNewBill before doing anything else.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web;
using KSSecurity;
using BaseLib;
using Loading;
using System.Speech.Synthesis;
using System.Management;
using MTScale;
using LitJson;
using Newtonsoft.Json;
using Model;
using System.Drawing.Imaging;
using RestSharp;

namespace POS
{
    public partial class frmMainWin : BaseLib.BaseForm
    {
        /// <summary>
        /// 查找会员数据
        /// </summary>
        /// <param name="sCardID"></param>
        private void A_GetVipData(long sCardID)
        {
            try
            {
                // When pnlChange is visible, A_SetNewBill runs first, so the member is attached to
                // a fresh bill rather than to the one still on screen.
                if (pnlChange.Visible)
                {
                    A_SetNewBill();
                }
                // A rebate of 1 means no discount; it is replaced by the member's VIPagio only
                // when the card is found and has not expired.
                decimal mFVipRebate = 1;
                string sql;
                // sCardID is a long, so the formatted where clause can only contain its digits.
                sql = string.Format("select * from VIP_UserInfo where VIP_InterID ={0}", sCardID.ToString());

                DataTable dataRowTemp = DataHelperLocal.GetDataTable(sql);
                // Only the first matching row is used; zero rows leads to the "no such card"
                // message and leaves the bill untouched.
                if (dataRowTemp.Rows.Count > 0)
                {
                    DataRow dataRow = dataRowTemp.Rows[0];
                    DateTime mFNow = System.DateTime.Now;
                    // The expiry check returns before the header, labels or rows are written, so
                    // an expired card leaves the current bill exactly as it was.
                    if (CommFunc.ConvertDBNullToDateTime(dataRow["EndDate"]) < mFNow)
                    {
                        MessageBox.Show("该会员已失效！");
                        return;
                    }
                    // If binMaster has no current row, the cast yields null, .Row throws, and the
                    // catch shows the exception message.
                    DataRow dataMaster = ((DataRowView)this.binMaster.Current).Row;
                    mFVipRebate = CommFunc.ConvertDBNullToDecimal(dataRow["VIPagio"]);
                    dataMaster["mVIP_ID"] = dataRow["VIP_InterID"];
                    txtCardNo.Text = CommFunc.ConvertDBNullToString(dataRow["CardNo"].ToString());
                    // Text keeps the printed CardNo while Tag keeps the internal id; btnBalance
                    // copies both onto the settlement form.
                    txtCardNo.Tag = sCardID;
                    // iPosMemberID is the member id handed to every price calculation and
                    // promotion check in this file.
                    iPosMemberID = sCardID;
                    lbl_MmbName.Text = CommFunc.ConvertDBNullToString(dataRow["UserName"].ToString());
                    lbl_MmbPhone.Text = CommFunc.ConvertDBNullToString(dataRow["Telephone"].ToString());
                    lbl_MmbAmount.Text = CommFunc.ConvertDBNullToDecimal(dataRow["mSpareJe"]).ToString("#0.00");
                    // The "#" format prints nothing for zero, so a member with FQty 0 shows an
                    // empty label rather than "0".
                    lbl_MmbQty.Text = CommFunc.ConvertDBNullToDecimal(dataRow["FQty"]).ToString("#");
                    lbl_MmbIntg.Text = CommFunc.ConvertDBNullToDecimal(dataRow["mSpareFs"]).ToString("#0.00");
                    // Must run after the labels are filled, because A_SetMemberCustDisp reads its
                    // values back from them.
                    A_SetMemberCustDisp(true);
                    DataTable dataDetail = (DataTable)this.binDetail.DataSource;

                    // Only rows with mFDataType 1 are repriced. For example, VIPagio 0.9 sets
                    // mFDiscount to 0.9 on each such row, then GetActualPrice recomputes it with
                    // the new member id; return rows (-1) and other types keep their prices.
                    foreach (DataRow dataRowGoods in dataDetail.Rows)
                    {
                        if (CommFunc.ConvertDBNullToInt32(dataRowGoods["mFDataType"]) == 1)
                        {
                            dataRowGoods["mFDiscount"] = mFVipRebate;
                            SysGetGoodsPrice.GetActualPrice(dataRowGoods, iPosMemberID, 0);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "没此会员卡号,请检查!", "提示");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// 发送会员消息到客显
        /// </summary>
        /// <param name="IsShowFlag"></param>
        private void A_SetMemberCustDisp(bool IsShowFlag)
        {
            // Every exception is swallowed, so a display failure never interrupts the sale.
            try
            {
                // With iCustDispFlag off, nothing is sent in either direction.
                if (!iCustDispFlag) return;
                if (IsShowFlag)
                {
                    // The amounts are parsed back from the label text, so hs receives the
                    // two-decimal values A_GetVipData formatted, not the raw database figures.
                    hs.Invoke(lbl_MmbName.Text, CommFunc.ConvertDBNullToDecimal(lbl_MmbAmount.Text), CommFunc.ConvertDBNullToDecimal(lbl_MmbIntg.Text));
                }
                else
                {
                    // An empty name and two zeros are sent to blank the member information.
                    hs.Invoke("", 0, 0);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清除会员数据
        /// </summary>
        private void A_SetNoVipData()
        {
            try
            {
                // Resetting the rebate to 1 puts every member-priced row back at full discount
                // factor before repricing.
                decimal mFVipRebate = 1;
                DataRow dataMaster = ((DataRowView)this.binMaster.Current).Row;
                dataMaster["mVIP_ID"] = 0;
                txtCardNo.Text = "";
                // Tag becomes the string "0" here, while A_SetRecoverData stores the integer 0;
                // code reading Tag therefore converts it rather than casting.
                txtCardNo.Tag = "0";
                iPosMemberID = 0;
                // sLastCardNo is cleared here but not in A_SetRecoverData.
                sLastCardNo = "";
                lbl_MmbIntg.Text = "0.00";
                // "来宾" is the label shown when no member is attached.
                lbl_MmbName.Text = "来宾";
                lbl_MmbPhone.Text = "";
                lbl_MmbAmount.Text = "0.00";
                lbl_MmbQty.Text = "0";
                DataTable dataDetail = (DataTable)this.binDetail.DataSource;
                foreach (DataRow dataRowGoods in dataDetail.Rows)
                {
                    // As in A_GetVipData, only rows with mFDataType 1 are touched; return and
                    // other rows keep their current prices.
                    if (CommFunc.ConvertDBNullToInt32(dataRowGoods["mFDataType"]) == 1)
                    {
                        dataRowGoods["mFDiscount"] = mFVipRebate;
                        // With mFUnMinPriceVIP set, each item's minpfj is reloaded from
                        // GetGoodMinPrice before repricing, so the minimum price in force matches
                        // the bill having no member.
                        if (SysVar.mFUnMinPriceVIP)
                        {
                            long mFItemID = CommFunc.ConvertDBNullToInt64(dataRowGoods["mFItemID"]);
                            dataRowGoods["minpfj"] = SysGetGoodsPrice.GetGoodMinPrice(mFItemID);
                        }
                        // iPosMemberID is already 0 at this point, so GetActualPrice prices the
                        // row without a member.
                        SysGetGoodsPrice.GetActualPrice(dataRowGoods, iPosMemberID, 0);
                    }
                }
                // The customer display is cleared only after every row has been repriced; an
                // exception earlier skips it.
                A_SetMemberCustDisp(false);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Detaches the member like A_SetNoVipData, but resets the discount and reprices every row
        /// whatever its mFDataType. The member labels, sLastCardNo and the customer display are
        /// left as they are.
        /// </summary>
        private void A_SetRecoverData()
        {
            try
            {
                decimal mFVipRebate = 1;
                DataRow dataMaster = ((DataRowView)this.binMaster.Current).Row;
                dataMaster["mVIP_ID"] = 0;
                txtCardNo.Text = "";
                txtCardNo.Tag = 0;
                iPosMemberID = 0;
                DataTable dataDetail = (DataTable)this.binDetail.DataSource;
                foreach (DataRow dataRowGoods in dataDetail.Rows)
                {
                    dataRowGoods["mFDiscount"] = mFVipRebate;
                    SysGetGoodsPrice.GetActualPrice(dataRowGoods, iPosMemberID, 0);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// FItemFlag 0 looks the salesperson up by the emzdm code and 1 by the numeric EmID. Any
        /// other value adds no where clause, so the first Employee row returned is taken.
        /// </summary>
        private void A_GetEmployee(string sEmpID, int FItemFlag)
        {
            try
            {
                // The header's salesperson and both controls are cleared first, so an empty code,
                // a failed lookup or an exception all leave the bill with no salesperson.
                DataRow dataMaster = ((DataRowView)this.binMaster.Current).Row;
                dataMaster["mywyID"] = 0;
                this.lbl_Employee.Text = "";
                this.txt_Employee.Text = "";
                this.txt_Employee.Tag = "0";
                if (sEmpID == "") return;
                string sql = "select * from Employee";
                // Single quotes are doubled so the code stays inside the SQL string literal.
                if (FItemFlag == 0) sql += " where FDeleted >= 0 and FState = 1 and emzdm = '" + sEmpID.Replace("'", "''") + "'";
                // The id passes through ConvertDBNullToInt64, so only a number reaches the query.
                if (FItemFlag == 1) sql += " where FDeleted >= 0 and FState = 1 and EmID = " + CommFunc.ConvertDBNullToInt64(sEmpID).ToString();

                DataTable dataRowTemp = DataHelperLocal.GetDataTable(sql);
                if (dataRowTemp.Rows.Count > 0)
                {
                    DataRow dataRow = dataRowTemp.Rows[0];
                    dataMaster["mywyID"] = dataRow["EmID"];
                    this.lbl_Employee.Text = CommFunc.ConvertDBNullToString(dataRow["emmc"].ToString());
                    this.txt_Employee.Text = CommFunc.ConvertDBNullToString(dataRow["emzdm"].ToString());
                    this.txt_Employee.Tag = CommFunc.ConvertDBNullToString(dataRow["EmID"].ToString());
                    // On success focus moves to the scan box for the next item; on failure it
                    // returns to the salesperson box for another try.
                    this.txtSendKey.Focus();
                }
                else
                {
                    MessageBox.Show(this, "没此导购员,请检查!", "提示");
                    this.txt_Employee.Focus();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void btnQty_Click(object sender, EventArgs e)
        {
            // The second argument picks the input mode: 1 goes with the quantity prompt, 2 with
            // price, 4 with discount, and btnOther uses 6 for the salesperson code.
            A_ShowInputForm("请输入数量", 1);
        }

        private void btnDis_Click(object sender, EventArgs e)
        {
            A_ShowInputForm("请输入折扣", 4);
        }

        private void btnPrice_Click(object sender, EventArgs e)
        {
            A_ShowInputForm("请输入价格", 2);
        }

        /// <summary>
        /// Runs only when iFEmpHintFlag is 1. If any row has mFEmItemID 0 and the header has no
        /// salesperson, the salesperson picker opens. btnBalance calls this before promotions are
        /// applied.
        /// </summary>
        private void A_CheckEmployee(DataTable dtSlaver)
        {
            if (SysVar.iFEmpHintFlag != 1) return;
            DataRow dataMaster = ((DataRowView)this.binMaster.Current).Row;
            // mywyID is the header's salesperson id, written by A_GetEmployee; 0 means none.
            long empId = CommFunc.ConvertDBNullToBtInt(dataMaster["mywyID"]);
            DataRow[] dataRows = dtSlaver.Select("mFEmItemID = 0");
            if (dataRows.Length > 0 && empId == 0)
                btn_GetEmployee_Click(null, null);
        }

        /// <summary>
        /// Rounds the numeric fields of every row in place, then checks them in order, stopping at
        /// the first bad row with a message that uses the 1-based row number mH. The rounding is
        /// written back into the rows, so it remains even when a later row fails.
        /// </summary>
        private bool A_CheckDataValid()
        {
            // With no shift open (iClassID 0), checkout is refused before any row is touched.
            if (SysVar.iClassID == 0)
            {
                MessageBox.Show(this, "系统未当班。", "错误:");
                return false;
            }
            try
            {
                int mH = 1;
                decimal mFQty = 0, mFPrice = 0, mFDiscount = 0, mFDisAmount = 0,
                    mFActualPrice = 0, mFAmount = 0, mFActualAmount = 0, mFReduceAmount = 0,
                    mFCostPrice = 0, mFDiscount2 = 0;
                DataTable dataDetail = (DataTable)this.binDetail.DataSource;
                foreach (DataRow dataRowGoods in dataDetail.Rows)
                {
                    // Math.Round on a decimal rounds halves to even. With iDcPointQty 2, a
                    // quantity of 1.225 becomes 1.22 and 1.235 becomes 1.24; the money fields use
                    // 4 places the same way.
                    dataRowGoods["mFQty"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFQty"])), SysVar.iDcPointQty);
                    dataRowGoods["mFPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFPrice"])), 4);
                    dataRowGoods["mFDiscount"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFDiscount"])), 4);
                    dataRowGoods["mFDisAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFDisAmount"])), 4);
                    dataRowGoods["mFActualPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFActualPrice"])), 4);
                    dataRowGoods["mFAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFAmount"])), 4);
                    dataRowGoods["mFActualAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFActualAmount"])), 4);
                    dataRowGoods["mFReduceAmount"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFReduceAmount"])), 4);
                    dataRowGoods["mFCostPrice"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFCostPrice"])), 4);
                    dataRowGoods["mFDiscount2"] = Math.Round(CommFunc.ConvertDBNullToDecimal((dataRowGoods["mFDiscount2"])), 4);

                    mFDiscount = SysFunction.ConvertToDecimal(dataRowGoods["mFDiscount"]);
                    // A zero discount is allowed; only negative values are rejected.
                    if (mFDiscount < 0)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的折扣不能小于0!", "错误:");
                        return false;
                    }
                    mFQty = SysFunction.ConvertToDecimal(dataRowGoods["mFQty"]);
                    // Zero is rejected but negative quantities pass, which is how return rows get
                    // through.
                    if (mFQty == 0)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的数量不能为0!", "错误:");
                        return false;
                    }
                    mFQty = SysFunction.ConvertToDecimal(dataRowGoods["mFQty"]);
                    // The bounds are inclusive: ±99,999,999 itself is accepted, and anything
                    // beyond fails.
                    if (mFQty < -99999999 || mFQty > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的数量超出可接收的范围!", "错误:");
                        return false;
                    }
                    mFPrice = SysFunction.ConvertToDecimal(dataRowGoods["mFPrice"]);
                    if (mFPrice < -99999999 || mFPrice > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的原价超出可接收的范围!", "错误:");
                        return false;
                    }
                    mFDiscount = SysFunction.ConvertToDecimal(dataRowGoods["mFDiscount"]);
                    if (mFDiscount < -99999999 || mFDiscount > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的折扣超出可接收的范围!", "错误:");
                        return false;
                    }
                    mFDisAmount = SysFunction.ConvertToDecimal(dataRowGoods["mFDisAmount"]);
                    if (mFDisAmount < -99999999 || mFDisAmount > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的折扣金额超出可接收的范围!", "错误:");
                        return false;
                    }
                    mFActualPrice = SysFunction.ConvertToDecimal(dataRowGoods["mFActualPrice"]) ;
                    if (mFActualPrice < -99999999 || mFActualPrice > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的实价超出可接收的范围!", "错误:");
                        return false;
                    }
                    mFAmount = SysFunction.ConvertToDecimal(dataRowGoods["mFAmount"]);
                    if (mFAmount < -99999999 || mFAmount > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的金额超出可接收的范围!", "错误:");
                        return false;
                    }
                    mFActualAmount = SysFunction.ConvertToDecimal(dataRowGoods["mFActualAmount"]);
                    if (mFActualAmount < -99999999 || mFActualAmount > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的实收超出可接收的范围!", "错误:");
                        return false;
                    }
                    mFReduceAmount = SysFunction.ConvertToDecimal(dataRowGoods["mFReduceAmount"]);
                    if (mFReduceAmount < -99999999 || mFReduceAmount > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的优惠金额超出可接收的范围!", "错误:");
                        return false;
                    }

                    mFReduceAmount = SysFunction.ConvertToDecimal(dataRowGoods["mFReduceAmount"]);
                    if (mFReduceAmount < -99999999 || mFReduceAmount > 99999999)
                    {
                        MessageBox.Show(this, "第[" + mH.ToString() + "]行的优惠金额超出可接收的范围!", "错误:");
                        return false;
                    }
                    // mH advances only after a row passes every check, so the messages name the
                    // row that failed.
                    mH = mH + 1;
                }
                // An empty bill fails without a message, after the loop has had nothing to check.
                if (dataDetail.Rows.Count == 0) return false;
            }
            catch (Exception err)
            {
                // An exception here is shown to the user and the check fails, so checkout stops.
                MessageBox.Show(err.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 收银结算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBalance_Click(object sender, EventArgs e)
        {
            // The checkout order is: validate the rows, prompt for a salesperson, apply buy-more
            // promotions, then compute the member amount and totals before the settlement dialog
            // opens. Changing this order would let the dialog see unrounded or unpromoted rows.
            try
            {
                if (pnlChange.Visible)
                {
                    // When pnlChange is visible, the button only starts a new bill; a second press
                    // is needed to settle.
                    A_SetNewBill();
                    return;
                }
                if (!A_CheckDataValid()) return;

                DataTable dataDetail = (DataTable)this.binDetail.DataSource;
                A_CheckEmployee(dataDetail);
                // GetConvertBuy_More returning false cancels checkout with the rows as it left
                // them.
                if (!SysGetGoodsPrice.GetConvertBuy_More(dataDetail, iPosMemberID)) return;
                // thisAmount comes from GetAmountBack with the member id and is passed into the
                // frmSetBalance constructor.
                decimal thisAmount = SysGetGoodsPrice.GetAmountBack(dataDetail, iPosMemberID);
                // Totals are recalculated after the promotion calls, since those calls can change
                // the rows.
                A_CalTotal();

                DataRow dataMaster = ((DataRowView)this.binMaster.Current).Row;
                int FVipID = CommFunc.ConvertDBNullToInt32(dataMaster["mVIP_ID"]);
                frmSetBalance frmSet = new frmSetBalance(thisAmount);
                frmSet.Owner = this;
                // The dialog receives the form's own header and detail tables, not copies.
                frmSet.dtMaster = (DataTable)this.binMaster.DataSource;
                frmSet.dtSlaver = (DataTable)this.binDetail.DataSource;
                frmSet.txtCardNo.Text = this.txtCardNo.Text;
                frmSet.txtCardNo.Tag = this.txtCardNo.Tag;
                frmSet.sMobilePayCode = sMobilePayCode;
                // The user log id is read from txtBillNo.Tag and converted to an int.
                frmSet.iUserLogID = CommFunc.ConvertDBNullToInt32(txtBillNo.Tag);
                // The mobile pay code is handed over and then cleared, so it is offered to one
                // settlement attempt only, even if the dialog is cancelled.
                sMobilePayCode = "";
                if (frmSet.ShowDialog() == DialogResult.OK)
                {
                    A_CalChange();
                    A_SetMemberCustDisp(false);

                    SysPrint print = new SysPrint();
                    // A receipt is printed only in print mode 0 when the dialog set bPrintFlag;
                    // every other case only opens the cash box with the bill number.
                    if (SysVar.iPrinMode == 0 && frmSet.bPrintFlag)
                    {
                        print.setPrinDataPos(frmSet.sPosBillNo, false, false);
                    }
                    else
                        print.openBox(frmSet.sPosBillNo);

                    // With mFClearBillType above 0, the settled bill is replaced at once instead
                    // of waiting for the next keystroke.
                    if (pnlChange.Visible && SysVar.mFClearBillType > 0)
                        A_SetNewBill();
                }
                // Memory clearing, discarding the scale port's output buffer, and the member state
                // refresh run whether the dialog returned OK or was cancelled.
                if (SysVar.mClearMemory)
                    SysMemoryManage.ClearMemory();
                if (iScaleType > 0)
                {
                    // The output buffer is discarded only when a scale type is set and the port
                    // exists and is open; each discard is logged with the scale type.
                    if (comport != null && comport.IsOpen)
                    {
                        comport.DiscardOutBuffer();
                        A_SetLog(string.Format("0.DiscardOutBuffer = {0},", iScaleType) + "\r\n");
                    }
                }
                SysMemberService sysMember = new SysMemberService();
                sysMember.SetMemberCurrentState();
                frmSet.Dispose();
                // Resetting the quantity to "1" also puts the till back in sale mode, because
                // A_SetBackAll treats "-1" as return mode.
                this.txtGetQty.Text = "1";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void UploadBill()
        {
            SysClass.setNorlaDor(true, 33011);
        }

        /// <summary>
        /// 商品资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGoods_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 删除选择行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Deleting needs a current row, needs pnlChange to be hidden, and needs the
                // mDeleteARow right from A_GetRsPos.
                if (binDetail.Current != null && !pnlChange.Visible)
                {
                    if (!A_GetRsPos("mDeleteARow", true, true, 0)) return;
                    // If no cell is selected, indexing SelectedCells throws and the catch shows
                    // the message.
                    int iCurrRow = gridPos.SelectedCells[0].RowIndex;

                    DataRow dataGoods = ((DataRowView)this.binDetail.Current).Row;
                    // A row with mFPromType 6 belongs to a combination: after confirmation, every
                    // row sharing its mFSchemeID is removed.
                    if (CommFunc.ConvertDBNullToInt32(dataGoods["mFPromType"]) == 6)
                    {
                        if (System.Windows.Forms.MessageBox.Show("该商品为组合商品，确定删除整个组合明细吗?", "请问：", System.Windows.Forms.MessageBoxButtons.OKCancel,
                            System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                        {
                            return;
                        }
                        int iSchemID = CommFunc.ConvertDBNullToInt32(dataGoods["mFSchemeID"]);
                        // The loop walks backwards so each removal cannot shift rows not yet
                        // visited. For example, with matches at indexes 1 and 3 of five rows,
                        // index 3 goes first, then 1.
                        for (int i = (binDetail.DataSource as DataTable).Rows.Count; i > 0; i--)
                        {
                            if (CommFunc.ConvertDBNullToInt32((binDetail.DataSource as DataTable).Rows[i - 1]["mFSchemeID"]) == iSchemID)
                            {
                                (binDetail.DataSource as DataTable).Rows.Remove((binDetail.DataSource as DataTable).Rows[i - 1]);
                            }
                        }
                        // Setting iCurrRow to the row count makes the adjustment below select the
                        // last remaining row.
                        iCurrRow = (binDetail.DataSource as DataTable).Rows.Count;
                    }
                    else if (CommFunc.ConvertDBNullToInt32(dataGoods["mFPromType"]) == 3 && CommFunc.ConvertDBNullToInt64(dataGoods["mFSchemeID"]) > 0)
                    {
                        long iSchemeID = CommFunc.ConvertDBNullToInt64(dataGoods["mFItemID"]);
                        this.binDetail.RemoveCurrent();
                        SysGetGoodsPrice.A_SetPriceQty_More(binDetail.DataSource as DataTable, iSchemeID, iPosMemberID);
                        iCurrRow = (binDetail.DataSource as DataTable).Rows.Count;
                    }
                    else
                    {
                        this.binDetail.RemoveCurrent();
                    }

                    // Entry numbers are rewritten as 1..n so they stay contiguous after any
                    // removal.
                    int mH = 1;
                    foreach (DataRow dataRow in (binDetail.DataSource as DataTable).Rows)
                    {
                        dataRow["mEntryNO"] = mH;
                        mH++;
                    }
                    // When the deleted row was the last one, selection steps back one. For
                    // example, three rows with index 2 deleted leave two rows, so index 1 is
                    // selected; an emptied bill gives -1 and nothing is selected.
                    if (iCurrRow == (binDetail.DataSource as DataTable).Rows.Count)
                    {
                        iCurrRow = iCurrRow - 1;
                    }
                    if (iCurrRow >= 0)
                    {
                        this.gridPos.Rows[iCurrRow].Selected = true;
                        // Mono's grid moves the binding a row past the deleted one; .NET leaves it
                        // on the selected row.
                        binDetail.Position = iCurrRow;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Toggles the whole bill between sale and return. A txtGetQty of 1 becomes -1 after
        /// confirmation, and any other value, not only -1, is reset to 1. Matching rows then have
        /// their signs flipped.
        /// </summary>
        private void A_SetBackAll()
        {
            try
            {
                if (pnlChange.Visible) A_SetNewBill();
                DataTable dataDetail = (DataTable)this.binDetail.DataSource;
                //正退状态转换
                if (CommFunc.ConvertDBNullToInt32(txtGetQty.Text) == 1)
                {
                    // An empty bill in sale mode goes to A_SetDataReback instead; txtGetQty stays
                    // "1" and the loop below has no rows to change.
                    if (dataDetail.Rows.Count == 0)
                    {
                        // Return by receipt saves its own bill, and the till stays in sale mode.
                        A_SetDataReback();  //改变为退货模式
                    }
                    else
                    {
                        if (System.Windows.Forms.MessageBox.Show("确定要转到退货模式吗?", "请问：", System.Windows.Forms.MessageBoxButtons.OKCancel,
                            System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK) return;
                        txtGetQty.Text = "-1";//当前为退模式标记
                    }
                }
                else
                {
                    txtGetQty.Text = "1";
                }

                foreach (DataRow dataRowDetail in dataDetail.Rows)
                {
                    // Rows with mFDataType 1, -1 or 0 are flipped; rows of other types keep their
                    // sign.
                    if (CommFunc.ConvertDBNullToInt32(dataRowDetail["mFDataType"]) == 1 ||
                        CommFunc.ConvertDBNullToInt32(dataRowDetail["mFDataType"]) == -1 ||
                         CommFunc.ConvertDBNullToInt32(dataRowDetail["mFDataType"]) == 0
                        )
                    {
                        dataRowDetail.BeginEdit();

                        // Negating the quantity flips it each time, so repeated toggles alternate
                        // the sign.
                        dataRowDetail["mFQty"] = -CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFQty"]);

                        dataRowDetail["mFPOSType"] = CommFunc.ConvertDBNullToInt32(txtGetQty.Text.ToString());
                        // mFPOSType and mFDataType are set to the new mode value, so a row that
                        // was 0 becomes 1 or -1 from here on.
                        dataRowDetail["mFDataType"] = CommFunc.ConvertDBNullToInt32(txtGetQty.Text.ToString());

                        decimal mFQty = CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFQty"]);
                        decimal mFPrice = CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFPrice"]);
                        decimal mFActualPrice = CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFActualPrice"]);
                        SysFunction sf = new SysFunction();
                        dataRowDetail["mFActualAmount"] = -CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFActualAmount"]);
                        dataRowDetail["mFAmount"] = -CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFAmount"]);
                        // The discount amount is recomputed from the flipped values. For example,
                        // amount 10 and actual 8 become -10 and -8, giving -2.
                        dataRowDetail["mFDisAmount"] = (CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFActualAmount"]));

                        dataRowDetail.EndEdit();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Flips the sign of the current row alone, for rows with mFDataType 1 or -1. mFPOSType and
        /// mFDataType are negated from their own values, not taken from txtGetQty, so the row
        /// toggles independently of the bill's mode.
        /// </summary>
        private void A_SetBackOne()
        {
            try
            {
                if (binDetail.Current != null)
                {
                    DataRow dataRowDetail = ((DataRowView)binDetail.Current).Row;
                    if (CommFunc.ConvertDBNullToInt32(dataRowDetail["mFDataType"]) == 1 || CommFunc.ConvertDBNullToInt32(dataRowDetail["mFDataType"]) == -1)
                    {
                        dataRowDetail.BeginEdit();
                        dataRowDetail["mFQty"] = -CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFQty"]);
                        dataRowDetail["mFPOSType"] = -CommFunc.ConvertDBNullToInt32(dataRowDetail["mFPOSType"]);
                        dataRowDetail["mFDataType"] = -CommFunc.ConvertDBNullToInt32(dataRowDetail["mFDataType"]);
                        dataRowDetail["mFActualAmount"] = -CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFActualAmount"]);
                        dataRowDetail["mFAmount"] = -CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFAmount"]);
                        dataRowDetail["mFDisAmount"] = (CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dataRowDetail["mFActualAmount"]));

                        dataRowDetail.EndEdit();
                    }
                    else
                    {
                        // Rows of other types are refused with their mFMessage text in front of
                        // the notice.
                        MessageBox.Show(CommFunc.ConvertDBNullToString(dataRowDetail["mFMessage"]) + "商品，不能直接修改");
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void frm_SetClose_Member()
        {
            A_GetMemberInfo();
        }

        private void btnVIP_Click(object sender, EventArgs e)
        {
            // The entered card number or phone number is placed in txtCardNo, and
            // frm_SetClose_Member then runs A_GetMemberInfo.
            string strResult = SysFunction.GetInpurCharKey(this, "请输入", "会员卡号/手机号:", false);

            txtCardNo.Text = strResult;
            frm_SetClose_Member();

            // 定位为下次录入
            this.txtSendKey.Focus();
            return;
        }

        private void btnOther_Click(object sender, EventArgs e)
        {
            // SetOtherID shows the function menu and returns the chosen code; BindRsPos re-applies
            // the grid's rights before the chosen action runs.
            SysFunction sf = new SysFunction();
            int iOtherID = sf.SetOtherID(this);
            BindRsPos();    // 重新设置表格权限值
            // Cases guarded by A_GetRsPos return when the right is missing, which skips the final
            // focus call. Codes with empty cases, and codes not listed, do nothing.
            switch (iOtherID)
            {
                case 33: // 商品促销
                    A_GetGoodsSalePr("");
                    break;
                case 34:
                    A_ShowInputForm("录入导购员编号", 6);
                    break;
                case 36:
                    A_setClassTo();
                    break;
                case 112: //帮助
                    tmi_helps_Click(null, null);
                    break;
                // 114 flips only the current row, while 113 toggles the whole bill; both need the
                // mReturnPrs right.
                case 114: //退商品
                    if (!A_GetRsPos("mReturnPrs", true, true, 0)) return;
                    A_SetBackOne();
                    break;
                case 113:
                    if (!A_GetRsPos("mReturnPrs", true, true, 0)) return;
                    A_SetBackAll();
                    break;
                case 115:// 赠送
                    if (!A_GetRsPos("mPr_Largess", true, true, 0)) return;
                    A_SetEditRow(5, 0);
                    break;
                case 116:
                    A_GetGoods("");
                    break;
                case 118: // 领取赠品
                    A_GetVipUser();
                    break;
                case 119:
                    if (!A_GetRsPos("mOpenMoneyBox", true, true, 0)) return;
                    SysPrint sp = new SysPrint();
                    sp.OpenCashbox();
                    break;
                case 120:
                    AS_GetPosView();
                    break;
                case 122:
                    if (!A_GetRsPos("mHanguppOrder", true, true, 0)) return;
                    A_SetDataHand();
                    break;
                case 123:
                    A_GetDataHand();
                    break;
                case 1002:
                    A_GetStatus();
                    break;
                case 1003:
                    A_GetGridPos();
                    break;
                case 1005:
                    A_GetMallBillView();
                    break;
                case 1006:
                    A_GetGoodsStockTotal("");
                    break;
                case 1007:
                    btn_MemberTime_Click(null, null);
                    break;
                case 1008:
                    A_GetAnniversary();
                    break;
                case 1001:
                    break;
                case 35:
                    break;
                case 117:
                    break;
                case 121:
                    break;
                case 1004:
                    break;
            }
            // 定位为下次录入
            this.txtSendKey.Focus();

        }
        /// <summary>
        /// After the dialog closes, the new-bill count from GetNewBillCount is shown through
        /// A_SetDataEx_msg.
        /// </summary>
        private void A_GetMallBillView()
        {
            frmMallBillView frmMallBill = new frmMallBillView();
            frmMallBill.ShowDialog(); //商城订单
            frmMallBill.Dispose();

            SysFunction sf = new SysFunction();
            A_SetDataEx_msg(sf.GetNewBillCount());
        }
        /// <summary>
        /// Opens the goods picker with sLocal as the search text. A non-empty result is added with
        /// flag 1 and the quantity in txtGetQty, which is -1 in return mode.
        /// </summary>
        private void A_GetGoods(string sLocal)
        {
            string sResult = "";

            frmGoods frm_GetGoods = new frmGoods();
            frm_GetGoods.Owner = this;
            frm_GetGoods.txtKey.Text = sLocal;
            if (frm_GetGoods.ShowDialog() == DialogResult.OK)
            {
                sResult = frm_GetGoods.txtResult.Text;
            }
            frm_GetGoods.Dispose();

            if (sResult != "")
            {
                decimal mFQty = CommFunc.ConvertDBNullToDecimal(txtGetQty.Text.ToString());
                AddDataRow(sResult, 1, mFQty);
            }
        }
        /// <summary>
        /// Only price mode 1 reads the scale; other modes, a hidden footer, an empty label or
        /// unparsable text return mQty rounded to iDcPointQty.
        /// </summary>
        private decimal A_GetScaleQty(int mPriceID, decimal mQty)
        {
            if (mPriceID != 1) return mQty;
            decimal actualQty = mQty;
            if(lblScaleQty.Text.Length > 0 && pnlData_FooterQty.Visible)
            {
                decimal scaleQty;
                if(decimal.TryParse(lblScaleQty.Text, out scaleQty))
                {
                    if (SysVar.mFWeightConvert == 1)
                    {
                        // With mFWeightConvert 1, the reading is doubled; for example, 0.75
                        // becomes 1.5.
                        actualQty = scaleQty * 2;
                    }
                    else
                    {
                        actualQty = scaleQty;
                    }
                    // With mFScaleMore 1, only the weight beyond FAllWeighQty is used. For
                    // example, 1.2 already weighed and a reading of 1.5 gives 0.3, which is also
                    // stored in FCurrentQty; a reading at or below 1.2 is returned whole.
                    if(SysVar.mFScaleMore == 1)
                    {
                        if(googsScale.FAllWeighQty < actualQty)
                        {
                            googsScale.FCurrentQty = actualQty - googsScale.FAllWeighQty;
                            actualQty = googsScale.FCurrentQty;
                        }
                    }
                }
            }
            return Math.Round(actualQty, SysVar.iDcPointQty);
        }
        /// <summary>
        /// Works like A_GetGoods but uses frmStockTotalTime and sets no owner on the dialog.
        /// </summary>
        private void A_GetGoodsStockTotal(string sLocal)
        {
            string sResult = "";

            frmStockTotalTime frm_GetGoods = new frmStockTotalTime();
            frm_GetGoods.txtKey.Text = sLocal;
            if (frm_GetGoods.ShowDialog() == DialogResult.OK)
            {
                sResult = frm_GetGoods.txtResult.Text;
            }
            frm_GetGoods.Dispose();

            if (sResult != "")
            {
                decimal mFQty = CommFunc.ConvertDBNullToDecimal(txtGetQty.Text.ToString());
                AddDataRow(sResult, 1, mFQty);
            }
        }
        /// <summary>
        /// AddFlag 1 and the prefilled code are set before the dialog opens; a result is added the
        /// same way as in A_GetGoods.
        /// </summary>
        private void A_AddGoods(string sLocal)
        {
            string sResult = "";

            frmGoodsAdd frm_GetGoods = new frmGoodsAdd();
            frm_GetGoods.txtCode.Text = sLocal;
            frm_GetGoods.AddFlag = 1;
            if (frm_GetGoods.ShowDialog() == DialogResult.OK)
            {
                sResult = frm_GetGoods.txtResult.Text;
            }
            frm_GetGoods.Dispose();

            if (sResult != "")
            {
                decimal mFQty = CommFunc.ConvertDBNullToDecimal(txtGetQty.Text.ToString());
                AddDataRow(sResult, 1, mFQty);
            }
        }
        private void A_GetGoodsSalePr(string sLocal)
        {
            frmSalesProm frmGoodsSP = new frmSalesProm();
            if (frmGoodsSP.ShowDialog() == DialogResult.OK)
            {
            }
            frmGoodsSP.Dispose();
        }
        private void A_GetVipUser()
        {
            int iVipID = 0;

            frmGetVipUser frmVip = new frmGetVipUser();
            if (frmVip.ShowDialog() == DialogResult.OK)
            {
                // The member id returned by the dialog is converted to Int32 before A_GetVipData
                // attaches the member.
                iVipID = CommFunc.ConvertDBNullToInt32(frmVip.txtResult.Text);
                A_GetVipData(iVipID);
            }
            frmVip.Dispose();
        }
        private void A_GetPosView()
        {
            if (!A_GetRsPos("mField_03", true, true, 0)) return;
            frmPosBillView frmPosBill = new frmPosBillView();
            frmPosBill.ShowDialog();
            frmPosBill.Dispose();
        }
        /// <summary>
        /// Both bill views need the mField_03 right; this owned frmPosView is the one reached
        /// through menu code 120.
        /// </summary>
        private void AS_GetPosView()
        {
            if (!A_GetRsPos("mField_03", true, true, 0)) return;
            frmPosView frmPosBill = new frmPosView();
            frmPosBill.Owner = this;
            frmPosBill.ShowDialog();
            frmPosBill.Dispose();
        }
        /// <summary>
        /// Restores a held bill. On OK a new bill is started, the held header is read by mKinterID,
        /// the salesperson and member are restored, the dialog's rows are copied in, and the held
        /// records are deleted.
        /// </summary>
        private void A_GetDataHand()
        {
            frmGetHandBill frmHandGet = new frmGetHandBill();
            frmHandGet.Owner = this;
            if (frmHandGet.ShowDialog() == DialogResult.OK)
            {
                A_SetNewBill();

                string strSql = @"SELECT *  FROM Temp_Pr_PosK  Where KInterID = " + frmHandGet.mKinterID;
                DataTable dtTemp = DataHelperLocal.GetDataTable(strSql);
                if (dtTemp.Rows.Count > 0)
                {
                    DataRow dtSlaver = dtTemp.Rows[0];
                    if (CommFunc.ConvertDBNullToInt64(dtSlaver["mywyID"]) > 0)
                        A_GetEmployee(CommFunc.ConvertDBNullToString(dtSlaver["mywyID"]), 1);
                    if (CommFunc.ConvertDBNullToInt64(dtSlaver["mVIP_ID"]) > 0)
                        A_GetVipData(CommFunc.ConvertDBNullToInt64(dtSlaver["mVIP_ID"]));

                    DataTable dtTemp1 = (DataTable)frmHandGet.gridPos.DataSource;
                    foreach (DataRow drTemp in dtTemp1.Rows)
                    {
                        DataRow drDetail = ((DataRowView)binDetail.AddNew()).Row;
                        foreach (DataColumn dc in dtTemp1.Columns)
                        {
                            // Only columns present in both tables are copied by name; other detail
                            // columns keep whatever AddNew gave them.
                            if (drDetail.Table.Columns.Contains(dc.ColumnName))
                            {
                                drDetail[dc.ColumnName] = drTemp[dc.ColumnName];
                            }
                        }
                        // EndEdit commits each new row before the next AddNew.
                        binDetail.EndEdit();
                    }
                    // The held header and its lines are deleted after copying, so the same held
                    // bill cannot be restored twice; when no header row is found, nothing is
                    // copied or deleted.
                    strSql = "DELETE FROM Temp_Pr_PosK WHERE KInterID =" + dtSlaver["KInterID"];
                    DataHelperLocal.ExecuteSQL(strSql);
                    strSql = "DELETE FROM Temp_Pr_PosMx WHERE MInterID =" + dtSlaver["KInterID"];
                    DataHelperLocal.ExecuteSQL(strSql);
                    this.gridPos.Refresh();
                }
            }
            frmHandGet.Dispose();
            this.txtSendKey.Focus();
        }
    }
}
