/*
 * A dialog lists a member's anniversary gift items in a grid, lets the cashier tick items and set
 * quantities, then records the exchange on the server and as a local zero-amount sale. The grid is
 * bound through binDetail, and dtGoods holds the same item table. Scans and the plus and minus
 * buttons all go through setChangeQty, which caps each quantity at the row's FValue and keeps the
 * tick in line with it. Confirming first takes a bill number, then calls SaveMemberAnni with
 * AnniFSchemeID and the member ID. Only after that call succeeds does SetPosBillData write the
 * header, detail and payment rows in one SQLite transaction; a receipt may then be printed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using WebKit;
using System.Web;
using System.Web.Services;
using System.Data.SQLite;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace POS
{
    /// <summary>
    /// This dialog lets the cashier choose a member's anniversary gift items, registers the
    /// exchange with the server, and saves it locally as a zero-amount POS bill.
    /// </summary>
    public class frmGetMemberAnniSet : BaseForm.BaseForm
    {
        /// <summary>
        /// Item table shared by the methods. Binds fills it from the server, and setChangeQty
        /// points it at binDetail's table. btnOK_Click and SetPosBillData read FSendFlag and FQty
        /// from it, so it must be set before an exchange is confirmed.
        /// </summary>
        public DataTable dtGoods = null;

        private TextBox txt_FName;
        private Label label5;
        private TextBox txt_FNumber;
        private Label label4;
        private DataGridView gridList;
        private DataGridViewCheckBoxColumn FSendFlag;
        private DataGridViewTextBoxColumn FCode;
        private DataGridViewTextBoxColumn FName;
        private DataGridViewTextBoxColumn FSpec;
        private DataGridViewTextBoxColumn FUnitName;
        private DataGridViewTextBoxColumn FQty;
        private DataGridViewTextBoxColumn FValue;
        private DataGridViewTextBoxColumn FNumber;
        private DataGridViewTextBoxColumn FItemID;
        private DataGridViewTextBoxColumn FSchemeID;
        private Panel pnlTool;
        private Button btn_RedQty;
        private Button btn_AddQty;
        private Button btnCancel;
        private Button btnOK;
        public TextBox txtKey;
        private Label label1;
        private BindingSource binDetail;
        private ImageList imageList1;
        /// <summary>
        /// Member ID passed to the server and stored as mVIP_ID on the local bill.
        /// </summary>
        public long iMemberID = 0;//会员
        /// <summary>
        /// Stays 0 until Binds finds at least one row. It is sent to SaveMemberAnni as the scheme
        /// to redeem.
        /// </summary>
        public long AnniFSchemeID = 0;
        /// <summary>
        /// Turning off AutoGenerateColumns keeps only the designer columns, which bind to table
        /// fields through their DataPropertyName. The number and name are shown read-only; the ID
        /// is what the server and the local bill use.
        /// </summary>
        public frmGetMemberAnniSet(long MemberID,string sMemberNumber,string sMemberName)
        {
            InitializeComponent();
            gridList.AutoGenerateColumns = false;
            txt_FNumber.Text = sMemberNumber;
            txt_FName.Text = sMemberName;
            iMemberID = MemberID;
        }
        /// <summary>
        /// 条码枪扫描
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys not listed fall through with e.Handled left unset, so typed characters reach
            // the box as usual. Right arrow is matched but does nothing.
            switch (e.KeyValue)
            {
                // Enter on an empty box runs the exchange, so a second Enter after a scan
                // confirms. Up and down move the bound row.
                case 13://回车                    
                    if (txtKey.Text == "")
                    {
                        // Null sender and arguments are enough because btnOK_Click does not read
                        // them. The confirmation prompt still appears.
                        btnOK_Click(null, null);
                        return;
                    }
                    GetFromScan();
                    break;
                case 38://向上
                    this.binDetail.MovePrevious();
                    break;
                case 40://向下
                    this.binDetail.MoveNext();
                    break;
                case 39: break;//向右
            }
        }
        /// <summary>
        /// 条码枪扫描
        /// </summary>
        private void GetFromScan()
        {
            // The Select filter only decides whether the scanned text is known at all. The row
            // that gets chosen is then found by comparing the raw text with column 1, the FCode
            // column, so a match on FNumber alone selects nothing. Single quotes are doubled to
            // keep the filter expression valid.
            if (dtGoods != null)
            {
                string sKey = txtKey.Text.Replace("'", "''");
                // FNumber and FCode are compared as text in the DataTable filter syntax. An empty
                // result ends the method here, before the box is cleared, so an unknown code stays
                // in the box.
                DataRow[] dr = dtGoods.Select("FNumber = '" + sKey + "' or FCode = '" + sKey + "'");
                if (dr.Length == 0) return;
                for (int i = 0; i < gridList.Rows.Count; i++)
                {
                    // This is an exact, case-sensitive match against the unescaped input. Only the
                    // first matching row is used, because of the break below.
                    if (gridList.Rows[i].Cells[1].Value.ToString() == txtKey.Text)
                    {
                        // Cell 0 is the FSendFlag checkbox column, so a scan ticks the item before
                        // its quantity is raised.
                        DataGridViewCheckBoxCell cel = (DataGridViewCheckBoxCell)gridList.Rows[i].Cells[0];
                        cel.Value = true;
                        gridList.Rows[i].Selected = true;
                        // The row is selected first because setChangeQty works on the selected
                        // row. Each scan adds one to that row's quantity.
                        setChangeQty(1);
                        break;
                    }
                }
            }
            // The input is cleared and refocused even when nothing matched, ready for the next
            // scan.
            txtKey.Text = "";
            txtKey.Focus();
        }
        /// <summary>
        /// Adds mQty (+1 or -1) to the selected row's exchange quantity, keeping it within
        /// 0..FValue. A total above FValue is rejected with a message and nothing changes. A total
        /// of 0 or less is stored as 0 and the row is unchecked. Example: FValue 2 and FQty 2, so
        /// +1 is refused; FQty 1 and -1 gives 0 and clears the check.
        /// </summary>
        private void setChangeQty(int mQty)
        {
            // With an empty grid, SelectedRows below would have no row, so the method stops here.
            if (this.gridList.Rows.Count == 0)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            // The cast assumes FSchemeID is held as a long and that a row is selected. The lookup
            // then uses the bound table's first row with that scheme ID, so rows sharing a scheme
            // ID share one quantity.
            long iSchemeID=(long)this.gridList.SelectedRows[0].Cells["FSchemeID"].Value;
            // The long ID is formatted as plain digits, so the filter needs no quoting.
            // FSchemeID=5, for example, becomes the filter "FSchemeID=5".
            DataRow[]dr=((DataTable)this.binDetail.DataSource).Select("FSchemeID="+iSchemeID.ToString());
            if (dr.Length==0)return;
            DataRow DRow = dr[0];
            // The current quantity plus the step, say 1 + 1 = 2. This is compared below with the
            // row's FValue limit, read through the same helper.
            decimal qty1 = CommFunc.ConvertDBNullToDecimal(DRow[this.FQty.Name]) + mQty;
            decimal qty2 = CommFunc.ConvertDBNullToDecimal(DRow[this.FValue.Name]);
            if (qty1 > qty2)
            {
                MessageBox.Show("兑换数量不能大于活动设置数量"); return;
            }
            // The checkbox is taken from the same selected row that the quantity came from.
            int iRowIndex = this.gridList.SelectedRows[0].Index;
            // The tick is set before the branch, so any quantity above 0 leaves the row checked.
            // The branch below clears it again when the result is 0 or less.
            DataGridViewCheckBoxCell cel =(DataGridViewCheckBoxCell)this.gridList.Rows[iRowIndex].Cells[0];
            cel.Value = true;
            // BeginEdit and EndEdit group the quantity write, so the row commits the change once
            // on EndEdit.
            DRow.BeginEdit();
            if (qty1 <= 0)
            {
                DRow[this.FQty.Name] = 0;
                cel.Value = false;
            }
            else
            {
                DRow[this.FQty.Name] = qty1;
            }
            DRow.EndEdit();
            // dtGoods is pointed at the bound table so the save in SetPosBillData reads the edited
            // quantities and flags.
            dtGoods = (DataTable)binDetail.DataSource;          
        }
        /// <summary>
        /// Loads the member's redeemable items from the server. AnniFSchemeID comes from the first
        /// row's FSchemeFItemID and is the ID sent to the server on save. A null or empty result
        /// shows a message and leaves AnniFSchemeID unchanged.
        /// </summary>
        private void Binds()
        {
            // Replaces dtGoods outright, dropping any quantities or ticks on the previous table.
            dtGoods = SysWcfSevice.GetPosMemberAnni(iMemberID);
            if (dtGoods == null)
            {
                MessageBox.Show("会员已没有可兑换商品");
            }
            else if (dtGoods.Rows.Count > 0)
            {
                // Only the first row's scheme item ID is kept. Every selected item is redeemed
                // under that one ID.
                AnniFSchemeID = CommFunc.ConvertDBNullToInt64(dtGoods.Rows[0]["FSchemeFItemID"]);
            }
            else
            {
                MessageBox.Show("会员已没有可兑换商品");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The prompt comes first, so answering No leaves the grid, the server and the local
            // database untouched.
            if (MessageBox.Show("是否兑换商品", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            if (this.gridList.Rows.Count == 0)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            bool bChecked = false;
            // The bound table is scanned rather than the grid cells. One true FSendFlag is enough
            // to go on.
            foreach (DataRow drCheck in dtGoods.Rows)
            {
                if (CommFunc.ConvertDBNullToBooten(drCheck[FSendFlag.Name]))
                {
                    bChecked = true;
                    break;
                }
            }
            if (!bChecked)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            // GetBillNo is given the POSDH prefix and the Pr_PosK.PBillNo column to number
            // against.
            SysFunction dataFun = new SysFunction();//单据号
            // The bill number is created before the server call so that the server record and the
            // local Pr_PosK row share it.
            string sBillNo=dataFun.GetBillNo("POSDH", "Pr_PosK", "PBillNo");
            //保存到服务器
            int i=SysWcfSevice.SaveMemberAnni(AnniFSchemeID,iMemberID,sBillNo);
            // A return of 0 counts as failure. Any other value is taken as success.
            if (i == 0)
            {
                MessageBox.Show("保存到服务器失败");
                return;
            }

            // An empty string is SetPosBillData's signal that nothing was committed. A non-empty
            // value is the bill number itself.
            string sReckNo = SetPosBillData(sBillNo);//单据数据
            if (sReckNo == "")
            {
                MessageBox.Show("订单保存失败！", "提示：");
                return;
            } 
            MessageBox.Show("卡号:" + txt_FNumber.Text + "　的会员'" + txt_FName.Text + "' 已成功兑换商品");
            
            //是否需要打印小票
            SysPrint fun = new SysPrint();
            // A receipt is printed only when the print mode is 0.
            if (SysVar.iPrinMode == 0)
            {
                // Prints the receipt for the bill number just committed. The two false flags are
                // passed as they stand.
                fun.setPrinDataPos(sBillNo, false, false);
            }
            // The OK result tells the caller the exchange was both registered and saved. Every
            // early return above leaves the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        
        /// <summary>
        /// Raises the selected row's quantity by 1 through the same checks used by scanning.
        /// </summary>
        private void btn_AddQty_Click(object sender, EventArgs e)
        {
            setChangeQty(1);
        }

        /// <summary>
        /// Lowers the selected row's quantity by 1. Reaching 0 unticks the row.
        /// </summary>
        private void btn_RedQty_Click(object sender, EventArgs e)
        {
            setChangeQty(-1);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog with no server call and no local write.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Writes one Pr_PosK header, one Pr_PosMx line per ticked item and one Pr_PosPay row, all
        /// keyed by a new KInterID. Returns sBillNo when the transaction commits, otherwise "". The
        /// inner catch rolls back a failed write. The outer catch covers steps outside the
        /// transaction, such as taking the ID, the payment lookup and opening the connection.
        /// </summary>
        private string SetPosBillData(string sBillNo)
        {
            string rBillNo = "";
            try
            {
                SysFunction dataFun = new SysFunction();
                // The same iInterID links the header, every detail line and the payment row, so
                // all three inserts must use this one value.
                int iInterID = dataFun.GetMaxID("Pr_PosK", "KInterID");//最大ID
                string sSql = "";
                // The bill is written as a zero-amount sale paid by the payment type with
                // mpayindex 6. If that type is missing, nothing is written and an empty bill
                // number is returned.
                sSql = "select mpayid from PayTypeInfo where mpayindex = 6";//其它付款方式
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("其它付款方式不存在，保存单据失败！");
                    return rBillNo;
                }
                // val1 holds the quantity of the current detail line. val2 sums those quantities
                // for the header.
                decimal val1 = 0;
                decimal val2 =0;
                // The payment type found by the lookup above. It is written to the payment row as
                // POS_PayID.
                long mPayid = CommFunc.ConvertDBNullToInt64(dt.Rows[0]["mpayid"]);//付款方式ID
                // The local sale is written only after the server call in btnOK_Click succeeded,
                // so if this returns an empty string the server already holds the redemption while
                // no local bill exists.
                using (SQLiteConnection Conn = new SQLiteConnection(SysVar.sLocalCon))
                {
                    Conn.Open();
                    SQLiteTransaction myTrans;
                    // Every command below is given this transaction, so a rollback removes the
                    // header, the detail lines and the payment row together.
                    myTrans = Conn.BeginTransaction();
                    try
                    {
                        #region 单据明细表
                        // Each detail line carries the item, its sub-item, quantity, unit
                        // conversion factor and class. Every price and amount is 0, and the other
                        // columns are fixed literals in the statement.
                        sSql = "Insert into Pr_PosMx(MInterID, mEntryNO, mFItemID, mF_Przdm, mFUnitID, mFQty, mFPrice, \r\n                        mFDiscount, mFDisAmount, mFActualPrice, mFAmount, mFActualAmount, \r\n                        mFReduceAmount, mFCostPrice, mFDiscount2, mFUnitXS, mFUpload, mFDis_Count, \r\n                        Mx_UpBz, mFPOSType, mFDataType, mlb_ID, minpfj, mFEmItemID) \r\n                        values(@MInterID, @mEntryNO, @mFItemID, @mF_Przdm, 0, @mFQty, @mFPrice, \r\n                        1, 0, @mFActualPrice, @mFAmount, @mFActualAmount, 0, 0, 0, @mFUnitXS, 0, 1, 0, \r\n                        1, 7, @mlb_ID, 0, 0)";
                        int iRe = 0;
                        int iNum = 0;
                        // Only rows whose FSendFlag is true become detail lines. iNum numbers them
                        // from 1 in table order, and val2 sums their quantities for the header's
                        // FQty. Example: checked rows with 2 and 1 give entry numbers 1 and 2 and
                        // a total of 3.
                        foreach (DataRow dr in dtGoods.Rows)
                        {
                            if (CommFunc.ConvertDBNullToBooten(dr[FSendFlag.Name]))
                            {
                                iNum++;
                                val1 = CommFunc.ConvertDBNullToDecimal(dr[FQty.Name]);
                                val2 += val1;
                                // A new command is built for each ticked row, so its parameters
                                // are not left over from the previous row.
                                SQLiteCommand myCmd = new SQLiteCommand();
                                myCmd.Connection = Conn;
                                myCmd.Transaction = myTrans;
                                myCmd.CommandText = sSql;
                                myCmd.Parameters.Add("@MInterID", DbType.Int64).Value = iInterID;
                                myCmd.Parameters.Add("@mEntryNO", DbType.Int64).Value = iNum;
                                myCmd.Parameters.Add("@mFItemID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FItemID"]);
                                myCmd.Parameters.Add("@mF_Przdm", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FSubItemID"]);
                                myCmd.Parameters.Add("@mFQty", DbType.Decimal).Value = val1;
                                myCmd.Parameters.Add("@mFPrice", DbType.Decimal).Value = 0;
                                myCmd.Parameters.Add("@mFActualPrice", DbType.Decimal).Value = 0;
                                myCmd.Parameters.Add("@mFAmount", DbType.Decimal).Value = 0;
                                myCmd.Parameters.Add("@mFActualAmount", DbType.Decimal).Value = 0;
                                myCmd.Parameters.Add("@mFUnitXS", DbType.Decimal).Value = CommFunc.ConvertDBNullToDecimal(dr["FConvert"]);
                                myCmd.Parameters.Add("@mlb_ID", DbType.Int64).Value = CommFunc.ConvertToBigInt(dr["FClassID"]);
                                myCmd.CommandTimeout = 0;
                                iRe = myCmd.ExecuteNonQuery();
                            }
                        }
                        #endregion

                        #region 单据结算主表
                        // @PRealAmount is used twice, so PPayAmount is written with the same 0 as
                        // PRealAmount. PDiscount is 1, and the remaining literals are fixed.
                        sSql = "Insert into Pr_PosK(KInterID, PBillNo, PAmount, PRealAmount, PDiscount, PDisAmount, \r\n                        PReduceAmount, PPayAmount, PChangeAmount, PPOSDate, PPOSTime, PStID, mczyID, mywyID, mposID, mVIP_ID, \r\n                        mClassID, mClassInfoID, mPayTypeID,POSreck_Year, POSreck_Month, POSreckon_bz, DayReckon_bz, VIP_Integral, \r\n                        FHeaQ_InterID, FSourceInterID,K_UpBz,FQty,FCorpID,FTimeStamp) values(@KInterID, @PBillNo, @PAmount, @PRealAmount, 1, 0, \r\n                        0, @PRealAmount, 0, @PPOSDate, @PPOSTime, @PStID, @mczyID, 0, 0, @mVIP_ID, \r\n                        @mClassID, 0, 0,@POSreck_Year, @POSreck_Month, 0, 0, 0, 1, 0, 0,@FQty,@FCorpID,@FTimeStamp)";
                        SQLiteCommand myCmd1 = new SQLiteCommand();
                        myCmd1.Connection = Conn;
                        myCmd1.Transaction = myTrans;
                        myCmd1.CommandText = sSql;
                        myCmd1.Parameters.Add("@KInterID", DbType.Int64).Value = iInterID;
                        myCmd1.Parameters.Add("@PBillNo", DbType.String).Value = sBillNo;
                        myCmd1.Parameters.Add("@PAmount", DbType.Decimal).Value = 0;
                        myCmd1.Parameters.Add("@PRealAmount", DbType.Decimal).Value = 0;
                        // The date parameter gets today's date with no time part while the time
                        // parameter gets the full DateTime. Both are read from DateTime.Now
                        // separately, so a save near midnight can record different days.
                        myCmd1.Parameters.Add("@PPOSDate", DbType.DateTime).Value = System.DateTime.Now.Date;
                        myCmd1.Parameters.Add("@PPOSTime", DbType.DateTime).Value = System.DateTime.Now;
                        // The store, operator and class come from the global SysVar settings. The
                        // member comes from this dialog.
                        myCmd1.Parameters.Add("@PStID", DbType.Int64).Value = SysVar.iStockID;
                        myCmd1.Parameters.Add("@mczyID", DbType.Int64).Value = SysVar.iUserID;
                        myCmd1.Parameters.Add("@mVIP_ID", DbType.Int64).Value = iMemberID;
                        myCmd1.Parameters.Add("@mClassID", DbType.Int64).Value = SysVar.iClassID; 
                        // The accounting year and month come from their own DateTime.Now reads.
                        myCmd1.Parameters.Add("@POSreck_Year", DbType.Int64).Value = System.DateTime.Now.Year;
                        myCmd1.Parameters.Add("@POSreck_Month", DbType.Int64).Value = System.DateTime.Now.Month;
                        myCmd1.Parameters.Add("@FQty", DbType.Decimal).Value = val2;
                        myCmd1.Parameters.Add("@FCorpID", DbType.Int64).Value = SysVar.iCorpID;
                        // The header's timestamp is taken from SysFunction.GetTimeStamp2000 at the
                        // moment of writing.
                        myCmd1.Parameters.Add("@FTimeStamp", DbType.Int64).Value = SysFunction.GetTimeStamp2000();
                        myCmd1.CommandTimeout = 0;
                        iRe = myCmd1.ExecuteNonQuery();
                        #endregion
                        #region 单据结算付款表
                        // One payment row, with the looked-up type, zero amounts and FPayIndex 2,
                        // completes the bill.
                        sSql = "Insert into Pr_PosPay(MInterID, POS_PayID, POS_PayJe, FPayAmount, FPayIndex) \r\n                        values(@MInterID, @POS_PayID, @POS_PayJe, @FPayAmount, @FPayIndex)";
                        SQLiteCommand myCmd4 = new SQLiteCommand();
                        myCmd4.Connection = Conn;
                        myCmd4.Transaction = myTrans;
                        myCmd4.CommandText = sSql;
                        myCmd4.Parameters.Add("@MInterID", DbType.Int64).Value = iInterID;
                        myCmd4.Parameters.Add("@POS_PayID", DbType.Int64).Value = mPayid;
                        myCmd4.Parameters.Add("@POS_PayJe", DbType.Decimal).Value = 0;
                        myCmd4.Parameters.Add("@FPayAmount", DbType.Decimal).Value = 0;
                        myCmd4.Parameters.Add("@FPayIndex", DbType.Int64).Value = 2;
                        myCmd4.CommandTimeout = 0;
                        iRe = myCmd4.ExecuteNonQuery();
                        #endregion
                        
                        // The check below runs inside the transaction, and the bill is committed
                        // only when it passes; otherwise it is rolled back.
                        #region 验证单据保存
                        // The inner joins return a row only when the header, at least one detail
                        // line and the payment row all carry this KInterID. If no row in dtGoods
                        // was checked, no detail line exists and the bill reads as failed.
                        sSql = string.Format(@"SELECT Pr_PosK.KInterID FROM Pr_PosK INNER JOIN
                          Pr_PosMx ON Pr_PosK.KInterID = Pr_PosMx.MInterID INNER JOIN
                          Pr_PosPay ON Pr_PosMx.MInterID = Pr_PosPay.MInterID Where Pr_PosK.KInterID = {0}", iInterID);
                        // The query runs on the same connection and transaction, so it sees the
                        // rows that are not yet committed.
                        SQLiteCommand myCmd5 = new SQLiteCommand(sSql, Conn, myTrans);
                        object oKInterID = myCmd5.ExecuteScalar();
                        // ExecuteScalar returns null when the join finds no row, which leads to
                        // the rollback.
                        if (oKInterID != null && oKInterID != DBNull.Value)
                        {
                            myTrans.Commit();            //提交整笔单据
                            rBillNo = sBillNo;
                        }
                        else
                            myTrans.Rollback();
                        #endregion       
                    }
                    catch (Exception ex)
                    {
                        // rBillNo is still "" here, so the caller reports a failed save after this
                        // message.
                        myTrans.Rollback();          //整笔退单据             
                        MessageBox.Show(ex.Message);
                    }
                }
                return rBillNo;
            }
            catch (Exception ex)
            {
                // rBillNo is "" on this path too, since it is set only after a commit.
                MessageBox.Show(ex.Message);
                return rBillNo;
            }
        }

        private void gridList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string jssql = "121212";
            MessageBox.Show(jssql);
        }
        #region 设计器窗口代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the binding source and the image list created in
            // InitializeComponent. They are released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetMemberAnni));
            this.txt_FName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_FNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.FSendFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSchemeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.btn_RedQty = new System.Windows.Forms.Button();
            this.btn_AddQty = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_FName
            // 
            this.txt_FName.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FName.Location = new System.Drawing.Point(374, 523);
            this.txt_FName.Name = "txt_FName";
            this.txt_FName.ReadOnly = true;
            this.txt_FName.Size = new System.Drawing.Size(108, 24);
            this.txt_FName.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(277, 525);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 32;
            this.label5.Text = "会员名字:";



            // 
            // txt_FNumber
            // 
            this.txt_FNumber.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FNumber.Location = new System.Drawing.Point(96, 523);
            this.txt_FNumber.Name = "txt_FNumber";
            this.txt_FNumber.ReadOnly = true;
            this.txt_FNumber.Size = new System.Drawing.Size(172, 24);
            this.txt_FNumber.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(-1, 525);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 30;
            this.label4.Text = "会员卡号:";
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
            this.FCode,
            this.FName,
            this.FSpec,
            this.FUnitName,
            this.FQty,
            this.FValue,
            this.FNumber,
            this.FItemID,
            this.FSchemeID});
            this.gridList.DataSource = this.binDetail;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridList.Location = new System.Drawing.Point(3, 99);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridList.RowTemplate.Height = 35;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(916, 413);
            this.gridList.TabIndex = 29;
            this.gridList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridList_CellContentClick);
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
            // FCode
            // 
            this.FCode.DataPropertyName = "FCode";
            this.FCode.HeaderText = "条码";
            this.FCode.Name = "FCode";
            this.FCode.ReadOnly = true;
            this.FCode.Width = 160;
            // 
            // FName
            // 
            this.FName.DataPropertyName = "FName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FName.DefaultCellStyle = dataGridViewCellStyle4;
            this.FName.HeaderText = "商品名称";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.Width = 230;
            // 
            // FSpec
            // 
            this.FSpec.DataPropertyName = "FSpec";
            this.FSpec.HeaderText = "规格型号";
            this.FSpec.Name = "FSpec";
            this.FSpec.ReadOnly = true;
            this.FSpec.Width = 110;
            // 
            // FUnitName
            // 
            this.FUnitName.DataPropertyName = "FUnitName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FUnitName.DefaultCellStyle = dataGridViewCellStyle5;
            this.FUnitName.HeaderText = "单位";
            this.FUnitName.Name = "FUnitName";
            this.FUnitName.ReadOnly = true;
            this.FUnitName.Width = 60;
            // 
            // FQty
            // 
            this.FQty.DataPropertyName = "FQty";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.FQty.DefaultCellStyle = dataGridViewCellStyle6;
            this.FQty.HeaderText = "兑换数量";
            this.FQty.Name = "FQty";
            this.FQty.ReadOnly = true;
            this.FQty.Width = 80;
            // 
            // FValue
            // 
            this.FValue.DataPropertyName = "FValue";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.FValue.DefaultCellStyle = dataGridViewCellStyle7;
            this.FValue.HeaderText = "活动数量";
            this.FValue.Name = "FValue";
            this.FValue.Width = 80;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.FNumber.DefaultCellStyle = dataGridViewCellStyle8;
            this.FNumber.HeaderText = "商品编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 140;
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "ID号";
            this.FItemID.Name = "FItemID";
            this.FItemID.Visible = false;
            // 
            // FSchemeID
            // 
            this.FSchemeID.DataPropertyName = "FSchemeID";
            this.FSchemeID.HeaderText = "方案ID";
            this.FSchemeID.Name = "FSchemeID";
            this.FSchemeID.Visible = false;
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btn_RedQty);
            this.pnlTool.Controls.Add(this.btn_AddQty);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.btnOK);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Location = new System.Drawing.Point(0, 45);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(834, 48);
            this.pnlTool.TabIndex = 28;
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree01.png");
            this.imageList1.Images.SetKeyName(1, "tree02.png");
            // 
            // frmGetMemberAnni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(925, 558);
            this.Controls.Add(this.txt_FName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_FNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.pnlTool);
            this.Name = "frmGetMemberAnni";
            this.Title = "店庆活动";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.Controls.SetChildIndex(this.gridList, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txt_FNumber, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txt_FName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

    }
}
