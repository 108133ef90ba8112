/*
 * Handles the till screen's sale lines: it builds line rows from product lookups, gift parameters
 * or event tables, then edits the current line's quantity, price, amount, discount or gift state.
 * Edits come from the entry box through A_ShowInputForm, or from a number dialog when the goods
 * panel is shown. Each editor checks a permission and the row's minimum-discount field, writes one
 * field, and then calls A_SetCaltRow to re-derive the line's other money fields. Every path works
 * on binDetail and its current row and calls EndEdit to commit. Errors are caught and shown in a
 * message box.
 */
using BaseLib;
using System.Windows.Forms;
using System;
using System.Data;
using System.Web;
using Newtonsoft.Json;
using POS.Data;
using System.Timers;
using System.Speech.Synthesis;
using System.Security.Cryptography;
using ControlLib;
using System.Data.SQLite;

namespace POS
{
	/// <summary>
	/// POS收银系统
	/// </summary>
	public partial class frmMainWin : BaseLib.BaseForm
	{
        #region 写表身初始加载数据、商品检索
        //重写Data的AddData_RowNew方法
        private void AddData_RowNew(DataRow drNew, DataRow dr)
        {
            // Fills a new line row that the caller supplies from a product row; nothing is added
            // to or committed on binDetail here. Any exception is shown and leaves the row partly
            // filled.
            try
            {
                // The entry number is the current count of lines in binDetail.
                drNew["mEntryNO"] = binDetail.Count;
                drNew["mFItemID"] = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
                drNew["mFNumber"] = CommFunc.ConvertDBNullToString(dr["FNumber"]);
                drNew["mFCode"] = CommFunc.ConvertDBNullToString(dr["prtm"]);
                drNew["mFName"] = CommFunc.ConvertDBNullToString(dr["prmc"]);
                drNew["ggxh"] = CommFunc.ConvertDBNullToString(dr["ggxh"]);
                drNew["mFUnitID"] = 0;
                drNew["mUnitName"] = CommFunc.ConvertDBNullToString(dr["UnitName"]);
                drNew["mFUnitXS"] = CommFunc.ConvertDBNullToDecimal(dr["UnitXS"]);
                drNew["mF_Przdm"] = CommFunc.ConvertDBNullToInt64(dr["Przdm"]);
                drNew["mFPrice"] = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);
                // The actual price starts equal to the list price, so a new line shows no discount
                // until it is edited.
                drNew["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(dr["lsj"]);
                drNew["minpfj"] = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                // A zero floor lets members get any discount: the editors compare entered ratios
                // against minpfj, and nothing falls below 0. This only applies when the setting is
                // on and a member is chosen.
                if (SysVar.mFUnMinPriceVIP == true && iPosMemberID > 0) drNew["minpfj"] = 0; //会员打折不受限制
                drNew["mlb_ID"] = CommFunc.ConvertDBNullToInt64(dr["prlbID"]);
                drNew["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);
                drNew["FProImage"] = CommFunc.ConvertDBNullToString(dr["FProImage"]);
                drNew["FPriceMode"] = CommFunc.ConvertDBNullToString(dr["FPriceMode"]);

                // The line starts with no employee attached and not yet uploaded.
                drNew["mFEmItemID"] = 0;
                drNew["Mx_UpBz"] = false;
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// 通过参数增加一行
        /// </summary>
        private void AddDataRow_Lg(string sFItemID, decimal dQty, decimal dPrice, int iDataType, int iSourceID)
        {
            // If the change panel from the last sale is still open, a new bill is started first,
            // so the line joins a fresh sale.
            if (pnlChange.Visible) A_SetNewBill();
            // An empty id adds nothing and does not open a new bill if one was not already due.
            if (sFItemID.Length == 0) return;
            try
            {
                long lItemID;
                // If parsing fails, lItemID stays 0. The query then finds no product, so the
                // not-found message is shown.
                long.TryParse(sFItemID.Trim(), out lItemID);
                string sSql = "";
                // Only products with isuse above 0 are found. The inner join also drops products
                // that have no matching category row.
                sSql = "SELECT ProductK.*, ProductLb.lb_zdm AS lb_zdm, ProductLb.lb_mc AS lb_mc, \r\n                        ProductLb.lb_jb AS lb_jb, ProductLb.lb_fl AS lb_fl\r\n                        FROM ProductK INNER JOIN\r\n                        ProductLb ON ProductK.prlbID = ProductLb.LB_ID where \r\n                        (ProductK.isuse > 0) and (ProductK.FItemID = " + lItemID.ToString() + ")";
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                if (dt.Rows.Count == 0)
                {
                    // On a miss, the entry text is selected and focused so the cashier can retype
                    // it. No row has been added yet at this point.
                    MessageBox.Show("没此商品编码或条码,请检查!", "提示"); txtSendKey.SelectAll(); txtSendKey.Focus(); return;
                }
                SysFunction bll = new SysFunction();
                DataRow dr = dt.Rows[0];
                // AddNew adds a pending row to the bound list; it is only committed by the EndEdit
                // at the end.
                DataRow drNew = ((DataRowView)binDetail.AddNew()).Row;
                // After AddNew the count includes the pending row, so the first line gets entry
                // number 1.
                drNew["mEntryNO"] = binDetail.Count;
                drNew["mFItemID"] = dr["FItemID"];
                drNew["mFNumber"] = dr["FNumber"];
                drNew["mFCode"] = dr["prtm"];
                drNew["mFName"] = dr["prmc"];
                drNew["ggxh"] = dr["ggxh"];
                drNew["mFUnitID"] = 0;
                drNew["mUnitName"] = dr["UnitName"];
                drNew["mFUnitXS"] = dr["UnitXS"];
                drNew["mF_Przdm"] = dr["Przdm"];
                drNew["mFPOSType"] = 1;
                // The data type comes from the caller. The editors refuse every line whose type is
                // not 1, so a caller that passes anything else gets a fixed line.
                drNew["mFDataType"] = iDataType;
                // The line is labelled as a gift. The editors show this label when they refuse to
                // change the line.
                drNew["mFMessage"] = "赠送";
                drNew["mFPrice"] = dPrice;
                drNew["mFActualPrice"] = dPrice;
                drNew["mFDiscount"] = 1;
                // The discount-count field holds the caller's source id, not a count.
                drNew["mFDis_Count"] = iSourceID;
                drNew["mFQty"] = dQty.ToString("#.#");
                drNew["mFQty"] = dQty;
                drNew["Mx_UpBz"] = false;
                drNew["mlb_ID"] = CommFunc.ConvertDBNullToInt64(dr["prlbID"]);
                drNew["mPrB_ID"] = CommFunc.ConvertDBNullToInt64(dr["mPrB_ID"]);
                // The actual amount goes through GetRealAmountRow, while mFAmount keeps the raw
                // product. For example, qty 2 at price 3.35 gives mFAmount 6.70 and an actual
                // amount of whatever GetRealAmountRow returns for 6.70.
                drNew["mFActualAmount"] = bll.GetRealAmountRow((dQty * dPrice));
                // Discount, reduction and promotion fields start at zero, so the gift line carries
                // no promotion scheme.
                drNew["mFDisAmount"] = 0;
                drNew["mFAmount"] = (dQty * dPrice);
                drNew["mFReduceAmount"] = 0;
                drNew["mFPromType"] = 0;
                drNew["mFPromMaxQty"] = 0;
                drNew["mFSchemeID"] = 0;
                drNew["mFPromAmount"] = 0;
                drNew["mFEmItemID"] = 0;
                drNew["FProImage"] = CommFunc.ConvertDBNullToString(dr["FProImage"]);
                drNew["FPriceMode"] = CommFunc.ConvertDBNullToString(dr["FPriceMode"]);

                // The pending row is committed only after every field is set. An exception before
                // this point leaves the row uncommitted and shows the message.
                binDetail.EndEdit();
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// 通过DataTable增加
        /// </summary>
        private void AddDataRow_Anni(DataTable dtGoods)
        {
            // A bill whose change panel is still showing is replaced by a new one before the event
            // goods are added.
            if (pnlChange.Visible) A_SetNewBill();
            try
            {
                decimal dQty = 0;
                decimal dPrice = 0;
                SysFunction bll = new SysFunction();
                // Each source row becomes one sale line. An empty table adds nothing, but the grid
                // is still refreshed and the entry box cleared.
                foreach (DataRow drS in dtGoods.Rows)
                {
                    dQty = CommFunc.ConvertDBNullToDecimal(drS["FQty"]);
                    dPrice = CommFunc.ConvertDBNullToDecimal(drS["FPrice"]);

                    DataRow drNew = ((DataRowView)binDetail.AddNew()).Row;
                    drNew["mEntryNO"] = binDetail.Count;
                    // The source columns use different names from a product lookup: FCode, FName,
                    // FSpec, FUnitName, FConvert and FSubItemID map onto the line's code, name,
                    // spec, unit and unit fields.
                    drNew["mFItemID"] = CommFunc.ConvertToBigInt(drS["FItemID"]);
                    drNew["mFNumber"] = CommFunc.ConvertDBNullToString(drS["FNumber"]);
                    drNew["mFCode"] = CommFunc.ConvertDBNullToString(drS["FCode"]);
                    drNew["mFName"] = CommFunc.ConvertDBNullToString(drS["FName"]);
                    drNew["ggxh"] = CommFunc.ConvertDBNullToString(drS["FSpec"]);
                    drNew["mFUnitID"] = 0;
                    drNew["mUnitName"] = CommFunc.ConvertDBNullToString(drS["FUnitName"]);
                    drNew["mFUnitXS"] = CommFunc.ConvertDBNullToDecimal(drS["FConvert"]);
                    drNew["mF_Przdm"] = CommFunc.ConvertToBigInt(drS["FSubItemID"]);
                    drNew["mFPOSType"] = 1;
                    // Type 1 keeps these lines editable through A_SetEditRow and A_ShowInputForm,
                    // unlike gift lines.
                    drNew["mFDataType"] = 1;
                    drNew["mFMessage"] = "店庆活动";
                    drNew["mFPrice"] = dPrice;
                    drNew["mFActualPrice"] = dPrice;
                    drNew["mFDiscount"] = 1;
                    drNew["mFDis_Count"] = 0;
                    drNew["mFQty"] = dQty;
                    drNew["Mx_UpBz"] = false;
                    // Category and brand ids are set to 0, since the source table gives none.
                    drNew["mlb_ID"] = 0;
                    drNew["mPrB_ID"] = 0; 
                    // The actual amount is rounded by GetRealAmountRow, while the list amount
                    // stays the exact qty times price.
                    drNew["mFActualAmount"] = bll.GetRealAmountRow(dQty * dPrice);
                    drNew["mFDisAmount"] = 0;
                    drNew["mFAmount"] = (dQty * dPrice);
                    drNew["mFReduceAmount"] = 0;
                    drNew["mFPromType"] = 0;
                    drNew["mFPromMaxQty"] = 0;
                    drNew["mFSchemeID"] = 0;
                    drNew["mFPromAmount"] = 0;
                    drNew["mFEmItemID"] = 0;
                    drNew["FProImage"] = "";
                    // The price mode is taken from FPriceMode and stored as an integer. The
                    // quantity editors read it back with a check for mode 0.
                    drNew["FPriceMode"] = CommFunc.ConvertDBNullToInt32(drS["FPriceType"]);

                    // Each row is committed inside the loop, so an exception part way leaves the
                    // earlier lines in the sale.
                    binDetail.EndEdit();
                }
                // After the loop the grid is redrawn and focus goes back to an empty entry box,
                // ready for the next scan.
                gridPos.Refresh();
                txtSendKey.Focus();
                txtSendKey.Text = "";
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message);
            }
        }
        #endregion
        #region 调用指定模块
        private void btnOK_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region 各功能函数 

        /// <summary>
        /// 执行收银\回车
        /// </summary>
        private void A_SetEnterKey()
        {
            try
            {
                // Enter on an empty box settles the sale instead of adding a line.
                if (txtSendKey.Text == "")
                {
                    //如果输入为空，则执行收银
                    btnBalance_Click(null, null);
                    return;
                }

                string tempCode = txtSendKey.Text.Trim();
                // Text with exactly one comma, such as two values separated by a comma, is treated
                // as a mall order check and never as a product code. The box is cleared
                // afterwards.
                if (tempCode.Split(',').Length == 2)
                {
                    //商城核销
                    string[] arrayCheck = txtSendKey.Text.Trim().Split(',');
                    Data.Order.CheckMallOrder(arrayCheck);
                    txtSendKey.Text = "";
                    txtSendKey.Select();
                    return;
                }

                // The quantity comes from the separate quantity box and is converted to a decimal
                // before the entered code is passed on.
                decimal _qty = CommFunc.ConvertDBNullToDecimal(txtGetQty.Text.ToString());
                AddDataRow(txtSendKey.Text, 0, _qty);
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        #region 修改表身

        /// <summary>
        /// 修改表身当前行
        /// </summary>
        /// <param name="hdatatype">修改类型</param>
        /// <param name="hvalue">修改值</param>
        private void A_SetEditRow(int hdatatype, decimal hvalue)
        {
            try
            {
                // With no lines, nothing happens, and A_SetCaltRow is not reached.
                if (binDetail.Count < 1) return;
                DataTable dt = (DataTable)binDetail.DataSource;
                DataRow dr = null;
                // hdatatype selects the field to change: 1 quantity, 2 actual unit price, 3 actual
                // line amount, 4 discount ratio, 5 turn the line into a gift. Any other value
                // changes nothing but still reaches EndEdit and A_SetCaltRow.
                switch (hdatatype)
                {
                    case 1:
                        // Each case checks its permission before it reads the row, so a refused
                        // permission leaves the row untouched.
                        if (A_GetRsPos("mChanegelsj", true, true) == false) return; //权限请检查
                        dr = ((DataRowView)binDetail.Current).Row;
                        // Only lines of data type 1 can be edited; gift and other typed lines are
                        // refused with their own label.
                        if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                        {
                            MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                            return;
                        }
                        if (hvalue == 0)
                        {
                            MessageBox.Show("数量不能为0", "提示：");
                            return;
                        }
                        // A line in a scheme with promotion type 3 cannot have its quantity set
                        // below the promotion maximum quantity. For example, with a maximum of 3,
                        // entering 2 is refused and entering 4 is allowed.
                        if (CommFunc.ConvertDBNullToInt32(dr["mFSchemeID"]) > 0)
                        {
                            if (CommFunc.ConvertDBNullToInt32(dr["mFPromType"]) == 3 && CommFunc.ConvertDBNullToInt32(dr["mFPromMaxQty"]) > hvalue)
                            {
                                MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                                return;
                            }
                        }

                        int FPriceMode = CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]);
                        // The decimal-place check only applies to price mode 0. Other modes accept
                        // any scale.
                        if (FPriceMode == 0)
                        {
                            if (!SysFunction.VerifyQtyScale(CommFunc.ConvertDBNullToDouble(hvalue), FPriceMode))
                            {
                                MessageBox.Show("输入的数量小数位不能大于所设置的非生鲜商品数量小数位.");
                                return;
                            }
                        }

                        // The quantity is stored before the SysGetGoodsPrice calls, which take the
                        // row and the whole table and so see the new value.
                        dr["mFQty"] = hvalue;
                        SysGetGoodsPrice.GetActualPrice(dr, iPosMemberID, 3);
                        SysGetGoodsPrice.GetConvertBuy(dt, dr, this.iPosMemberID);

                        SysGetGoodsPrice.SetGoodPack_Qty(dt, dr);
                        break;
                    case 2:
                        if (A_GetRsPos("mChangeDjBz", true, true) == false) return; //权限请检查
                        dr = ((DataRowView)binDetail.Current).Row;
                        if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                        {
                            MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                            return;
                        }
                        // dDiscount holds the list price. The entered actual price divided by it
                        // gives a discount ratio. For example, price 10 with minpfj 0.8 refuses 7
                        // (0.7) and accepts 8.
                        decimal dDiscount = CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]);
                        decimal dMin_Discount = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                        // A zero list price skips the floor check, which also avoids dividing by
                        // zero.
                        if (dDiscount != 0)
                        {
                            if (hvalue / dDiscount < dMin_Discount)
                            {
                                MessageBox.Show("输入的折扣不能小于最低折扣");
                                return;
                            }
                        }
                        dr["mFActualPrice"] = hvalue;
                        break;
                    case 3:
                        if (A_GetRsPos("mChangeDjBz", true, true) == false) return; //权限请检查
                        dr = ((DataRowView)binDetail.Current).Row;
                        if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                        {
                            MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                            return;
                        }
                        // Here the ratio is the entered amount over the list amount mFAmount, so
                        // with amount 30 and floor 0.8 any entry below 24 is refused.
                        decimal dAmount = CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]);
                        decimal dMinAmount = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                        if (dAmount != 0)
                        {
                            if (hvalue / dAmount < dMinAmount)
                            {
                                MessageBox.Show("输入的折扣不能小于最低折扣");
                                return;
                            }
                        }
                        SysFunction bll = new SysFunction();
                        // The entered amount is rounded by GetRealAmountRow before it is stored.
                        // A_SetCaltRow(3) then derives the price and discount from it.
                        dr["mFActualAmount"] = bll.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(hvalue)); //1
                        break;
                    case 4:
                        // This permission check also gets the entered ratio, unlike cases 1 to 3.
                        if (A_GetRsPos("mOnePr_Agio", true, true, hvalue) == false) return; //权限请检查
                        dr = ((DataRowView)binDetail.Current).Row;
                        if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                        {
                            MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                            return;
                        }
                        decimal dMinPrice = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                        // The discount is compared with minpfj directly, since it is already a
                        // ratio.
                        if (hvalue < dMinPrice)
                        {
                            MessageBox.Show("输入的折扣不能小于最低折扣");
                            return;
                        }
                        dr["mFDiscount"] = hvalue;//2
                        break;
                    case 5:
                        // Turning a line into a gift needs no permission check, though the line
                        // must still be of type 1.
                        dr = ((DataRowView)binDetail.Current).Row;
                        if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                        {
                            MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                            return;
                        }
                        // Type 0 marks the line as a gift, which blocks all later edits to it. Its
                        // actual amount becomes 0.
                        dr["mFDataType"] = 0;//3
                        dr["mFActualAmount"] = 0;//3
                        dr["mFMessage"] = "赠送";//3
                        break;
                }
                binDetail.EndEdit();
                // hdatatype is passed on, so each field edit gets the matching recalculation.
                A_SetCaltRow(hdatatype);
            }
            catch (Exception eA) { MessageBox.Show(eA.Message); }
        }


