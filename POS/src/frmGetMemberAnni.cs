/*
 * Lists the items a member may redeem in a store event, lets the cashier tick them and adjust
 * quantities, and records the redemption. Load calls Binds, which fills dtGoods from SysWcfSevice
 * and takes the scheme id from the first row. Shown then binds dtGoods through binDetail to the
 * grid. Quantity changes go through setChangeQty, which edits the DataRow behind the selected row
 * and caps it at FValue. btnOK_Click saves on the server via SaveMemberAnni; when the ticked rows'
 * prices sum to zero, it also writes a zero-amount local bill through SetPosBillData and may print
 * a receipt.
 */
using BaseForm;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    public partial class frmGetMemberAnni : BaseForm.BaseForm
    {
        /// <summary>
        /// Null until Binds runs, and stays null if the service returns nothing. Scanning, saving
        /// and the OK check all read this table, and setChangeQty points it back at the table
        /// binDetail holds.
        /// </summary>
        public   DataTable dtGoods = null;
        /// <summary>
        /// Set only by the constructor; when it is zero, Shown leaves the grid unbound and the
        /// saved header's mVIP_ID uses it.
        /// </summary>
        public long iMemberID = 0;
        /// <summary>
        /// Taken from FSchemeFItemID of the first returned row only, and passed to SaveMemberAnni;
        /// stays zero when no rows come back.
        /// </summary>
        public long AnniFSchemeID = 0;
        public frmGetMemberAnni(long MemberID, string sMemberNumber, string sMemberName)
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
            // The member number and name are shown read-only and reused in the success message
            // after a local save.
            txt_FNumber.Text = sMemberNumber;
            txt_FName.Text = sMemberName;
            iMemberID = MemberID;
        }
        /// <summary>
        /// 绑定数据到界面显示
        /// </summary>
        private void Binds()
        {
            // Runs from Load, before Shown binds dtGoods, so the grid shows whatever this call
            // returns.
            dtGoods = SysWcfSevice.GetPosMemberAnni(iMemberID);

            if (dtGoods == null)
            {
                MessageBox.Show("会员已没有可兑换商品");
                return;
            }
            // An empty table gets the same message as null and leaves AnniFSchemeID at zero.
            if (dtGoods.Rows.Count > 0)
                AnniFSchemeID = CommFunc.ConvertDBNullToInt64(dtGoods.Rows[0]["FSchemeFItemID"]);
            else
                MessageBox.Show("会员已没有可兑换商品");
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell a closed form from a completed local redemption (OK) or
            // a server-only one (Yes).
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void frmGoods_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control. The click
            // handlers are called with null arguments, which they do not use; F4 and other keys do
            // nothing here.
            switch (e.KeyValue)
            {
                case 27:    //ESC
                    this.Close();
                    break;
                case 114:   //F3
                    txtKey.Focus();
                    break;
                case 116:   //F5
                    btnOK_Click(null, null);
                    break;
                case 117:   //F6
                    btn_AddQty_Click(null, null);
                    break;
                case 118:   //F7
                    btn_RedQty_Click(null, null);
                    break;
                case 115:   //F4
                    break;
                default:
                    break;
            }
        }
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:    //Enter
                    // Enter on an empty box starts the redemption like F5; any text is looked up
                    // as a barcode or item number.
                    if (txtKey.Text == "")
                    {
                        btnOK_Click(null, null);
                    }
                    else
                    {
                        GetFromScan();
                    }
                    break;
                case 38:    //上箭头
                    // Moving the binding source's position moves the grid's current row while
                    // focus stays in the input box.
                    binDetail.MovePrevious();
                    break;
                case 40:    //下箭头
                    binDetail.MoveNext();
                    break;
                case 39:    //右箭头
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// mQty is +1 or -1. Example with FValue 3: FQty 2 plus 1 gives 3 and is kept; plus 1 again
        /// gives 4, which shows the limit message and changes nothing. Going down, 1 minus 1 gives
        /// 0, and 0 minus 1 gives -1, which is clamped to 0 and the box is cleared.
        /// </summary>
        private void setChangeQty(int mQty)
        {
            if (gridList.Rows.Count == 0)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            // SelectedRows[0] gives both the scheme and the row whose check box is set further
            // down; the grid selects whole rows, one at a time.
            Int64 msID = (Int64)gridList.SelectedRows[0].Cells["FSchemeID"].Value;
            // The first table row whose FSchemeID equals the selected row's value is the one
            // edited.
            DataRow[] dr = ((DataTable)this.binDetail.DataSource).Select("FSchemeID=" + msID.ToString());
            if (dr.Length == 0) return;

            DataRow row = dr[0];

            decimal dQty = CommFunc.ConvertDBNullToDecimal(row["FQty"]) + mQty;


            decimal dqty2 = CommFunc.ConvertDBNullToDecimal(row["FValue"]);
            if (dQty > dqty2)
            {
                MessageBox.Show("兑换数量不能大于活动设置数量");
                return;
            }
            int i = gridList.SelectedRows[0].Index;
            // Column 0 is the FSendFlag check box. Ticking raises CellValueChanged, which copies
            // FValue into the quantity cell; the FQty write below then sets the stepped value.
            DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)gridList.Rows[i].Cells[0];
            c.Value = true;

            row.BeginEdit();

            // Clamping to zero also unticks the row, so a zero quantity is never saved as a ticked
            // line.
            if (dQty <= 0)
            {
                row["FQty"] = 0;
                c.Value = false;
            }
            else
            row["FQty"] = dQty;
            row.EndEdit();

            dtGoods = (DataTable)this.binDetail.DataSource;
        }


        /// <summary>
        ///  根据输入条码，检索并找到相应的商品资料，给FQty赋值为1OP
        /// </summary>
        private void GetFromScan()
        {
            if (dtGoods != null)
            {
                //检查条码或货品编号是否存在
                string sKey = txtKey.Text.Replace("'", "''");
                // Quotes in the key are doubled so it can sit inside the Select filter; the key
                // may match either FNumber or FCode, and no match only clears the box.
                DataRow[] dr = dtGoods.Select("FNumber = '" + sKey + "' or FCode = '" + sKey + "'");

                if (dr.Length == 0) return;

                for (int i = 0; i < gridList.Rows.Count; i++)
                {
                    // Column 1 is FCode, compared with the raw text, so a key that matched only
                    // FNumber ticks no row.
                    if (gridList.Rows[i].Cells[1].Value.ToString() == txtKey.Text)
                    {
                        DataGridViewCheckBoxCell c = (DataGridViewCheckBoxCell)gridList.Rows[i].Cells[0];
                        // The first scan of an item only ticks it, and CellValueChanged fills in
                        // the full event quantity. A scan of a row that is already ticked adds one
                        // through setChangeQty, which reads SelectedRows[0]; the row is selected
                        // before that call for this reason.
                        bool bChecked = c.Value is bool && (bool)c.Value;
                        c.Value = true;
                        gridList.Rows[i].Selected = true;

                        if (bChecked) setChangeQty(1); //数量加1

                        break;
                    }
                }
            }
            // The box is cleared and refocused in every case, including no match and a null
            // dtGoods.
            txtKey.Text = "";
            txtKey.Focus();

        }
        private void gridStore_DoubleClick(object sender, EventArgs e)
        {
            // A double click raises the selected row's quantity by one, the same as F6.
            setChangeQty(1);
        }

        /// <summary>
        /// Returns sBillNo once the local bill is written and found again, otherwise an empty
        /// string, which the caller treats as failure. mInterID links the header (KInterID) to the
        /// lines and the payment row (MInterID).
        /// </summary>
        private string SetPosBillData(string sBillNo)
        {
            string sRes = "";
            try
            {
                SysFunction comm = new SysFunction();   //取id号
                int mInterID = comm.GetMaxID("Pr_PosK", "KInterID");
                string ss = "select mpayid from PayTypeInfo where mpayindex = 6";
                // The payment-type id is read before the connection opens; with no row, nothing is
                // written.
                DataTable dp = DataHelperLocal.GetDataTable(ss); //取其它付款方式对应的id号
                if (dp.Rows.Count == 0)
                {
                    MessageBox.Show("其它付款方式不存在，保存单据失败！");
                    return sRes;
                }
                decimal dDd = 0;

                decimal dTotalQty = 0;

                Int64 PayId = CommFunc.ConvertDBNullToInt64(dp.Rows[0]["mpayid"]);

                // The lines, header and payment row share one transaction, so an exception rolls
                // back the whole bill.
                System.Data.SQLite.SQLiteConnection cnn =
            new System.Data.SQLite.SQLiteConnection(SysVar.sLocalCon);
                {
                    cnn.Open();
                    System.Data.SQLite.SQLiteTransaction tran = cnn.BeginTransaction();
                    try
                    {
                        // Price and amount parameters are zero. Only item, sub-item, quantity,
                        // unit factor FConvert and class FClassID come from each row; the other
                        // values are literals in the SQL.
                        ss = @"Insert into Pr_PosMx(MInterID, mEntryNO, mFItemID, mF_Przdm, mFUnitID, mFQty, mFPrice, 
                        mFDiscount, mFDisAmount, mFActualPrice, mFAmount, mFActualAmount, 
                        mFReduceAmount, mFCostPrice, mFDiscount2, mFUnitXS, mFUpload, mFDis_Count, 
                        Mx_UpBz, mFPOSType, mFDataType, mlb_ID, minpfj, mFEmItemID) 
                        values(@MInterID, @mEntryNO, @mFItemID, @mF_Przdm, 0, @mFQty, @mFPrice, 
                        1, 0, @mFActualPrice, @mFAmount, @mFActualAmount, 0, 0, 0, @mFUnitXS, 0, 1, 0, 
                        1, 7, @mlb_ID, 0, 0)";

                        int iR = 0, NumX = 0;

                        // Each ticked row becomes one line, numbered from 1 in table order.
                        // Example: ticked rows with FQty 2 and 1 get entry numbers 1 and 2, and
                        // dTotalQty 3 goes into the header's FQty.
                        foreach (DataRow row in dtGoods.Rows)
                        {
                            if (CommFunc.ConvertDBNullToBooten(row["FSendFlag"]))
                            {
                                NumX++;

                                dDd = CommFunc.ConvertDBNullToDecimal(row["FQty"]);
                              
                                dTotalQty += dDd;

                                // A new command is built for each line but bound to the same
                                // connection and transaction.
                                System.Data.SQLite.SQLiteCommand cnn2 = new System.Data.SQLite.SQLiteCommand();
                                cnn2.Connection = cnn;
                                cnn2.Transaction = tran;
                                cnn2.CommandText = ss;
                                cnn2.Parameters.Add("@MInterID", DbType.Int64).Value = mInterID;
                                cnn2.Parameters.Add("@mEntryNO", DbType.Int64).Value = NumX;
                                cnn2.Parameters.Add("@mFItemID", DbType.Int64).Value = CommFunc.ConvertToBigInt(row["FItemID"]);
                                cnn2.Parameters.Add("@mF_Przdm", DbType.Int64).Value = CommFunc.ConvertToBigInt(row["FSubItemID"]);
                                cnn2.Parameters.Add("@mFQty", DbType.Decimal).Value = dDd;
                                cnn2.Parameters.Add("@mFPrice", DbType.Decimal).Value = 0;
                                cnn2.Parameters.Add("@mFActualPrice", DbType.Decimal).Value = 0;
                                cnn2.Parameters.Add("@mFAmount", DbType.Decimal).Value =0;
                                cnn2.Parameters.Add("@mFActualAmount", DbType.Decimal).Value = 0;
                                cnn2.Parameters.Add("@mFUnitXS", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(row["FConvert"]);
                                cnn2.Parameters.Add("@mlb_ID", DbType.Int64).Value = CommFunc.ConvertToBigInt(row["FClassID"]);
                                cnn2.CommandTimeout = 0;
                                iR = cnn2.ExecuteNonQuery();
                            }
                        }

                        // With no ticked row, the transaction is rolled back before any header is
                        // written.
                        if (NumX == 0)
                        {
                            tran.Rollback();
                            return sRes;
                        }

                        // Every amount in the header is zero, and PPayAmount reuses the
                        // @PRealAmount parameter.
                        ss = @"Insert into Pr_PosK(KInterID, PBillNo, PAmount, PRealAmount, PDiscount, PDisAmount, 
                        PReduceAmount, PPayAmount, PChangeAmount, PPOSDate, PPOSTime, PStID, mczyID, mywyID, mposID, mVIP_ID, 
                        mClassID, mClassInfoID, mPayTypeID,POSreck_Year, POSreck_Month, POSreckon_bz, DayReckon_bz, VIP_Integral, 
                        FHeaQ_InterID, FSourceInterID,K_UpBz,FQty,FCorpID,FTimeStamp) values(@KInterID, @PBillNo, @PAmount, @PRealAmount, 1, 0, 
                        0, @PRealAmount, 0, @PPOSDate, @PPOSTime, @PStID, @mczyID, 0, 0, @mVIP_ID, 
                        @mClassID, 0, 0,@POSreck_Year, @POSreck_Month, 0, 0, 0, 1, 0, 0,@FQty,@FCorpID,@FTimeStamp)";

                        System.Data.SQLite.SQLiteCommand cnn3 = new System.Data.SQLite.SQLiteCommand();
                        cnn3.Connection = cnn;
                        cnn3.Transaction = tran;
                        cnn3.CommandText = ss;
                        cnn3.Parameters.Add("@KInterID", DbType.Int64).Value = mInterID;
                        cnn3.Parameters.Add("@PBillNo", DbType.String).Value = sBillNo;
                        cnn3.Parameters.Add("@PAmount", DbType.Decimal).Value = 0;
                        cnn3.Parameters.Add("@PRealAmount", DbType.Decimal).Value = 0;
                        // PPOSDate gets today's date with no time part while PPOSTime gets the
                        // full time; both are declared as DateTime.
                        cnn3.Parameters.Add("@PPOSDate", DbType.DateTime).Value = DateTime.Now.Date;
                        cnn3.Parameters.Add("@PPOSTime", DbType.DateTime).Value = DateTime.Now;
                        cnn3.Parameters.Add("@PStID", DbType.Int64).Value = SysVar.iStockID;
                        cnn3.Parameters.Add("@mczyID", DbType.Int64).Value = SysVar.iUserID;
                        cnn3.Parameters.Add("@mVIP_ID", DbType.Int64).Value = this.iMemberID;
                        cnn3.Parameters.Add("@mClassID", DbType.Int64).Value = SysVar.iClassID;
                        cnn3.Parameters.Add("@POSreck_Year", DbType.Int64).Value = DateTime.Now.Year;
                        cnn3.Parameters.Add("@POSreck_Month", DbType.Int64).Value = DateTime.Now.Month;
                        cnn3.Parameters.Add("@FQty", DbType.Decimal).Value = dTotalQty;
                        cnn3.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                        cnn3.Parameters.Add("@FTimeStamp", DbType.Int64).Value = SysFunction.GetTimeStamp2000();
                        cnn3.CommandTimeout = 0;
                        iR = cnn3.ExecuteNonQuery();

                        // One payment row for zero against the id looked up from PayTypeInfo.
                        ss = @"Insert into Pr_PosPay(MInterID, POS_PayID, POS_PayJe, FPayAmount, FPayIndex) 
                        values(@MInterID, @POS_PayID, @POS_PayJe, @FPayAmount, @FPayIndex)";

                        System.Data.SQLite.SQLiteCommand cnn4 = new System.Data.SQLite.SQLiteCommand();
                        cnn4.Connection = cnn;
                        cnn4.Transaction = tran;
                        cnn4.CommandText = ss;
                        cnn4.Parameters.Add("@MInterID", DbType.Int64).Value = mInterID;
                        cnn4.Parameters.Add("@POS_PayID", DbType.Int64).Value = PayId;
                        cnn4.Parameters.Add("@POS_PayJe", DbType.Decimal).Value = 0;
                        cnn4.Parameters.Add("@FPayAmount", DbType.Decimal).Value = 0;
                        cnn4.Parameters.Add("@FPayIndex", DbType.Int64).Value = 2;
                        cnn4.CommandTimeout = 0;
                        iR = cnn4.ExecuteNonQuery();

                        // The check query below runs only after this commit.
                        tran.Commit();

                        //查找上传后的单号
                        ss = string.Format(@"SELECT Pr_PosK.KInterID FROM Pr_PosK INNER JOIN
                          Pr_PosMx ON Pr_PosK.KInterID = Pr_PosMx.MInterID INNER JOIN
                          Pr_PosPay ON Pr_PosMx.MInterID = Pr_PosPay.MInterID Where Pr_PosK.KInterID = {0}", mInterID);

                        // The inner joins return a row only when the header, at least one detail
                        // line and the payment row all exist for mInterID. With no gift flagged,
                        // nothing is saved and sRes stays empty.
                        DataTable dd = DataHelperLocal.GetDataTable(ss);
                        if (dd.Rows.Count > 0) sRes = sBillNo;
                    }
                    catch (Exception ex)
                    {
                        // Any failure before or during the commit rolls back and is shown; sRes
                        // stays empty.
                        tran.Rollback();
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        // The connection is closed on both the success and the failure path.
                        cnn.Close();
                        cnn = null;
                    }
                } return sRes;
            }
            catch (Exception ef)
            {
                // Covers failures before the transaction exists: GetMaxID, the payment-type lookup
                // and opening the connection.
                MessageBox.Show(ef.Message);
                return sRes;
            } 
        }
       
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The confirmation comes first, even when nothing is ticked.
            if (MessageBox.Show("是否兑换商品", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // At least one row must have FSendFlag set.
            if (gridList.Rows.Count == 0 || dtGoods.Select("FSendFlag = 1").Length == 0)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            SysFunction comm = new SysFunction();   //取id号
            // The bill number is made locally before the server call, so the server record and any
            // local bill share it.
            string sBillNo = comm.GetBillNo("POSDH", "Pr_PosK", "PBillNo");
             //更换到服务器去判断是否兑换过，更新相关商品库存和数量审核的单据
            int FInterID = SysWcfSevice.SaveMemberAnni(AnniFSchemeID, iMemberID, sBillNo);
            // Zero from the server stops here, before anything is written locally.
            if (FInterID == 0)
            {
                MessageBox.Show("保存到服务器失败");
                return;
            }
            //如果只兑换积分商品，则只更到服表器返回
            decimal ddd = CommFunc.ConvertDBNullToDecimal(dtGoods.Compute("sum(FPrice)", "FSendFlag = 1"));
            // Example: ticked rows priced 0 and 5 sum to 5, so the form closes with Yes and writes
            // no local bill or receipt; if every ticked price is 0, the local bill is saved.
            if (ddd > 0)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
                return;
            }

            string sRes = SetPosBillData(sBillNo);
            // The server save has already succeeded at this point; the form stays open with only
            // the message.
            if (sRes == "")
            {
                MessageBox.Show("订单保存失败！", "提示：");
                return;
            }
            MessageBox.Show("卡号:" + txt_FNumber.Text + "　的会员'" + txt_FName.Text + "' 已成功兑换商品");
            //打印小票
            SysPrint mPri = new SysPrint();

            // A receipt is printed only when iPrinMode is 0.
            if (SysVar.iPrinMode == 0)
            {
                mPri.setPrinDataPos(sBillNo, false, false);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled so the grid does not act on the key itself; focus moves to
            // the OK button only when rows exist.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                if (dtGoods == null || dtGoods.Rows.Count < 1) return;
                btnOK.Focus();

            }
        }
        private void frmGetMemberGood_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so Binds has already filled dtGoods. With no member, the
            // grid stays unbound.
            if (iMemberID == 0)
            {
                MessageBox.Show("未选择会员");
                return;
            }
            this.binDetail.DataSource = dtGoods;
            // Mono's DataGridView maps its columns to the data only when its own DataSource is set.
            this.gridList.DataSource = null;
            this.gridList.DataSource = this.binDetail;
        }

        private void btn_AddQty_Click(object sender, EventArgs e)
        {
            setChangeQty(1);
        }

        private void btn_RedQty_Click(object sender, EventArgs e)
        {
            setChangeQty(-1);
        }
        private void A_CalTotal()
        {
            decimal dTotalMoney = 0;
            // Sums FSendQty times FPointOne over the ticked rows into a local total; for example,
            // rows 2×10 and 1×5 give 25.
            DataTable dt = (DataTable)this.binDetail.DataSource;
            DataRow[] dRow = dt.Select("FSendFlag = 1");
            foreach (DataRow dr in dRow)
            {
                dTotalMoney += CommFunc.ConvertDBNullToDecimal(dr["FSendQty"]) * CommFunc.ConvertDBNullToDecimal(dr["FPointOne"]);
            }
        }

        private void binDetail_CurrentItemChanged(object sender, EventArgs e)
        {

        }

        private void frmGetMemberAnni_Load(object sender, EventArgs e)
        {
            // Load is where the member's redeemable rows are fetched.
            Binds();
        }

        private void gridList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // 当当前单元格发生变化时。一定要用此句！！ 此句主要用于让用户只要一点击，就会产生相应的动作。  
            if (gridList.IsCurrentCellDirty)
            {
                gridList.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void gridList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //当发生数值改变时，一定要判断 e.RowIndex大于0和不等于-1时，否者用户一旦改变某行，会导致系统错误。  
            if (e.RowIndex >= 0 && e.RowIndex != -1 && !gridList.Rows[e.RowIndex].IsNewRow)
            {
                // By the designer's column order, 0 is FSendFlag, 5 is FQty and 6 is FValue.
                // Ticking copies the full event quantity and unticking sets 0. Example: FValue 3,
                // tick gives FQty 3, then F7 gives 2.
                if (e.ColumnIndex == 0)
                {
                    if ((bool)gridList[e.ColumnIndex, e.RowIndex].Value == true)
                    {
                        gridList[5, e.RowIndex].Value = gridList[6, e.RowIndex].Value;   //如是活动商品，则赋全活动值
                    }
                    else
                    {
                        gridList[5, e.RowIndex].Value = 0; 
                    }
                    
                }
            }
        }
    }
}
