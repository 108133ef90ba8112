/*
 * Lets a cashier exchange a member's points for goods and records the exchange as a zero-value
 * sale. Load fetches the exchange offers from the remote service into dtGoods, and Shown binds
 * that table to the grid through binDetail. The tick box, double-click, F6/F7 and scanned codes
 * then change FSendFlag and FSendQty on those rows, each change is checked against the balance in
 * nud_FSendQty, and A_CalTotal recomputes nud_FGetQty from the selected rows. Redeeming writes the
 * bill to the local SQLite database, asks the member service to deduct the points, and then
 * confirms or cancels the local bill according to the reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using POS.Models;
using System.Data.SQLite;

namespace POS
{
    /// <summary>
    /// Redeem-points checkout form. nud_FSendQty shows the member's point balance and nud_FGetQty
    /// shows the points used by the current selection. Each selection is accepted only while the
    /// selection stays within the balance.
    /// </summary>
    public class frmGetMemberPointExc : BaseForm.BaseForm
    {
        private Panel pnlTool;
        private Button btnOK;
        public TextBox txtKey;
        private Label label1;
        private Button btnCancel;
        private ImageList imageList1;
        private IContainer components = null;
        /// <summary>
        /// binDetail.Current decides which row setChangeQty and the tick handler change, so moving
        /// it, for example with the arrow keys in txtKey, changes the target row.
        /// </summary>
        private BindingSource binDetail;
        private DataGridView gridList;
        private Button btn_RedQty;
        private Button btn_AddQty;
        public NumericUpDown nud_FSendQty;
        private Label label2;
        private Label label3;
        private NumericUpDown nud_FGetQty;
        private Label label4;
        private TextBox txt_FNumber;
        private TextBox txt_FName;
        private Label label5;
        private DataGridViewCheckBoxColumn FSendFlag;
        private DataGridViewTextBoxColumn FNumber;
        private DataGridViewTextBoxColumn FName;
        private DataGridViewTextBoxColumn FSpec;
        private DataGridViewTextBoxColumn FUnitName;
        private DataGridViewTextBoxColumn FSendQty;
        private DataGridViewTextBoxColumn FQty;
        private DataGridViewTextBoxColumn FPoint;
        private DataGridViewTextBoxColumn FCode;
        private DataGridViewTextBoxColumn FItemID;
        /// <summary>
        /// Null until Load runs. After that it is the same table the grid is bound to, every
        /// selection handler edits it, and SetPosBillData reads the selected rows from it.
        /// </summary>
        public DataTable dtGoods = null;
        /// <summary>
        /// Written to the bill header as mVIP_ID. The member service's reply must echo this value
        /// in FItemID before the exchange is accepted.
        /// </summary>
        public long iMemberID = 0;

        /// <summary>
        /// sPoint is the member's balance. It is shown read-only, and every selection check
        /// compares against it.
        /// </summary>
        public frmGetMemberPointExc(long hMemberID, string sMemberNumber,string sMemberName,decimal sPoint)
        {
            // Must run first, because every control the later lines touch is created here.
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
            txt_FNumber.Text = sMemberNumber;
            txt_FName.Text = sMemberName;
            // Setting Value outside the control's range throws ArgumentOutOfRangeException. The
            // range is 0 up to the Maximum of 999999 set in InitializeComponent, so a negative
            // balance or a larger one fails here.
            nud_FSendQty.Value = sPoint;
            iMemberID = hMemberID;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before closing lets the caller tell a cancel apart from the OK
            // set after a successful exchange.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Key values are F3 to focus the input box, F5 to redeem, F6 and F7 to add or remove one
        /// unit, and Esc to close. KeyPreview is set, so these keys work whichever control has
        /// focus.
        /// </summary>
        private void frmGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue is compared with raw key codes: 27 is Esc, 114 to 118 are F3 to F7.
            switch (e.KeyValue)
            {
                case 27:    //esc
                    Close();
                    break;

                case 114:
                    //输入
                    txtKey.Focus();
                    break;
                case 116:   //更新
                    // The handlers called with null arguments never read sender or e, so the keys
                    // can reuse them directly.
                    btnOK_Click(null, null);
                    break;
                case 117:
                    //增加数量
                    btn_AddQty_Click(null, null);
                    break;
                case 118:
                    //减少数量
                    btn_RedQty_Click(null, null);
                    break;
                // F4 is caught here but has no action.
                case 115:
                    break;
            }
        }
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter, Up, Down and Right are handled. All other keys reach the text box normally.
            switch (e.KeyValue)
            {
                case 13:
                    // Enter on an empty input box means the scan is finished, so it redeems. Any
                    // text is treated as a code to look up.
                    if (txtKey.Text == "")
                    {
                        btnOK_Click(null, null);
                    }
                    else
                    {
                        GetFromScan();
                    }
                    break;
                // Up and Down move the binding cursor, which is the row F6 and F7 change, so the
                // cashier can pick a row without leaving the input box.
                case 38:
                    //向上
                    binDetail.MovePrevious();
                    break;
                case 40:
                    //向下
                    binDetail.MoveNext();
                    break;
                // Right arrow is listed but does nothing.
                case 39:
                    break;
            }
        }

        /// <summary>
        /// mQty is +1 or -1. The row under the binding cursor is changed, then the total is
        /// recomputed from all selected rows.
        /// </summary>
        private void setChangeQty(int mQty)
        {
            // Checks the grid rows, not dtGoods. When rows exist, binDetail.Current is a
            // DataRowView, which the cast below needs.
            if (gridList.Rows.Count == 0)
            {
                MessageBox.Show("没有可选择的记录！");
            }
            else
            {
                DataRow dRow = ((DataRowView)binDetail.Current).Row;

                // FPointOne is the points for one unit, FPoint / FQty rounded to 4 places. For
                // example, 100 points for 4 units gives 25 per unit. With mQty = -1 this is
                // negative, so a decrease always passes the balance check.
                decimal iPoint = CommFunc.ConvertDBNullToDecimal(dRow["FPointOne"]) * (decimal)mQty;

                // The check only blocks going over the balance. For example, with a balance of
                // 100, 80 already used and 25 points per unit, 80 + 25 = 105 exceeds 100, so the
                // unit is refused and nothing changes.
                if (nud_FSendQty.Value < nud_FGetQty.Value + iPoint)
                {
                    MessageBox.Show("兑换的积分不能大于会员积分！");
                    return;
                }

                // BeginEdit and EndEdit commit the flag and the quantity together. An increase
                // also marks the row selected even if its box was never ticked.
                dRow.BeginEdit();
                dRow["FSendFlag"] = 1;
                // FSendQty starts at 0 from the load query, so the first F6 on a row gives 1.
                dRow["FSendQty"] = CommFunc.ConvertDBNullToDecimal(dRow["FSendQty"]) + (decimal)mQty;

                // A row never keeps a zero or negative quantity. It is cleared and unselected
                // instead, so A_CalTotal and the save skip it.
                if (CommFunc.ConvertDBNullToDecimal(dRow["FSendQty"]) == 0 ||
                    CommFunc.ConvertDBNullToDecimal(dRow["FSendQty"]) < 0)
                {
                    // For example, F7 on an unselected row takes FSendQty from 0 to -1, which
                    // lands here and goes back to 0 with the flag cleared.
                    dRow["FSendFlag"] = 0;
                    dRow["FSendQty"] = 0;
                }
                dRow.EndEdit();

                // dtGoods is kept pointing at the table the grid edits, because the save reads
                // selections from dtGoods.
                dtGoods = (DataTable)binDetail.DataSource;
                A_CalTotal();
            }
        }

        /// <summary>
        /// Adds one unit of the item whose number or barcode matches the text in txtKey, subject to
        /// the same balance check as setChangeQty.
        /// </summary>
        private void GetFromScan()
        {
            // Single quotes are doubled because the key is placed inside a DataTable.Select string
            // literal.
            string sKey = txtKey.Text.Replace("'", "''");
            // A key can match either the item number or the barcode. If several rows match, only
            // the first one gets the extra unit. When nothing matches, the text stays in the box.
            DataRow[] dRow = dtGoods.Select("FNumber = '" + sKey + "' or FCode = '" + sKey + "'");
            // When nothing matches there is no message, and the cashier can correct the text.
            if (dRow.Length > 0)
            {
                DataRow row = dRow[0];

                decimal iPoint = CommFunc.ConvertDBNullToDecimal(row["FPointOne"]);

                // The same test as in setChangeQty for one extra unit. On refusal the row is left
                // unchanged and the text stays in the box.
                if (nud_FSendQty.Value < nud_FGetQty.Value + iPoint)
                {
                    MessageBox.Show("兑换的积分不能大于会员积分！");
                    return;
                }

                row.BeginEdit();
                row["FSendFlag"] = 1;
                row["FSendQty"] = CommFunc.ConvertDBNullToDecimal(row["FSendQty"]) + 1;
                row.EndEdit();

                // Re-read from the binding source, as in the other selection handlers, before
                // totalling.
                dtGoods = (DataTable)binDetail.DataSource;
                A_CalTotal();

                // Clearing the box readies it for the next scan. A further Enter on the now-empty
                // box then starts the redemption.
                txtKey.Text = "";
                txtKey.Focus();
            }
        }
        /// <summary>
        /// Adds one unit to the row under the binding cursor, the same as F6.
        /// </summary>
        private void gridStore_DoubleClick(object sender, EventArgs e)
        {
            setChangeQty(1);
        }

        /// <summary>
        /// Writes the zero-value sale into the local database in one transaction: detail rows, then
        /// the header, then the payment row. It returns the new KInterID, or 0 on any failure, and
        /// the caller treats 0 as "not saved".
        /// </summary>
        private long SetPosBillData(string sBillNo,decimal dAmount,int dConvertPoint)
        {
            // Stays 0 unless the check query after the commit finds the saved bill.
            long ret = 0;
            try
            {
                SysFunction sysFun = new SysFunction();
                // One id, taken before the transaction, links the header, the detail rows and the
                // payment row.
                int mInterID = sysFun.GetMaxID("Pr_PosK", "KInterID");

                // The payment id and index read here are reused for the Pr_PosPay row below. The
                // detail rows also carry 7 as mFDataType.
                string sql = "select mpayid,mpayindex from PayTypeInfo where mpayid = 7";
                DataTable dtPayType = DataHelperLocal.GetDataTable(sql);
                // Payment type 7 must exist locally. The method stops here, before any connection
                // is opened, so nothing partial is written.
                if (dtPayType.Rows.Count == 0) { MessageBox.Show("积分兑换付款方式不存在，保存单据失败！"); return ret; }
                decimal fSendQty = 0;
                decimal fQty = 0;

                // Opened only after the payment type is found. All three inserts share the
                // transaction begun on it.
                SQLiteConnection LConn = new SQLiteConnection(SysVar.sLocalCon);
                LConn.Open();
                SQLiteTransaction tran = LConn.BeginTransaction();
                try
                {
                    // Prices, discounts and amounts on each detail row are 0. Only the quantity,
                    // item, sub-item, unit conversion and class come from the grid row.
                    sql = "Insert into Pr_PosMx(MInterID, mEntryNO, mFItemID, mF_Przdm, mFUnitID, mFQty, mFPrice, \r\n                        mFDiscount, mFDisAmount, mFActualPrice, mFAmount, mFActualAmount, \r\n                        mFReduceAmount, mFCostPrice, mFDiscount2, mFUnitXS, mFUpload, mFDis_Count, \r\n                        Mx_UpBz, mFPOSType, mFDataType, mlb_ID, minpfj, mFEmItemID) \r\n                        values(@MInterID, @mEntryNO, @mFItemID, @mF_Przdm, 0, @mFQty, @mFPrice, \r\n                        1, 0, @mFActualPrice, @mFAmount, @mFActualAmount, 0, 0, 0, @mFUnitXS, 0, 1, 0, \r\n                        1, 7, @mlb_ID, 0, 0)";
                    int row = 0,rowEntry = 0;
                    foreach (DataRow dr in dtGoods.Rows)
                    {
                        // Rows that were unticked or reduced to zero have FSendFlag 0 and are
                        // skipped. If none are selected, no detail row is written and the join
                        // check below finds nothing.
                        if (CommFunc.ConvertDBNullToInt32(dr["FSendFlag"]) == 1)
                        {
                            // Entry numbers start at 1 and count only the selected rows.
                            ++rowEntry;
                            fSendQty =CommFunc.ConvertDBNullToDecimal(dr["FSendQty"]);
                            // fQty totals the units over all selected rows, and that total is
                            // stored on the header as FQty.
                            fQty = fQty + fSendQty;

                            // A new command per row, so each row's parameters are added fresh and
                            // never pile up on a shared command.
                            SQLiteCommand cmd = new SQLiteCommand();
                            cmd.Connection = LConn;
                            cmd.Transaction = tran;
                            cmd.CommandText = sql;
                            cmd.Parameters.Add("@MInterID", System.Data.DbType.Int64).Value = mInterID;
                            cmd.Parameters.Add("@mEntryNO", System.Data.DbType.Int64).Value = rowEntry;
                            // FItemID and FSubItemID come from the t_Goods columns fetched in
                            // Load.
                            cmd.Parameters.Add("@mFItemID", System.Data.DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FItemID"]);
                            cmd.Parameters.Add("@mF_Przdm", System.Data.DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FSubItemID"]);
                            cmd.Parameters.Add("@mFQty", System.Data.DbType.Decimal).Value = fSendQty;
                            cmd.Parameters.Add("@mFPrice", System.Data.DbType.Decimal).Value = 0;
                            cmd.Parameters.Add("@mFActualPrice", System.Data.DbType.Decimal).Value = 0;
                            cmd.Parameters.Add("@mFAmount", System.Data.DbType.Decimal).Value = 0;
                            cmd.Parameters.Add("@mFActualAmount", System.Data.DbType.Decimal).Value = 0;
                            cmd.Parameters.Add("@mFUnitXS", System.Data.DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FConvert"]);
                            cmd.Parameters.Add("@mlb_ID", System.Data.DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FClassID"]);
                            // In ADO.NET a CommandTimeout of 0 means the command waits without a
                            // time limit.
                            cmd.CommandTimeout = 0;
                            row = cmd.ExecuteNonQuery();
                        }
                    }
                    //写收银头
                    sql = "Insert into Pr_PosK(KInterID, PBillNo, PAmount, PRealAmount, PDiscount, PDisAmount, \r\n                        PReduceAmount, PPayAmount, PChangeAmount, PPOSDate, PPOSTime, PStID, mczyID, mywyID, mposID, mVIP_ID, \r\n                        mClassID, mClassInfoID, mPayTypeID,POSreck_Year, POSreck_Month, POSreckon_bz, DayReckon_bz, VIP_Integral, \r\n                        FHeaQ_InterID, FSourceInterID,K_UpBz,FQty,FCorpID,FTimeStamp) values(@KInterID, @PBillNo, @PAmount, @PRealAmount, 1, 0, \r\n                        0, @PRealAmount, 0, @PPOSDate, @PPOSTime, @PStID, @mczyID, 0, 0, @mVIP_ID, \r\n                        @mClassID, 0, 0,@POSreck_Year, @POSreck_Month, 0, 0, @dAmount, 1, 0, 1,@FQty,@FCorpID,@FTimeStamp)";
                    SQLiteCommand cmdK = new SQLiteCommand();
                    cmdK.Connection = LConn;
                    cmdK.Transaction = tran;
                    cmdK.CommandText = sql;
                    cmdK.Parameters.Add("@KInterID", System.Data.DbType.Int64).Value = mInterID;
                    cmdK.Parameters.Add("@PBillNo", System.Data.DbType.String).Value = sBillNo;
                    cmdK.Parameters.Add("@PAmount", System.Data.DbType.Decimal).Value = 0;
                    cmdK.Parameters.Add("@PRealAmount", System.Data.DbType.Decimal).Value = 0;
                    // The date and the full timestamp are taken from separate DateTime.Now calls.
                    // The accounting year and month below are also taken from the current time.
                    cmdK.Parameters.Add("@PPOSDate", System.Data.DbType.DateTime).Value = System.DateTime.Now.Date;
                    cmdK.Parameters.Add("@PPOSTime", System.Data.DbType.DateTime).Value = System.DateTime.Now;
                    cmdK.Parameters.Add("@PStID", System.Data.DbType.Int64).Value = SysVar.iStockID;
                    cmdK.Parameters.Add("@mczyID", System.Data.DbType.Int64).Value = SysVar.iUserID;
                    cmdK.Parameters.Add("@mVIP_ID", System.Data.DbType.Int64).Value = iMemberID;
                    cmdK.Parameters.Add("@mClassID", System.Data.DbType.Int64).Value = SysVar.iClassID;
                    cmdK.Parameters.Add("@POSreck_Year", System.Data.DbType.Int64).Value = System.DateTime.Now.Year;
                    cmdK.Parameters.Add("@POSreck_Month", System.Data.DbType.Int64).Value = System.DateTime.Now.Month;
                    cmdK.Parameters.Add("@FQty", System.Data.DbType.Decimal).Value = fQty;
                    // dAmount is stored as the header's VIP_Integral. The caller passes 0.
                    cmdK.Parameters.Add("@dAmount", System.Data.DbType.Decimal).Value = dAmount;
                    cmdK.Parameters.Add("@FCorpID", System.Data.DbType.Int64).Value = SysVar.iCorpID;
                    cmdK.Parameters.Add("@FTimeStamp", System.Data.DbType.Int64).Value = SysFunction.GetTimeStamp2000();
                    cmdK.CommandTimeout = 0;
                    row = cmdK.ExecuteNonQuery();
                    //写付款头
                    sql = "Insert into Pr_PosPay(MInterID,POS_PayID,POS_PayJe,FPayAmount,FPayIndex,POS_Space,FIntegralConvert) \r\n                        values(@MInterID, @POS_PayID, @POS_PayJe, @FPayAmount, @FPayIndex,@POS_Space,@FIntegralConvert)";
                    SQLiteCommand cmdP = new SQLiteCommand();
                    cmdP.Connection = LConn;
                    cmdP.Transaction = tran;
                    cmdP.CommandText = sql;
                    cmdP.Parameters.Add("@MInterID", System.Data.DbType.Int64).Value = mInterID;
                    // Both values come from the first PayTypeInfo row found for id 7.
                    cmdP.Parameters.Add("@POS_PayID", System.Data.DbType.Int64).Value = CommFunc.ConvertDBNullToInt64(dtPayType.Rows[0]["mpayid"]);
                    cmdP.Parameters.Add("@POS_PayJe", System.Data.DbType.Decimal).Value = 0;
                    cmdP.Parameters.Add("@FPayAmount", System.Data.DbType.Decimal).Value = 0;
                    cmdP.Parameters.Add("@FPayIndex", System.Data.DbType.Int64).Value = CommFunc.ConvertDBNullToInt64(dtPayType.Rows[0]["mpayindex"]);
                    // The payment note embeds the whole-number points, for example "用150积分兑换".
                    cmdP.Parameters.Add("@POS_Space", System.Data.DbType.String).Value = "用"+dConvertPoint+"积分兑换";
                    // FIntegralConvert holds the same whole-number points as the note above.
                    cmdP.Parameters.Add("@FIntegralConvert", System.Data.DbType.Decimal).Value = dConvertPoint;
                    cmdP.CommandTimeout = 0;
                    row = cmdP.ExecuteNonQuery();

                    // The commit comes before the check query because DataHelperLocal reads
                    // through its own connection, which would not see uncommitted rows.
                    tran.Commit();

                    // The inner joins return a row only if the header, at least one detail row and
                    // the payment row all exist. Without them the result stays 0.
                    sql = string.Format(@"SELECT Pr_PosK.KInterID FROM Pr_PosK INNER JOIN
                          Pr_PosMx ON Pr_PosK.KInterID = Pr_PosMx.MInterID INNER JOIN
                          Pr_PosPay ON Pr_PosMx.MInterID = Pr_PosPay.MInterID Where Pr_PosK.KInterID = {0}",mInterID);
                    // ret is set only when at least one joined row comes back. It takes that row's
                    // KInterID, which equals mInterID.
                    DataTable dtRtn= DataHelperLocal.GetDataTable(sql);

                    if (dtRtn.Rows.Count > 0)
                        ret = CommFunc.ConvertDBNullToInt64(dtRtn.Rows[0]["KInterID"]);
                }
                catch (Exception ex)
                {
                    // Any exception inside this block rolls back the transaction, shows its
                    // message and leaves ret at 0.
                    tran.Rollback();
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Runs on success and on failure, so the connection is closed before the
                    // method returns.
                    LConn.Close();
                    LConn = null;
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Catches failures from GetMaxID, the payment type query and opening the
                // connection, which run outside the inner try.
                MessageBox.Show(ex.Message);
                return ret;
            }
        }

        /// <summary>
        /// The order matters here: get a bill number from the remote service, save locally, deduct
        /// remotely, then confirm or cancel the local bill. Only after that is the member record
        /// updated and the receipt printed. A local bill exists before the remote deduction, so
        /// every remote failure path cancels it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty list or a zero total can't be redeemed.
            if (gridList.Rows.Count == 0 || nud_FGetQty.Value == 0)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }

            // The last balance test before any remote call. A total above the balance stops here
            // without creating a bill number or a local bill.
            if (nud_FSendQty.Value < nud_FGetQty.Value)
            {
                MessageBox.Show("没有选择正确的兑换积分！");
                return;
            }

            //获取订单
            DataTable dtBillOrder = SysWcfSevice.GetBillOrderNo();
            if (dtBillOrder == null || dtBillOrder.Rows.Count == 0)
            {
                MessageBox.Show("积分生成订单失败，可能是远程服务器无法连接!");
                return;
            }
            // Only the first row of the reply is used. FBillNo names both bills, and FEntryID goes
            // into the member model.
            DataRow dRow = dtBillOrder.Rows[0];
            string sBillNo = CommFunc.ConvertDBNullToString(dRow["FBillNo"]);
            int sInterID = CommFunc.ConvertDBNullToInt32(dRow["FEntryID"]);

            //压入使用积分
            decimal useMemberPoint = -nud_FGetQty.Value;

            // Only whole points go on the local payment row, for example 150.75 is stored as 150.
            // The remote deduction still uses the exact decimal.
            int dConvertPoint = CommFunc.ConvertDBNullToInt32(Math.Floor(nud_FGetQty.Value));
            // The 0 passed as dAmount is stored as the header's VIP_Integral.
            long mInterID = SetPosBillData(sBillNo, 0, dConvertPoint);
            if (mInterID == 0)
            {
                MessageBox.Show("订单保存失败！", "提示：");
                return ;
            }

            //积分会员消费)
            MemberRechargeModel mModel = new POS.Models.MemberRechargeModel(iMemberID, sInterID, -2, 0, useMemberPoint, 0, 0, 0, 0, 0, SysVar.iClassID, 0, "会员积分兑换商品", 0, 0, 0, "", 0);
            string errMsg = "";
            //会员账户充值
            DataTable dt = SysWcfSeviceMember.SetMemberRecharge(mModel, ref errMsg,sBillNo);
            // No reply from the member service counts as a failure, and the local bill is
            // cancelled.
            if (dt == null || dt.Rows.Count == 0)
            {
                // Cancels the local bill written by SetPosBillData, so no confirmed bill is left
                // without a deduction.
                SysMemberService.SetPosBlllCancel(mInterID);
                MessageBox.Show("积分扣减无返回值，消费失败！", "提示：");
                return ;
            }

            //处理完成或失败
            DataRow row = dt.Rows[0];
            string sMsg = CommFunc.ConvertDBNullToString(row["FMessage"]);
            // The reply reuses FItemID for the member id. It is read as Int32 and compared with
            // the long iMemberID.
            int iMemberID2 = CommFunc.ConvertDBNullToInt32(row["FItemID"]);
            // The reply's FItemID must equal this member's id. Any other value, or a negative one,
            // means the deduction failed, and FMessage carries the reason.
            if (iMemberID2 != iMemberID || iMemberID2 < 0)
            {
                SysMemberService.SetPosBlllCancel(mInterID);
                MessageBox.Show(sMsg, "提示：");
                return ;
            }

            // The local bill is confirmed only after the remote deduction succeeded.
            SysMemberService.SetPosBlllSave(mInterID);

            //本地保存会员档案
            decimal mAmount = CommFunc.ConvertDBNullToDecimal(row["FAmount"]);
            decimal mQty = CommFunc.ConvertDBNullToDecimal(row["FQty"]);
            decimal mPoint = CommFunc.ConvertDBNullToDecimal(row["FPoint"]);
            SysMemberService myMember = new SysMemberService();
            myMember.SavePosBase_MemberAmount(iMemberID2, mAmount, mQty, mPoint);


            SysPrint myPrint = new SysPrint();
            // Only print mode 0 prints the receipt here.
            if (SysVar.iPrinMode == 0)
            {
                myPrint.setPrinDataPos(sBillNo, false, false);
            }

            MessageBox.Show("兑换成功");
            // OK tells the caller the deduction and the local bill both succeeded.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter inside the grid moves focus to the redeem button instead of moving to the next
            // row. The event is marked handled even when the list is empty.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                // Reads dtGoods.Rows, so the table must already be loaded by the time a key
                // reaches the grid.
                if (dtGoods.Rows.Count < 1)
                {
                    return;
                }
                // Moving focus to btnOK lets a following Enter press the redeem button.
                btnOK.Focus();
            }
        }

        /// <summary>
        /// The binding is done on Shown, after Load has filled dtGoods from the remote service.
        /// </summary>
        private void frmGetMemberGood_Shown(object sender, EventArgs e)
        {
            // Binds whatever Load put in dtGoods. Columns match by DataPropertyName because
            // AutoGenerateColumns is false.
            binDetail.DataSource = dtGoods;
            // Mono's DataGridView maps its columns to the data only when its own DataSource is set.
            gridList.DataSource = null;
            gridList.DataSource = binDetail;
        }

        private void btn_AddQty_Click(object sender, EventArgs e)
        {
            setChangeQty(1);
        }

        private void btn_RedQty_Click(object sender, EventArgs e)
        {
            setChangeQty(-1);
        }

        /// <summary>
        /// The total is the sum of FSendQty × FPointOne over the selected rows. For example, 2 × 25
        /// + 1 × 40 gives 90.
        /// </summary>
        private void A_CalTotal()
        {
            decimal iPoint = 0;
            // Sums the table behind the binding, which is the same table dtGoods points to.
            DataTable dt = (DataTable)binDetail.DataSource;
            DataRow[] dRow = dt.Select("FSendFlag = 1");
            foreach (DataRow row in dRow)
            {

                // FPointOne is rounded to 4 places, so a package of 3 units for 100 points gives
                // 33.3333 per unit, and a fully ticked row adds 99.9999, not 100.
                iPoint = iPoint + (CommFunc.ConvertDBNullToDecimal(row["FSendQty"]) * CommFunc.ConvertDBNullToDecimal(row["FPointOne"]));
                
            }
            // Every selection path refuses a total above nud_FSendQty, whose Maximum is 999999.
            // The total therefore stays within nud_FGetQty's range.
            nud_FGetQty.Value = iPoint;
        }

        private void gridList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gridList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the FSendFlag tick box, and RowIndex -1 is the header row, so only
            // clicks on a row's box act.
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                decimal iPoint = 0;
                // EditedFormattedValue is read because the checkbox's new state is not yet
                // committed to the row when this event fires.
                bool bval = CommFunc.ConvertDBNullToBooten(gridList.Rows[e.RowIndex].Cells[0].EditedFormattedValue);
                DataRow dr = ((DataRowView)binDetail.Current).Row;
                if (bval)
                {
                    // Ticking a row takes the whole package, FQty units for FPoint points, rather
                    // than one unit.
                    iPoint = CommFunc.ConvertDBNullToDecimal(dr["FPoint"]) + nud_FGetQty.Value;

                    // A tick is refused when the balance is already used up, or when it would go
                    // over the balance. The row is reset to unselected.
                    if (nud_FSendQty.Value <= nud_FGetQty.Value || iPoint > nud_FSendQty.Value)
                    {
                        MessageBox.Show("兑换的积分不能大于会员积分！");
                        dr.BeginEdit();
                        dr["FSendFlag"] = 0;
                        dr["FSendQty"] = 0;
                        dr.EndEdit();
                        return;
                    }

                    dr.BeginEdit();
                    dr["FSendFlag"] = 1;
                    // The row takes its full package quantity, so A_CalTotal counts FQty ×
                    // FPointOne for it.
                    dr["FSendQty"] = dr["FQty"];
                    dr.EndEdit();
                }
                else
                {
                    // Unticking clears the row whatever quantity F6 or scans had given it.
                    dr.BeginEdit();
                    dr["FSendFlag"] = 0;
                    dr["FSendQty"] = 0;
                    dr.EndEdit();
                }

                dtGoods = (DataTable)binDetail.DataSource;
                A_CalTotal();
            }
        }

        private void frmGetMemberPointExc_Load(object sender, EventArgs e)
        {
            // a.FQty > 0 keeps FPoint / FQty from dividing by zero. FSendFlag and FSendQty start
            // at 0 for every row.
            string strSql = @"SELECT b.FItemID, b.FNumber, b.FName, b.FCode, b.FSpec, b.FUnitName, b.FSubItemID, a.FPoint, a.FQty, b.FClassID, b.FConvert,0 as FSendFlag,0 as FSendQty, 
            CONVERT(decimal(18,4),a.FPoint / a.FQty) AS FPointOne FROM dbo.t_MemberPointExchange AS a INNER JOIN dbo.t_Goods AS b ON a.FGoodID = b.FItemID 
            WHERE (a.FQty > 0) and (a.FCorpID = {0}) AND (a.FIsUsed = 1) and b.FDeleted>0";
            // The company id from SysVar is formatted into the query text.
            strSql = string.Format(strSql, SysVar.iCorpID);
            // The query is T-SQL, using the dbo schema and CONVERT. It runs through the remote
            // service, not against the local SQLite database.
            dtGoods = SysWcfSevice.GetPosDataTableBySql(strSql);
        }

        #region 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            // components holds the BindingSource and ImageList, so disposing it releases them
            // along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this sets KeyPreview so the form sees keys first, and makes both point
        /// boxes read-only with a Maximum of 999999. It also binds each grid column to a field by
        /// DataPropertyName and wires Load, Shown and the key and grid handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetMemberPointExc));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.btn_RedQty = new System.Windows.Forms.Button();
            this.btn_AddQty = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.nud_FSendQty = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_FGetQty = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_FNumber = new System.Windows.Forms.TextBox();
            this.txt_FName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.FSendFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSendQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FSendQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FGetQty)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btn_RedQty);
            this.pnlTool.Controls.Add(this.btn_AddQty);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.btnOK);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Location = new System.Drawing.Point(4, 46);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(834, 48);
            this.pnlTool.TabIndex = 0;
            // 
            // btn_RedQty
            // 
            this.btn_RedQty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_RedQty.BackgroundImage")));
            this.btn_RedQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_RedQty.FlatAppearance.BorderSize = 0;
            this.btn_RedQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RedQty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RedQty.ForeColor = System.Drawing.Color.White;
            this.btn_RedQty.Location = new System.Drawing.Point(553, 6);
            this.btn_RedQty.Name = "btn_RedQty";
            this.btn_RedQty.Size = new System.Drawing.Size(111, 36);
            this.btn_RedQty.TabIndex = 9;
            this.btn_RedQty.Text = "数量减(F7)";
            this.btn_RedQty.UseVisualStyleBackColor = true;
            this.btn_RedQty.Click += new System.EventHandler(this.btn_RedQty_Click);
            // 
            // btn_AddQty
            // 
            this.btn_AddQty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_AddQty.BackgroundImage")));
            this.btn_AddQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_AddQty.FlatAppearance.BorderSize = 0;
            this.btn_AddQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddQty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_AddQty.ForeColor = System.Drawing.Color.White;
            this.btn_AddQty.Location = new System.Drawing.Point(421, 6);
            this.btn_AddQty.Name = "btn_AddQty";
            this.btn_AddQty.Size = new System.Drawing.Size(114, 36);
            this.btn_AddQty.TabIndex = 8;
            this.btn_AddQty.Text = "数量加(F6)";
            this.btn_AddQty.UseVisualStyleBackColor = true;
            this.btn_AddQty.Click += new System.EventHandler(this.btn_AddQty_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(682, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 36);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(286, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 36);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "兑换(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKey.Location = new System.Drawing.Point(112, 9);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(168, 30);
            this.txtKey.TabIndex = 0;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "输入(F3):";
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
            this.gridList.ColumnHeadersHeight = 35;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FSendFlag,
            this.FNumber,
            this.FName,
            this.FSpec,
            this.FUnitName,
            this.FSendQty,
            this.FQty,
            this.FPoint,
            this.FCode,
            this.FItemID});
            this.gridList.DataSource = this.binDetail;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridList.Location = new System.Drawing.Point(7, 100);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridList.RowTemplate.Height = 35;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(916, 413);
            this.gridList.TabIndex = 19;
            this.gridList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridList_CellContentClick);
            this.gridList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridList_CellEndEdit);
            this.gridList.DoubleClick += new System.EventHandler(this.gridStore_DoubleClick);
            this.gridList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridList_KeyDown);
            // 
            // nud_FSendQty
            // 
            this.nud_FSendQty.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nud_FSendQty.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nud_FSendQty.Location = new System.Drawing.Point(604, 523);
            this.nud_FSendQty.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nud_FSendQty.Name = "nud_FSendQty";
            this.nud_FSendQty.ReadOnly = true;
            this.nud_FSendQty.Size = new System.Drawing.Size(101, 27);
            this.nud_FSendQty.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(500, 526);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 20);
            this.label2.TabIndex = 21;
            this.label2.Text = "当前积分:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(710, 526);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 20);
            this.label3.TabIndex = 23;
            this.label3.Text = "兑换积分:";
            // 
            // nud_FGetQty
            // 
            this.nud_FGetQty.Font = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nud_FGetQty.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nud_FGetQty.Location = new System.Drawing.Point(814, 523);
            this.nud_FGetQty.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nud_FGetQty.Name = "nud_FGetQty";
            this.nud_FGetQty.ReadOnly = true;
            this.nud_FGetQty.Size = new System.Drawing.Size(104, 27);
            this.nud_FGetQty.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(3, 526);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 24;
            this.label4.Text = "会员卡号:";
            // 
            // txt_FNumber
            // 
            this.txt_FNumber.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FNumber.Location = new System.Drawing.Point(100, 524);
            this.txt_FNumber.Name = "txt_FNumber";
            this.txt_FNumber.ReadOnly = true;
            this.txt_FNumber.Size = new System.Drawing.Size(172, 24);
            this.txt_FNumber.TabIndex = 25;
            // 
            // txt_FName
            // 
            this.txt_FName.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FName.Location = new System.Drawing.Point(378, 524);
            this.txt_FName.Name = "txt_FName";
            this.txt_FName.ReadOnly = true;
            this.txt_FName.Size = new System.Drawing.Size(108, 24);
            this.txt_FName.TabIndex = 27;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(281, 526);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 26;
            this.label5.Text = "会员名字:";
            // 
            // FSendFlag
            // 
            this.FSendFlag.DataPropertyName = "FSendFlag";
            this.FSendFlag.HeaderText = "选择";
            this.FSendFlag.Name = "FSendFlag";
            this.FSendFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FSendFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.FSendFlag.Width = 50;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.FNumber.DefaultCellStyle = dataGridViewCellStyle4;
            this.FNumber.HeaderText = "商品编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 110;
            // 
            // FName
            // 
            this.FName.DataPropertyName = "FName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FName.DefaultCellStyle = dataGridViewCellStyle5;
            this.FName.HeaderText = "商品名称";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.Width = 220;
            // 
            // FSpec
            // 
            this.FSpec.DataPropertyName = "FSpec";
            this.FSpec.HeaderText = "规格型号";
            this.FSpec.Name = "FSpec";
            this.FSpec.ReadOnly = true;
            // 
            // FUnitName
            // 
            this.FUnitName.DataPropertyName = "FUnitName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FUnitName.DefaultCellStyle = dataGridViewCellStyle6;
            this.FUnitName.HeaderText = "单位";
            this.FUnitName.Name = "FUnitName";
            this.FUnitName.ReadOnly = true;
            this.FUnitName.Width = 50;
            // 
            // FSendQty
            // 
            this.FSendQty.DataPropertyName = "FSendQty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FSendQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.FSendQty.HeaderText = "选择数量";
            this.FSendQty.Name = "FSendQty";
            this.FSendQty.ReadOnly = true;
            this.FSendQty.Width = 80;
            // 
            // FQty
            // 
            this.FQty.DataPropertyName = "FQty";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.FQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.FQty.HeaderText = "兑换数量";
            this.FQty.Name = "FQty";
            this.FQty.ReadOnly = true;
            this.FQty.Width = 80;
            // 
            // FPoint
            // 
            this.FPoint.DataPropertyName = "FPoint";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.FPoint.DefaultCellStyle = dataGridViewCellStyle9;
            this.FPoint.HeaderText = "扣减积分";
            this.FPoint.Name = "FPoint";
            this.FPoint.ReadOnly = true;
            this.FPoint.Width = 80;
            // 
            // FCode
            // 
            this.FCode.DataPropertyName = "FCode";
            this.FCode.HeaderText = "条码";
            this.FCode.Name = "FCode";
            this.FCode.ReadOnly = true;
            this.FCode.Width = 130;
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "ID号";
            this.FItemID.Name = "FItemID";
            this.FItemID.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree01.png");
            this.imageList1.Images.SetKeyName(1, "tree02.png");
            // 
            // frmGetMemberPointExc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(935, 565);
            this.Controls.Add(this.txt_FName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_FNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nud_FGetQty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nud_FSendQty);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.pnlTool);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmGetMemberPointExc";
            this.ShowInTaskbar = false;
            this.Title = "会员积分兑换";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmGetMemberPointExc_Load);
            this.Shown += new System.EventHandler(this.frmGetMemberGood_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGoods_KeyDown);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.Controls.SetChildIndex(this.gridList, 0);
            this.Controls.SetChildIndex(this.nud_FSendQty, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.nud_FGetQty, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txt_FNumber, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txt_FName, 0);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FSendQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FGetQty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