        /// <summary>
        /// Re-derives a line's dependent money fields from the one just edited. It works on
        /// binDetail.Current, so the caller must still have the edited row as the current row.
        /// </summary>
        private void A_SetCaltRow(int hDataType)
        {
            try
            {
                SysFunction bll = new SysFunction();
                switch (hDataType)
                {
                    // Quantity and actual price edits both recompute from the stored actual price.
                    // For example, qty 3, price 10 and actual price 8 give discount 0.80, mFAmount
                    // 30, actual amount GetRealAmountRow(24) and the difference as the discount
                    // amount.
                    case 1://Qty
                    case 2://price
                        DataRow dr = ((DataRowView)binDetail.Current).Row;
                        decimal _Qty = CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                        decimal _price = CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]);
                        decimal _actualPrice = CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]);
                        decimal _actprice = _actualPrice;
                        decimal dAgio = 1;

                        // With a zero list price the stored discount is left unchanged rather than
                        // dividing by zero.
                        if (_price != 0)
                        {
                            dAgio = Math.Round(_actprice / _price, 2);
                            dr["mFDiscount"] = dAgio; //计算折扣
                        }
                        dr["mFActualPrice"] = _actprice; //1
                        dr["mFActualAmount"] = bll.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(_Qty * _actprice));
                        dr["mFAmount"] = (_Qty * _price); //3                       
                        dr["mFDisAmount"] = (CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"])); //折扣金额
                        // Any reduction amount on the line is reset to 0 by a quantity or price
                        // edit.
                        dr["mFReduceAmount"] = 0;
                        break;
                    case 3://mFActualAmount
                    // Case 5 follows a gift edit: the actual amount is 0, so the actual price and
                    // discount both come out 0 while mFAmount stays unchanged.
                    case 5://mFGetAmount
                        DataRow drA = ((DataRowView)binDetail.Current).Row;
                        decimal dActualQty = CommFunc.ConvertDBNullToDecimal(drA["mFQty"]);
                        // With a zero quantity, the actual price and discount keep their old
                        // values and only the discount amount is recomputed.
                        if (dActualQty != 0)
                        {
                            decimal dActualAmount = CommFunc.ConvertDBNullToDecimal(drA["mFActualAmount"]);
                            // The actual unit price is not rounded here, so 10 over 3 stores the
                            // full decimal quotient.
                            drA["mFActualPrice"] = dActualAmount / dActualQty; //1
                            decimal dPrice = CommFunc.ConvertDBNullToDecimal(drA["mFPrice"]);
                            if (dPrice != 0)
                            {
                                drA["mFDiscount"] = Math.Round(dActualAmount / dActualQty / dPrice, 2); //计算折扣
                            }
                        }
                        drA["mFDisAmount"] = (CommFunc.ConvertDBNullToDecimal(drA["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(drA["mFActualAmount"]));
                        break;
                    // A discount edit uses the list price times the discount. For example, price
                    // 20, discount 0.85 and qty 2 give actual price 17 and actual amount
                    // GetRealAmountRow(34).
                    case 4://mFAgio
                        DataRow drB = ((DataRowView)binDetail.Current).Row;
                        decimal _Qty1 = CommFunc.ConvertDBNullToDecimal(drB["mFQty"]);
                        decimal _Agio = CommFunc.ConvertDBNullToDecimal(drB["mFDiscount"]);
                        decimal _price1 = CommFunc.ConvertDBNullToDecimal(drB["mFPrice"]);
                        drB["mFActualPrice"] = _price1 * _Agio; //1
                        drB["mFActualAmount"] = bll.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(_price1 * _Agio * _Qty1)); //2
                        // mFAmount is not recomputed here, so the discount amount measures against
                        // the list amount already stored.
                        drB["mFDisAmount"] = (CommFunc.ConvertDBNullToDecimal(drB["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(drB["mFActualAmount"]));
                        break;
                }
                binDetail.EndEdit();
            }
            catch (Exception eA) { System.Windows.Forms.MessageBox.Show("应用程序异常！" + eA.Message, "系统消息"); }
        }

        /// <summary>
        /// Applies one discount ratio to every line of data type 1 in the table, including rows
        /// other than the current one. Gift lines are skipped.
        /// </summary>
        private void A_setDiscAll(decimal dDisc)
        {
            try
            {
                decimal _MinAgign = 0;
                decimal _Agio = 0;
                decimal _Agign = 0;
                DataTable dt = (DataTable)binDetail.DataSource;
                foreach (DataRow dr in dt.Rows)
                {
                    if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) == 1)
                    {
                        _MinAgign = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                        _Agio = CommFunc.ConvertDBNullToDecimal(dr["mFDiscount"]);
                        _Agign = dDisc;
                        // The ratio used is never below the line's minpfj. For example, an order
                        // discount of 0.7 on a line with a floor of 0.85 applies 0.85.
                        if (_MinAgign > dDisc) _Agign = _MinAgign;
                        if (_MinAgign <= _Agign || _Agio < _MinAgign)
                        {
                            dr["mFDiscount"] = _Agign;
                            dr["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]) * CommFunc.ConvertDBNullToDecimal(_Agign);
                            // The actual amount is first the exact price times quantity, then
                            // replaced by its GetRealAmountRow value.
                            dr["mFActualAmount"] = CommFunc.ConvertDBNullToDecimal(dr["mFActualPrice"]) * CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                            SysFunction bll = new SysFunction();
                            dr["mFActualAmount"] = bll.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]));
                            // The discount amount is measured against the stored mFAmount. These
                            // rows are not committed through binDetail.EndEdit here.
                            dr["mFDisAmount"] = (CommFunc.ConvertDBNullToDecimal(dr["mFAmount"]) - CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]));
                        }
                    }
                }
            }
            catch (Exception et) { MessageBox.Show(et.Message); }
        }
        #endregion

        #region 方法或函数

        /// <summary>
        /// 回车键，执行某任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key opens a new bill while the change panel is shown, before Enter is checked.
            if (this.pnlChange.Visible == true) //自动开新单
            {
                A_SetNewBill();
            }
            int valKeyCode = e.KeyValue;
            // Key value 13 is Enter. Other keys only trigger the new-bill step above.
            if (valKeyCode == 13) //回车
            {
                A_SetEnterKey();
            }
        }

        /// <summary>
        /// Opens the shift dialog for the current shift id. If it is confirmed, a new login is
        /// required before the user state is reloaded.
        /// </summary>
        private void A_setClassTo()
        {
            frmSetClass f = new frmSetClass();
            f.Owner = this;
            //绑定数据项
            f.BindData(SysVar.iClassID.ToString());
            // If the shift dialog is cancelled, no login is asked for, but A_UserInit still runs.
            if (f.ShowDialog() == DialogResult.OK)
            {
                frmLogin _login = new frmLogin();
                if (_login.ShowDialog() != DialogResult.OK)
                {
                    _login.Dispose(); f.Dispose();
                    // Closing ends the till through frmMainWin_FormClosing's Environment.Exit. Under
                    // Mono, Application.Exit holds its open-forms lock while it raises FormClosing,
                    // and the finalizer of a spent message box waits for that lock, so Exit hangs.
                    this.Close(); return;
                }
                _login.Dispose();
            }
            f.Dispose();
            // A_UserInit runs after both dialogs are disposed, and only when the login succeeded
            // or the shift dialog was cancelled.
            A_UserInit();
        }

        /// <summary>
        /// 设置显示数据框窗口,并返回值并赋值
        /// </summary>
        /// <param name="sText">提示文字</param>
        /// <param name="iFlag">窗口标志</param>
        private void A_ShowInputForm(string sText, int iFlag)
        {
            try
            {
                decimal deciValue;
                // When the goods panel is hidden, flags 1 to 5 take their value from the entry box
                // instead of a dialog. Flags 6 and up always use the dialog.
                if (pnlGoods.Visible == false && iFlag < 6)
                {
                    // Text that is not a decimal shows the caller's prompt text and changes
                    // nothing.
                    if (decimal.TryParse(txtSendKey.Text, out deciValue) == false)
                    {
                        MessageBox.Show(sText); return;
                    }
                    // Values above 999,999,999 are refused before any permission check.
                    if (deciValue > 999999999)
                    {
                        MessageBox.Show(this, "输入的数据超出可接受的范围!", "提示");
                        return;
                    }
                    // Flag 5 is an order-wide discount. Its permission check gets the ratio, then
                    // it goes to A_setDiscAll, while flags 1 to 4 go to A_SetEditRow.
                    if (iFlag == 5)
                    {
                        if (A_GetRsPos("mOrderAgio", true, true, deciValue) == false) return; //权限请检查
                        A_setDiscAll(deciValue);
                    }
                    else
                    {
                        A_SetEditRow(iFlag, deciValue);      //修改表身
                    }
                    // The entry box is cleared even when the edit was refused inside A_SetEditRow.
                    txtSendKey.Text = "";
                }
                else
                {
                    // The dialog starts at 0 and its label shows the caller's prompt text.
                    frmInputNumber frm = new frmInputNumber(0d);
                    frm.lbFlag.Text = sText;//显示标志
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DataRow dr = null;
                        switch (iFlag)
                        {
                            case 1:
                                if (A_GetRsPos("mChanegelsj", true, true) == false) return; //权限请检查
                                // In this path the permission is checked before the empty-sale
                                // test, so a refused permission shows its own result even with no
                                // lines.
                                if (binDetail.Count == 0) return;
                                dr = ((DataRowView)binDetail.Current).Row;
                                if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                                {
                                    MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                                    return;
                                }
                                // This path applies the same zero, scale and promotion checks
                                // and price rules as A_SetEditRow.
                                decimal dNewQty = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text);
                                if (dNewQty == 0)
                                {
                                    MessageBox.Show("数量不能为0", "提示：");
                                    return;
                                }
                                // The three promotion conditions are joined, so the quantity floor
                                // applies only to scheme lines of promotion type 3.
                                if (CommFunc.ConvertDBNullToInt32(dr["mFSchemeID"]) > 0 && CommFunc.ConvertDBNullToInt32(dr["mFPromType"]) == 3 && CommFunc.ConvertDBNullToInt32(dr["mFPromMaxQty"]) > dNewQty)
                                {
                                    MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                                    return;
                                }
                                int iPriceMode = CommFunc.ConvertDBNullToInt32(dr["FPriceMode"]);
                                if (iPriceMode == 0 && !SysFunction.VerifyQtyScale(CommFunc.ConvertDBNullToDouble(dNewQty), iPriceMode))
                                {
                                    MessageBox.Show("输入的数量小数位不能大于所设置的非生鲜商品数量小数位.");
                                    return;
                                }
                                dr["mFQty"] = dNewQty;
                                SysGetGoodsPrice.GetActualPrice(dr, iPosMemberID, 3);
                                SysGetGoodsPrice.GetConvertBuy((DataTable)binDetail.DataSource, dr, this.iPosMemberID);
                                SysGetGoodsPrice.SetGoodPack_Qty((DataTable)binDetail.DataSource, dr);
                                // A_SetCaltRow(1) is called directly here. This path does not go
                                // through A_SetEditRow.
                                A_SetCaltRow(1);
                                break;
                            case 2:
                                if (A_GetRsPos("mChangeDjBz", true, true) == false) return; //权限请检查
                                if (binDetail.Count == 0) return;
                                dr = ((DataRowView)binDetail.Current).Row;
                                if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                                {
                                    MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "不能直接修改");
                                    return;
                                }

                                decimal _price = CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]);
                                decimal _side = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text);
                                decimal _min_side = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                                if (_price != 0)
                                {
                                    // The entered actual price over the list price must reach
                                    // minpfj. For example, price 12 with a floor of 0.5 refuses 5.
                                    if (_side / _price < _min_side)
                                    {
                                        MessageBox.Show("输入的折扣不能小于最底折扣!");
                                        return;
                                    }
                                }
                                dr["mFActualPrice"] = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text);
                                A_SetCaltRow(2);
                                break;
                            case 3:
                                if (A_GetRsPos("mChangeDjBz", true, true) == false) return; //权限请检查
                                if (binDetail.Count == 0) return ;
                                dr = ((DataRowView)binDetail.Current).Row;
                                if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                                {
                                    MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                                    return;
                                }
                                decimal _price1 = CommFunc.ConvertDBNullToDecimal(dr["mFPrice"]);
                                // The entered amount is first turned into a unit price. A quantity
                                // of 0 throws a divide-by-zero error, which the outer handler
                                // shows as a message.
                                decimal _SaleAmount = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text) / CommFunc.ConvertDBNullToDecimal(dr["mFQty"]);
                                decimal _miv_Sideamt = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                                if (_price1 != 0)
                                {
                                    if (_SaleAmount / _price1 < _miv_Sideamt)
                                    {
                                        MessageBox.Show("输入的折扣不能小于最底折扣!");
                                        return;
                                    }
                                }
                                // The raw entry is stored and then replaced by its
                                // GetRealAmountRow value before A_SetCaltRow(3) derives the price
                                // and discount.
                                dr["mFActualAmount"] = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text);
                                SysFunction bll = new SysFunction();
                                dr["mFActualAmount"] = bll.GetRealAmountRow(CommFunc.ConvertDBNullToDecimal(dr["mFActualAmount"]));
                                A_SetCaltRow(3);
                                break;
                            case 4:
                                // The value is parsed before the permission check because that
                                // check takes the ratio.
                                decimal dVal = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text);
                                 if (A_GetRsPos("mOnePr_Agio", true, true, dVal) == false) return; //权限请检查
                                if (binDetail.Count == 0) return;
                                dr = ((DataRowView)binDetail.Current).Row;
                                if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                                {
                                    MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                                    return;
                                }
                                decimal dDisc = CommFunc.ConvertDBNullToDecimal(dr["minpfj"]);
                                if (CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text) < dDisc)
                                {
                                    MessageBox.Show("输入的折扣不能小于最底折扣!");
                                    return;
                                }
                                dr["mFDiscount"] = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text);
                                A_SetCaltRow(4);
                                break;
                            case 5:
                                decimal dVal1 = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text);
                                if (A_GetRsPos("mOrderAgio", true, true, dVal1) == false) return; //权限请检查
                                // deciValue is parsed again from the same dialog text that gave
                                // dVal1.
                                deciValue = CommFunc.ConvertDBNullToDecimal(frm.txtSendKey.Text);
                                if (binDetail.Count == 0) return;
                                dr = ((DataRowView)binDetail.Current).Row;
                                if (CommFunc.ConvertDBNullToInt32(dr["mFDataType"]) != 1)
                                {
                                    MessageBox.Show(CommFunc.ConvertDBNullToString(dr["mFMessage"]) + "商品，不能直接修改");
                                    return;
                                }
                                // The current line gets the ratio as entered. A_setDiscAll then
                                // rewrites every type-1 line, including this one, clamped to each
                                // floor.
                                dr["mFDiscount"] = deciValue;
                                A_setDiscAll(deciValue);
                                break;
                            // Flag 6 takes a value from the dialog but changes nothing.
                            case 6:
                                break;
                        }
                        binDetail.EndEdit();
                    }
                    else
                    {
                        // Cancelling the dialog with flag 7 while a member card is shown offers to
                        // drop the member. A_SetRecoverData runs only if the cashier confirms.
                        if (iFlag == 7)
                        {
                            if (this.txtCardNo.Text!="")
                            {
                                if (MessageBox.Show("要取消会员选择吗?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    A_SetRecoverData();
                                }
                            }
                        }
                    }
                    frm.Dispose();
                }
            }
            catch (Exception et) { MessageBox.Show(et.Message); }
        }

        /// <summary>
        /// 根据传入的会员ID判断是否存在
        /// </summary>
        /// <param name="sCardID">会员ID</param>
        private void A_GetVipInfo(long sCardID)
        {
            try
            {
                // The id is a long, so only a number goes into the query text.
                string sql = "select * from VIP_UserInfo where VIP_InterID = " + sCardID.ToString() + "";
                DataTable dtVip = DataHelperLocal.GetDataTable(sql);
                if (dtVip.Rows.Count > 0)
                {
                    DataRow dr = dtVip.Rows[0];
                    // The member id is written to the current master row, so later saves of the
                    // bill carry it.
                    DataRow dcmstr = ((DataRowView)binMaster.Current).Row;
                    dcmstr["mVIP_ID"] = dr["VIP_InterID"];

                    txtCardNo.Text = CommFunc.ConvertDBNullToString(dr["CardNo"].ToString());          
                    txtCardNo.Tag = sCardID;
                    // iPosMemberID is what the price rules and AddData_RowNew read. Setting it
                    // here makes lines added later use member pricing and floors.
                    iPosMemberID = sCardID;
                    lbl_MmbName.Text = CommFunc.ConvertDBNullToString(dr["UserName"].ToString());
                    lbl_MmbPhone.Text = CommFunc.ConvertDBNullToString(dr["Telephone"].ToString());
                    // Balance and points show with two decimals. The count shows with no decimals,
                    // so a count of 0 shows as an empty label.
                    lbl_MmbAmount.Text = CommFunc.ConvertDBNullToDecimal(dr["mSpareJe"]).ToString("#0.00");
                    lbl_MmbQty.Text = CommFunc.ConvertDBNullToDecimal(dr["FQty"]).ToString("#");
                    lbl_MmbIntg.Text = CommFunc.ConvertDBNullToDecimal(dr["mSpareFs"]).ToString("#0.00");
                    A_SetMemberCustDisp(true);
                    
                }
                else
                {
                    // An id of 0 or below that finds no member is ignored without a message. A
                    // positive id that finds none leaves the member fields unchanged.
                    if (sCardID > 0) MessageBox.Show(this, "没此会员卡号,请检查!", "提示");
                }
            }
            catch (Exception et) { MessageBox.Show(et.Message); }
        }
        #endregion
        #endregion
    }
}
