/*
 * Lists a member's refundable top-up records from the local SQLite tables and refunds the chosen
 * one. BandData fills binDetail, and so gridPos, with at most ten VIP_SpareJe rows for the current
 * stock that have status 82 and no FSourceInterID. A search can narrow them by bill number, card
 * number or phone. A refund (button, F4 or double-click) takes the KInterID of the grid's current
 * row to ReturnBill. ReturnBill runs the external refund steps and then writes a negated mirror
 * row, marks the original as reversed and reloads the grid. The id it returns is sent to the
 * deposit print routine.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using BaseForm;
using POS.Data;

namespace POS
{
    public partial class frmSelVipDepositReturn : BaseForm.BaseForm
    {
        public ControlLib.WaterTextBox txtSendKey;
        private GroupBox gbxSpareJe;
        private Button btnPrin;
        private Button button2;
        private Button btn_Close;
        private DataGridView gridPos;
        public BindingSource binDetail;
        private Button btn_GetMember;
        private Button btn_return;
        private Label label1;
        private Button btnGetVipCard;
        private ControlLib.NewPanel pnl_Main;
        private DataGridViewTextBoxColumn KInterID;
        private DataGridViewTextBoxColumn FEntryID;
        private DataGridViewTextBoxColumn FBillNo;
        private DataGridViewTextBoxColumn CardNo;
        private DataGridViewTextBoxColumn UserName;
        private DataGridViewTextBoxColumn mpayname;
        private DataGridViewTextBoxColumn mVIPSpareJe;
        private DataGridViewTextBoxColumn mActualAmount;
        private DataGridViewTextBoxColumn mDate;
        private DataGridViewTextBoxColumn POS_Trace;

        /// <summary>
        /// Overlay shown over pnl_Main while ReturnBill runs; it is hidden in ReturnBill's outer
        /// finally, so early returns and exceptions also clear it.
        /// </summary>
        private Loading.OpaqueCommand cmd = new Loading.OpaqueCommand();

        public frmSelVipDepositReturn()
        {
            InitializeComponent();
            // Columns bind to query fields by DataPropertyName only, so a field added to
            // BandData's SELECT is not shown unless a matching column is added.
            gridPos.AutoGenerateColumns = false;
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            txtSendKey.Focus();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and the caller sees OK.
        /// </summary>
        public override void DoOK()
        {
            DialogResult = DialogResult.OK;
        }

        private void txtSendKey_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview on, so frmSelVipUser_KeyDown sees each key before this
            // handler. Here only Enter (13) acts: it runs the search with the box's current text.
            switch (e.KeyValue)
            {
                case 13:
                    btnGetVipCard_Click(null, null);
                    break;
                case 118://F7
                    break;
            }
        }

        /// <summary>
        /// Form-wide shortcuts: Esc cancels, Up and Down step the binding source, and F4 refunds.
        /// </summary>
        private void frmSelVipUser_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)Keys.Escape:
                    btn_Close_Click(null, null);
                    break;
                case (int)Keys.Up:
                    // Marking the key handled stops the grid from also moving its own selection.
                    // The moved binding position becomes gridPos.CurrentRow, which
                    // btn_return_Click reads.
                    e.Handled = true;
                    binDetail.MovePrevious();
                    break;
                case (int)Keys.Right:
                    break;
                case (int)Keys.Down:
                    e.Handled = true;
                    binDetail.MoveNext();
                    break;
                case (int)Keys.F4:
                    if (btn_return.Visible)
                        btn_return_Click(null, null);
                    break;
                case 118://F7
                    // F7 only puts focus in an empty search box; a search still needs Enter or the
                    // Find button.
                    if (txtSendKey.Text == "")
                    {
                        ((Control)txtSendKey).Focus();
                        return;
                    }
                    break;
                default:
                    break;
            }
        }

        private void frmSelVipUser_Load(object sender, EventArgs e)
        {
            // The card reader is opened only when one is configured and icdev shows no open
            // device. A non-empty return string is an error text and is shown to the user.
            if (SysVar.iCardReaderID > 0)
            {
                if (POS.CardInteface.mwrf32.icdev <= 0)
                {
                    string ret = POS.CardInteface.mwrf32.LoadReadCarder();
                    if (ret != "")
                        MessageBox.Show(ret);
                }
            }
            // The first load uses no filter, so it lists the newest ten qualifying rows for this
            // stock.
            BandData("");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The box receives the encrypted form of "0"; this button has Visible set to false in
            // the layout.
            string sno = "0";
            txtSendKey.Text = KSSecurity.Security.Encrypt(sno.ToString());
        }

        private void frmSelVipUser_Shown(object sender, EventArgs e)
        {
            #region -- 设置表头样式 --
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.ForeColor = Color.FromArgb(0, 102, 153);
            foreach (DataGridViewColumn column in gridPos.Columns)
            {
                column.HeaderCell.Style = headerStyle;
            }
            // Without this, the system visual style draws the headers and the colour set above is
            // ignored.
            gridPos.EnableHeadersVisualStyles = false;
            #endregion

            txtSendKey.Focus();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns "00" when the mobile refund succeeds and "" when it fails or is cancelled;
        /// ReturnBill checks only for "". When mbPay_type is 0 no dialog opens, and the result
        /// depends only on the shop id comparison.
        /// </summary>
        private string SetMobilePay(long mKInterID_dep)
        {
            #region 微信支付宝退款
            if (SysVar.mbPay_type == 0)
            {
                if (SysVar.mbPay_shopid != "8888")
                {
                    MessageBox.Show("未绑定移动支付，请联系软件服务商开通。");
                    return "";
                }
                else
                {
                    return "00";
                }
            }
            else
            {
                // The refund dialog gets the deposit row's KInterID and must return OK; it is
                // disposed on both paths.
                frmMobilePay_ReturnDpt mfrm = new frmMobilePay_ReturnDpt(mKInterID_dep);
                if (mfrm.ShowDialog() != DialogResult.OK)
                {
                    mfrm.Dispose();
                    return "";
                }
                else
                {
                    mfrm.Dispose();
                    return "00";
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns the KInterID of the new reversal row, or 0 if the record is missing, is refused,
        /// is cancelled or fails. The steps run in a fixed order: recheck, refund permission,
        /// confirmation, mobile refund, PosRechargeRefund, return of the linked POS bill, member
        /// amount update, and finally the local insert and update. Only those last two SQL
        /// statements are inside the SQLite transaction.
        /// </summary>
        private long ReturnBill(long sKInterID)
        {
            long mInterID = 0;
            cmd.ShowOpaqueLayer(pnl_Main, 125, true);
            try
            {
                // Rechecks the row with the same status, type and FSourceInterID filter as
                // BandData, so a row already reversed after it was listed is not found. sKInterID
                // is a long, so only digits are formatted into the SQL.
                string msql = string.Format(@"select * from VIP_SpareJe where (mDatatype = 1 or mDatatype = 3) 
                    and IfNull(FSourceInterID,0) = 0 and KInterID= {0} and FStatus=82", sKInterID);
                DataTable mvipSpareJe = DataHelperLocal.GetDataTable(msql);

                if (mvipSpareJe.Rows.Count == 0)
                {
                    MessageBox.Show("未找到要退的单");
                    return 0;
                }
                DataRow dopRow = mvipSpareJe.Rows[0];
                long mKInterID_dep = CommFunc.ConvertDBNullToInt64(dopRow["KInterID"]);
                long FBillOrderID = CommFunc.ConvertDBNullToInt64(dopRow["FBillOrderID"]);
                //会员充值已被消费，不能退单，此处直接调用充值退款函数即可
                string errMsg = "会员充值已被消费，不能退单。";
                // errMsg goes in by ref with a default text; the check may replace it before it is
                // shown.
                if (!Member.PosRechargeRefCheck(FBillOrderID, CommFunc.ConvertDBNullToInt32(dopRow["mDatatype"]), ref errMsg))
                {
                    MessageBox.Show(errMsg);
                    return 0;
                }
                string strMsg = "确定要把单号[" + CommFunc.ConvertDBNullToString(dopRow["FBillNo"]) + "]进行退款吗？";
                if (MessageBox.Show(strMsg, "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return 0;
                //移动支付退款是支付宝或者微信支付退款
                int paytype = CommFunc.ConvertDBNullToInt32(dopRow["FPayTypeID"]);
                // Only pay types 8, 9 and 18 go through SetMobilePay; other types go straight to
                // PosRechargeRefund.
                if (paytype == 8 || paytype == 9 || paytype == 18)
                {
                    if (SetMobilePay(mKInterID_dep) == "")
                    {
                        MessageBox.Show("移动支付退款失败!");
                        return 0;
                    }
                }
                // The first row of the result supplies FAmount, FQty, FPoint, FItemID and FEntryID
                // for the member update and the reversal row. A null or empty table aborts before
                // any local write.
                DataTable dtError = Member.PosRechargeRefund(FBillOrderID, true);
                if (dtError == null || dtError.Rows.Count == 0)
                {
                    MessageBox.Show("退款失败.");
                    return 0;
                }
                DataRow dr = dtError.Rows[0];
                long mKInterID_POS = 0;
                // mInterID on the deposit row links it to a POS bill. When it is 0, mKInterID_POS
                // stays 0 and is stored as mInterID on the reversal row.
                long mInterID_Pos = CommFunc.ConvertDBNullToInt64(mvipSpareJe.Rows[0]["mInterID"]);
                if (mInterID_Pos > 0)
                {
                    //退款成功后退该课的商品
                    mKInterID_POS = SysDataService.ReturnPosBill(mInterID_Pos);
                    if (mKInterID_POS < 1)
                    {
                        MessageBox.Show("退消费的商品失败，请手动扫描进行退单.");
                        return 0;
                    }
                }
                decimal FAmount = CommFunc.ConvertDBNullToDecimal(dr["FAmount"]);
                decimal FQty = CommFunc.ConvertDBNullToDecimal(dr["FQty"]);
                decimal FPoint = CommFunc.ConvertDBNullToDecimal(dr["FPoint"]);
                long FItemID = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
                long mEntryID = CommFunc.ConvertDBNullToInt64(dr["FEntryID"]);
                string FBillNo = CommFunc.ConvertDBNullToString(dopRow["FBillNo"]);
                SysMemberService ss = new SysMemberService();
                //充值成功后退充值的金额到会员上
                ss.SavePosBase_MemberAmount(FItemID, FAmount, FQty, FPoint);

                SysFunction msys = new SysFunction();
                // The new row's key is read before the transaction opens and is used for both
                // KInterID and the method's return value.
                mInterID = msys.GetMaxID("VIP_SpareJe", "KInterID");

                System.Data.SQLite.SQLiteConnection tmpCon = new System.Data.SQLite.SQLiteConnection(SysVar.sLocalCon);
                tmpCon.Open();
                System.Data.SQLite.SQLiteTransaction tmpTr = tmpCon.BeginTransaction();
                try
                {
                    //新增对退的记录
                    string sSql = @"INSERT INTO VIP_SpareJe(KInterID,mVIPID,mClassID,mHandlersID, mVIPSpareJe,mActualAmount,mTotalAmount, mDate,mDatatype,mspace,FBillNo,FBillAmount,FPayTypeID,FStockID,FPosClassID,POS_Trace,FEntryID,mInterID,FSourceInterID,FStatus,FBillOrderID,FCurrentStateID,FQty,FRealQty) Select @KInterID,mVIPID,@mClassID,@mHandlersID, -mVIPSpareJe,-mActualAmount,@mTotalAmount,@mDate,mDatatype,'前台充值退款',@FBillNo as FBillNo,FBillAmount,FPayTypeID,@FStockID,@FPosClassID,POS_Trace,@FEntryID,@KInterID_POS,KInterID,@FStatus,@FBillOrderID,@FCurrentStateID,-FQty,-FRealQty From VIP_SpareJe where KInterID = @mKInterID_dep";
                    long mhqlassid = SysFunction.GetHeaQClassID(SysVar.iClassID);
                    System.Data.SQLite.SQLiteCommand masterCmd = new System.Data.SQLite.SQLiteCommand();
                    masterCmd.Connection = tmpCon;
                    masterCmd.Transaction = tmpTr;
                    masterCmd.CommandText = sSql;
                    masterCmd.Parameters.Add("@FBillNo", DbType.String).Value = FBillNo;
                    masterCmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                    masterCmd.Parameters.Add("@mClassID", DbType.Int64).Value = SysVar.iClassID;
                    masterCmd.Parameters.Add("@mHandlersID", DbType.Int64).Value = SysVar.iUserID;
                    masterCmd.Parameters.Add("@FPosClassID", DbType.Int64).Value = mhqlassid;
                    masterCmd.Parameters.Add("@KInterID", DbType.Int64).Value = mInterID;
                    masterCmd.Parameters.Add("@FEntryID", DbType.Int64).Value = mEntryID;
                    masterCmd.Parameters.Add("@mKInterID_dep", DbType.Int64).Value = mKInterID_dep;
                    masterCmd.Parameters.Add("@KInterID_POS", DbType.Int64).Value = mKInterID_POS;
                    masterCmd.Parameters.Add("@mTotalAmount", DbType.Decimal).Value = FAmount;
                    masterCmd.Parameters.Add("@mDate", DbType.DateTime).Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    masterCmd.Parameters.Add("@FStatus", DbType.Int32).Value = 89;
                    masterCmd.Parameters.Add("@FBillOrderID", DbType.Int64).Value = FBillOrderID;
                    masterCmd.Parameters.Add("@FCurrentStateID", DbType.Int32).Value = 1;

                    masterCmd.CommandTimeout = 0;
                    masterCmd.ExecuteNonQuery();

                    // Setting FSourceInterID to the row's own KInterID makes it nonzero. Both
                    // BandData and the recheck above then exclude the original, which blocks a
                    // second refund of it. The reversal row is excluded for the same reason.
                    sSql = "Update VIP_SpareJe Set FSourceInterID = KInterID where KInterID = @mKInterID_dep";
                    System.Data.SQLite.SQLiteCommand cmdup = new System.Data.SQLite.SQLiteCommand();
                    cmdup.Connection = tmpCon;
                    cmdup.Transaction = tmpTr;
                    cmdup.CommandText = sSql;
                    cmdup.Parameters.Add("@mKInterID_dep", DbType.Int64).Value = mKInterID_dep;
                    cmdup.CommandTimeout = 0;
                    cmdup.ExecuteNonQuery();
                    tmpTr.Commit();
                    // Runs only after commit. Class data is refreshed, then the grid is reloaded
                    // with the current search text, so the refunded row drops out.
                    SysClass.SetPosClassData(SysVar.iClassID.ToString(),false);
                    BandData(txtSendKey.Text);
                    MessageBox.Show("退款成功");
                }
                catch (Exception ex)
                {
                    // The rollback undoes both statements. Resetting mInterID makes the caller
                    // print with "0".
                    tmpTr.Rollback();
                    mInterID = 0;
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    tmpCon.Close();
                    tmpCon = null;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提示：");
            }
            finally
            {
                cmd.HideOpaqueLayer();
            }
            return mInterID;
        }

        /// <summary>
        /// Builds the list query. The stock id is formatted in as a number. The search text has
        /// single quotes doubled and must equal a bill number, card number or phone exactly. Unlike
        /// ReturnBill, this query also requires FEntryID &gt; 0.
        /// </summary>
        private void BandData(string sBillNo)
        {
            string msql = @"SELECT VIP_SpareJe.KInterID, VIP_SpareJe.FBillNo, VIP_UserInfo.UserName, VIP_UserInfo.CardNo, VIP_SpareJe.mDate,
                VIP_SpareJe.mVIPSpareJe,PayTypeInfo.mpayname,VIP_SpareJe.POS_Trace,VIP_SpareJe.mActualAmount,VIP_SpareJe.FEntryID
                FROM VIP_SpareJe INNER JOIN
                      VIP_UserInfo ON VIP_SpareJe.mVIPID = VIP_UserInfo.VIP_InterID INNER JOIN
                      PayTypeInfo ON VIP_SpareJe.FPayTypeID = PayTypeInfo.mpayid
                Where VIP_SpareJe.FEntryID > 0 and (VIP_SpareJe.mDatatype = 1 or VIP_SpareJe.mDatatype = 3) 
                and IfNull(FSourceInterID,0) = 0 and VIP_SpareJe.FStatus=82 and VIP_SpareJe.FStockID = {0}";
            msql = string.Format(msql, SysVar.iStockID);
            if (sBillNo != "")
            {
                msql += string.Format(" and (VIP_SpareJe.FBillNo = '{0}' or VIP_UserInfo.CardNo = '{0}' or VIP_UserInfo.Telephone = '{0}') ", sBillNo.Replace("'", "''"));
            }
            // SQLite's "Limit 0,10" means offset 0 and count 10, so the ten highest KInterID rows
            // come first.
            msql += " ORDER BY KInterID DESC Limit 0,10";
            DataTable dtAll = DataHelperLocal.GetDataTable(msql);
            binDetail.DataSource = dtAll;
            // With exactly one match, focus moves to the refund button, so the next Enter or Space
            // clicks it.
            if (dtAll.Rows.Count == 1) btn_return.Focus();
        }

        private void gridPos_DoubleClick(object sender, EventArgs e)
        {
            // A double-click refunds the current row only when the binding source holds at least
            // one row.
            if (binDetail.Count > 0)
            {
                btn_return_Click(null, null);
            }
        }

        private void btn_return_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = binDetail.DataSource as DataTable;
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("没有可退单的数据！");
                    return;
                }
                
                // The id comes from the current row, which the Up and Down keys move through
                // binDetail. It is read as Int32 and widened to long for ReturnBill.
                int iRow = gridPos.CurrentRow.Index;
                int sKInterID = CommFunc.ConvertDBNullToInt32(gridPos.Rows[iRow].Cells["KInterID"].Value);
                long mInterID = ReturnBill(sKInterID);

                // Printing runs even when ReturnBill returned 0, for example after a cancel or
                // failure; the print routine then receives "0".
                SysPrint prn = new SysPrint();
                prn.SetPrinMemberDeposit(mInterID.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnGetVipCard_Click(object sender, EventArgs e)
        {
            BandData(txtSendKey.Text);
        }

        private void gridPos_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch {
            }
        }

        private void btnPrin_Click(object sender, EventArgs e)
        {
            DataTable dt = binDetail.DataSource as DataTable;
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("没有可打印的单！");
                return;
            }
            // This hidden print button sends the row's FEntryID, while the refund path sends the
            // new reversal KInterID.
            int iRow = gridPos.CurrentRow.Index;
            int mEntryID = CommFunc.ConvertDBNullToInt32(gridPos.Rows[iRow].Cells["FEntryID"].Value);
            SysPrint prn = new SysPrint();
            prn.SetPrinMemberDeposit(mEntryID.ToString());
        }
    }
}
