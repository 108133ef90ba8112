/*
 * Runs the member time-card consumption screen. It finds a member by card reader, typed card
 * number or phone, or a scanned code, lists that member's time cards, and deducts a chosen number
 * of uses from the selected card. GetVipInfo loads the member fields and puts the card table into
 * binDetail, and every action then reads the selected card through binDetail.Current.
 * btnSpareJe_Click checks the card and the password, can create a local POS bill, and submits an
 * order and then a recharge to the remote member service. It then saves the returned balances
 * locally and records the movement with SetSaveSpareJe. Refunds by bill number, card adjustments
 * and batch deregistration reuse the same lookup and local-save steps, sharing the state held in
 * dMemberID, mKInterID and mSpareID.
 */
using BaseForm;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using KSSecurity;
using Loading;
using POS.CardInteface;

namespace POS
{
    public partial class frmSelVipConsume : BaseForm.BaseForm
    {
        /// <summary>
        /// setSpareJeRefund passes this to the service as the bill type, and to SetSaveSpareJe as
        /// mDatatype. ReturnBill sets it to 3 before a refund. While it is 2, the F3 key does not
        /// print.
        /// </summary>
        public int iDataType = 1;//1-会员充次卡 2-领次卡 3-调次卡
        public int iCardType = 0;//会员卡类型 1-会员次卡
        /// <summary>
        /// The loaded member's ID, with 0 meaning no member. The constructor sets it, GetVipInfo
        /// overwrites it, btn_Close_Click resets it to 0, and DoOK and the consume and deregister
        /// handlers test it before acting.
        /// </summary>
        public Int64 dMemberID = 0;
        /// <summary>
        /// The local POS bill tied to the current consumption or refund, or 0 when none was
        /// created. btnPrin_Click prints this bill when it is above 0, and the failure paths pass
        /// it to SetPosBlllCancel.
        /// </summary>
        public Int64 mKInterID = 0;
        /// <summary>
        /// KInterID of the last VIP_SpareJe row written by SetSaveSpareJe. btnPrin_Click prints the
        /// member consumption receipt for this ID.
        /// </summary>
        public int mSpareID = 0;
        public string sLastNumber = "";
        /// <summary>
        /// While this is set, consumption and the deregistration actions skip their Yes/No
        /// confirmation. GetVipInfo clears it at the start and sets it when a scanned code matches
        /// exactly one card. The finally block of btnSpareJe_Click clears it again.
        /// </summary>
        public bool bQRCodeFlag = false;//扫描二维码进入消费标志
        /// <summary>
        /// The member's stored password in encrypted form, read from FPassword. CheckPassword
        /// compares the encrypted form of the typed entry against it.
        /// </summary>
        public string sMyPsd = "";
        /// <summary>
        /// Overlay laid over pnl_Main while a consumption or deregistration waits on the services.
        /// The finally blocks hide it.
        /// </summary>
        OpaqueCommand cmd = new OpaqueCommand();
        /// <summary>
        /// A member ID above 0 is loaded by frmSelVipUser_Shown as soon as the form appears. With 0
        /// the screen waits for a lookup.
        /// </summary>
        public frmSelVipConsume(Int64 hMemberID)
        {
            InitializeComponent();
            // The five designer columns bind by DataPropertyName. With auto-generation off, other
            // columns of the card table (FDays, FPrice, FEntryID and the rest) stay out of the
            // grid but can still be read from the bound rows.
            gridPos.AutoGenerateColumns = false;
            this.dMemberID = hMemberID;
        }

        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            // Putting the caret in txtSendKey makes typed or scanned input go straight to the
            // lookup field.
            txtSendKey.Focus();
        }

        /// <summary>
        /// sMemberID and sEntryID come from a scanned code or from a known member. With both at 0,
        /// the text in txtSendKey is the search key. isShowMsg controls only the "no cards"
        /// message.
        /// </summary>
        protected void GetVipInfo(Int64 sMemberID, Int64 sEntryID, bool isShowMsg)
        {
            this.bQRCodeFlag = false;
            // dMemberID takes the passed ID before the lookup. A typed lookup that fails therefore
            // leaves it at 0, and DoOK and consumption see no member.
            this.dMemberID = sMemberID;
            iCardType = 0;
            // Clearing the fields before the lookup means a failed or empty result shows blanks
            // instead of the previous member's data.
            this.txtCardNo.Text = "";
            this.txtUserName.Text = "";
            this.txtTelephone.Text = "";
            this.txtSpareFs.Text = "";
            this.txtSpareJe.Text = "";

            string sCardNo = "";
            decimal dBalance = 0;
            decimal dConsumeBalance = 0;
            decimal dIntegral = 0;
            string sError = "";

            Boolean bReadBl = false;
            // The card reader is used only when the field is empty, no member ID was passed and a
            // reader is configured. The card number it reads fills txtSendKey, so the lookup below
            // uses it.
            if (txtSendKey.Text == "" && sMemberID == 0 && SysVar.iCardReaderID > 0)
            {
                // On success sCardNo is filled and becomes the search text. On failure sError is
                // shown and the method stops before any server call.
                bReadBl = mwrf32.ReadMemberCard(ref sCardNo, ref dBalance, ref dConsumeBalance, ref dIntegral, ref sError);
                if (!bReadBl)
                {
                    MessageBox.Show(sError);
                    this.txtSendKey.Focus();
                    return;
                }
                else
                {
                    this.txtSendKey.Text = sCardNo;
                }
            }
            // Nothing was typed, no ID was given, and no reader supplied a number, so there is no
            // key to search by.
            if (txtSendKey.Text == "" && sMemberID == 0)
            {
                MessageBox.Show("请输入会员卡号！");
                this.txtSendKey.Focus();
                return;
            }

            SysMemberService sService = new SysMemberService();
            // Tables[0] holds the member header, and its first row is used. Tables[1] holds that
            // member's time cards for the grid. A null result is reported as the server being
            // unreachable.
            DataSet myds = sService.GetMemberTimeStock(txtSendKey.Text, sMemberID, sEntryID);
            if (myds == null)
            {
                MessageBox.Show("服务器无法访问！");
                return;
            }

            DataTable tmpdt = myds.Tables[0];
            if (tmpdt.Rows.Count == 0)
            {
                MessageBox.Show("没有此会员信息。");
                return;
            }

            DataRow tmpdr = tmpdt.Rows[0];
            this.txtCardNo.Text = CommFunc.ConvertDBNullToString(tmpdr["FNumber"]);
            this.txtUserName.Text = CommFunc.ConvertDBNullToString(tmpdr["FName"]);
            this.txtTelephone.Text = CommFunc.ConvertDBNullToString(tmpdr["FPhone"]);
            // Points and balance are shown with two decimals, so 12.5 displays as "12.50".
            this.txtSpareFs.Text = CommFunc.ConvertDBNullToDecimal(tmpdr["FPoint"].ToString()).ToString("#0.00");
            this.txtSpareJe.Text = CommFunc.ConvertDBNullToDecimal(tmpdr["FAmount"].ToString()).ToString("#0.00");
            // dMemberID is replaced with the server's FItemID. A lookup by card number or phone
            // still yields the numeric ID that every later service call uses.
            this.dMemberID = CommFunc.ConvertDBNullToInt32(tmpdr["FItemID"]);
            this.sMyPsd = CommFunc.ConvertDBNullToString(tmpdr["FPassword"]);

            DataTable detaildt = myds.Tables[1];
            if (detaildt != null)
                binDetail.DataSource = detaildt;
            // Mono's DataGridView maps its columns to the data only when its own DataSource is set.
            gridPos.DataSource = null;
            gridPos.DataSource = binDetail;

            // With no cards the grid is empty and nothing more happens. Otherwise focus moves to
            // the quantity box so the user can type a count and press Enter.
            if (detaildt.Rows.Count == 0)
            {
                if (isShowMsg)
                    MessageBox.Show("该会员没有次卡数可消费！");
            }
            else
            {
                nud_Qty.Focus();
                DataRow detaildr = detaildt.Rows[0];
                // A_CalTotal reads binDetail.DataSource, so it must run after the card table is
                // bound above.
                A_CalTotal();
                // A scanned code consumes immediately only when its entry ID is above 0, matches
                // the first card's FEntryID, and the member has exactly one card. For example, a
                // code for entry 15 and member 3 that loads one card with FEntryID 15 runs
                // btnSpareJe_Click without asking.
                if (sEntryID == CommFunc.ConvertDBNullToInt64(detaildr["FEntryID"]) && detaildt.Rows.Count == 1 && sEntryID > 0)
                {
                    bQRCodeFlag = true;
                    btnSpareJe_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Adds FQty over cards whose start date is strictly before now and whose end date is
        /// strictly after now, then shows the total in txt_FQty. For example, cards with 5 and 3
        /// uses, where the second ended yesterday, show "5". With the "#" format a total of 0 shows
        /// as an empty box. A bad date raises an exception, which is caught and shown.
        /// </summary>
        private void A_CalTotal()
        {
            try
            {
                decimal dQtytotal = 0;
                DateTime nowday = DateTime.Now;
                DataTable dt = (DataTable)binDetail.DataSource;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow CurrentRow = dt.Rows[j];
                    DateTime dBegin = Convert.ToDateTime(CurrentRow["FStartDate"]);
                    DateTime dEnd = Convert.ToDateTime(CurrentRow["FEndDate"]);
                    int Par1 = DateTime.Compare(nowday, dBegin);
                    int Par2 = DateTime.Compare(dEnd, nowday);
                    if (Par1 > 0 && Par2 > 0)
                    {
                        dQtytotal = dQtytotal + CommFunc.ConvertDBNullToDecimal(CurrentRow["FQty"]);
                    }
                }
                this.txt_FQty.Text = dQtytotal.ToString("#");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// If no member is loaded yet, this tries a lookup from the current field. The dialog
        /// closes with OK only once that lookup has set a member ID.
        /// </summary>
        public override void DoOK()
        {
            if (dMemberID == 0)
                GetVipInfo(0, 0, true);

            if (dMemberID == 0)
                return;

            this.DialogResult = DialogResult.OK;
        }

        private void txtSendKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                case 118:
                    //判断是否为二维码(格式：entryID - memberID - 随机码)
                    Int64 sMemberID = 0;
                    Int64 sEntryID = 0;
                    Int64 ssth = 0;
                    string[] ssTemp = txtSendKey.Text.Trim().Split('-');
                    // A plain card number or phone number without '-' splits into one part, so
                    // both IDs stay 0 and GetVipInfo searches by the text. Only text with exactly
                    // three parts is read as IDs.
                    if (ssTemp.Count() == 3)
                    {
                        sEntryID = CommFunc.ConvertDBNullToInt64(ssTemp[0]);
                        sMemberID = CommFunc.ConvertDBNullToInt64(ssTemp[1]);
                        ssth = CommFunc.ConvertDBNullToInt64(ssTemp[2]);
                    }

                    this.GetVipInfo(sMemberID, sEntryID, true);
                    break;
            }
        }

        private void btnGetVipCard_Click(object sender, EventArgs e)
        {
            // With both IDs at 0, GetVipInfo uses the card reader when the field is empty, and the
            // typed text otherwise.
            GetVipInfo(0, 0, true);
        }

        private void frmSelVipUser_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control. Esc
            // closes, Page Down opens the salesperson picker, and Up and Down move binDetail's
            // current row, which is the row every action reads.
            int iVal = e.KeyValue;
            switch (iVal)
            {
                case 27: btn_Close_Click(null, null); return;
                case 34: btn_GetEmployee_Click(null, null); return;
                case 38: e.Handled = true; binDetail.MovePrevious(); return;
                case 40: e.Handled = true; binDetail.MoveNext(); return;
                case 39: return;
                case 114: if (iDataType != 2) btnPrin_Click(null, null); return;//F3
                case 115: if (btn_return.Visible) btn_return_Click(null, null);return;//F4
                case 116: if (btn_MtJoin.Visible) btn_MtJoin_Click(null, null); return;//F5
                case 117: return;
                // F7 with an empty field only moves focus to the input. With text present it looks
                // the member up with no IDs, so a three-part code is searched as plain text on
                // this path.
                case 118:
                    if (txtSendKey.Text == "")
                    {
                        txtSendKey.Focus();
                    }
                    else
                    {
                        txtSendKey.Focus();
                        this.GetVipInfo(0, 0, true);
                    }
                    return;
                case 119: btnSpareJe_Click(null, null); return;//F8
            }
        }

        private string SetMobilePay(decimal Amount, string sBillNo, int iPayType)
        {
            // The payment dialog is modal. On OK its Result.Wosai_No is returned, and any other
            // result gives "".
            POS.MobilePay.frmMobilePay f = new POS.MobilePay.frmMobilePay("购物券", Amount.ToString(), sBillNo, iPayType, null);
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
            {
                return f.Result.Wosai_No;
            }
            else
                return "";
        }

        private void frmSelVipUser_Load(object sender, EventArgs e)
        {
            // The reader is opened once, when one is configured and icdev shows it is not yet
            // open. A non-empty return string is an error message.
            if (SysVar.iCardReaderID > 0)
            {
                if (mwrf32.icdev <= 0)
                {
                    string str = mwrf32.LoadReadCarder();
                    if (str != "")
                        MessageBox.Show(str);
                }
            }

            // Restores the auto-print choice from the Local/AutoPrintMt INI key, which
            // chb_AutoPrint_Click writes.
            chb_AutoPrint.Checked = CommFunc.ConvertDBNullToBooten(API.IniReadValue("Local", "AutoPrintMt", API.sIniFile));
        }

        private void btnPrin_Click(object sender, EventArgs e)
        {
            SysPrint sp = new SysPrint();
            // Printing has two parts. When a POS bill exists, its bill number is read from local
            // Pr_PosK and that bill is printed first. If the Pr_PosK row is missing, the method
            // stops before the member receipt.
            if (mKInterID > 0)//注意：pos的sp.setPrinDataPos只存储了Pos单的资料.不存储Run_Bas_Stock的资料.
            {
                string sSql = "SELECT KInterID, PBillNo, PRealAmount, PAmount, PPOSTime FROM Pr_PosK WHERE KInterID = " + mKInterID;
                DataTable dt = DataHelperLocal.GetDataTable(sSql);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("该单号的数据不存在！");
                    return;
                }
                sp.setPrinDataPos(CommFunc.ConvertDBNullToString(dt.Rows[0]["PBillNo"]), false, false);
            }
            // Prints the member consumption receipt for mSpareID. Before any consumption this ID
            // is 0, so the call receives "0".
            sp.SetPrinMemberConsume(this.mSpareID.ToString());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            string ks = "0";
            // button2 is hidden in the designer. Its handler places the encrypted form of "0" in
            // txtSendKey.
            txtSendKey.Text = Security.Encrypt(ks.ToString());
        }

        private void frmSelVipUser_Shown(object sender, EventArgs e)
        {
            // Setting EnableHeadersVisualStyles to false below is what lets this custom header
            // colour show instead of the system theme.
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            columnHeaderStyle.ForeColor = Color.FromArgb(0, 102, 153);
            foreach (DataGridViewColumn column in gridPos.Columns)
            {
                column.HeaderCell.Style = columnHeaderStyle;
            }
            gridPos.EnableHeadersVisualStyles = false; ;
            txtSendKey.Focus();
            // Shown runs after Load, so the card reader is already opened when a member passed to
            // the constructor is loaded here.
            if (dMemberID > 0)
                GetVipInfo(dMemberID, 0, true);
        }

        public void A_SetDataType(int iType)
        {
            // Type 2 hides printing, the consume button and the card grid. Any other value shows
            // all three.
            if (iType == 2)
            {
                btnPrin.Visible = false;
                btnSpareJe.Visible = false;
                gbxSpareJe.Visible = false;
            }
            else
            {
                btnPrin.Visible = true;
                btnSpareJe.Visible = true;
                gbxSpareJe.Visible = true;
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // dMemberID is zeroed before Cancel, so a caller reading it after the dialog closes
            // sees no member.
            dMemberID = 0;
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void rbt_Deposite_Click(object sender, EventArgs e)
        {
            A_SetDataType(1);
        }

        private void rbt_AddTimes_Click(object sender, EventArgs e)
        {
            A_SetDataType(3);
        }

        private void txt_TimesQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Backspace (char 8) and the digits '0' to '9' (0x30 to 0x39) get through. A '.'
            // (0x2E) or a letter is swallowed by setting Handled.
            if (e.KeyChar == (char)8) return;
            if (e.KeyChar > 0x39 || e.KeyChar < 0x30)
            {
                e.Handled = true; return;
            }
            return;
        }

        private void gridPos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                // Enter on the grid consumes nud_Qty uses of the selected row, the same path as F8
                // and double-click.
                case 13:
                    e.Handled = true;
                    this.btnSpareJe_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// 余额处理
        /// </summary>
        /// <param name="dTotalAmount">交易金额</param>
        /// <param name="FQty">次数</param>
        /// <param name="FName">次数名称</param>
        /// <param name="KInterID">销售单ID</param>
        /// <param name="dMemberTimeID">会员次卡表格ID</param>
        /// <param name="EntryID">分录ID</param>
        /// <param name="DetailID">次卡明细ID</param>
        /// <returns>返回新增的消费或退单次数记录编码</returns>
        private int SetSaveSpareJe(decimal dTotalAmount, decimal FQty, string FName, Int64 KInterID, Int64 dMemberTimeID, Int64 EntryID, Int64 DetailID
            , int mDatatype = -3, string sBillOrderID = "", int FStatus = 0, int FCurrentStateID = 0, string sBillNumber = "", int FPayType = 1)
        {
            //sBillOrderID:绑定的外部订单号；FStatus:当前订单状态；FCurrentStateID：订单是否提交远程服务器

            SysFunction sFun = new SysFunction();
            // The new row's KInterID comes from GetMaxID on VIP_SpareJe.KInterID. It is kept in
            // mSpareID before the insert, so the receipt print and the return value both refer to
            // this row.
            mSpareID = sFun.GetMaxID("VIP_SpareJe", "KInterID");

            // "Insert Or Replace" overwrites an existing row whose unique key collides instead of
            // failing. All values go in as parameters.
            string sSql = "Insert Or Replace into VIP_SpareJe(mVIPID,mClassID,mHandlersID, mVIPSpareJe" +
                ",mActualAmount,mTotalAmount" +
                ", mDate,mDatatype,mspace,KInterID,FBillNo,FBillAmount,FPayTypeID,FStockID,FPosClassID,mInterID" +
                ",FMemberTimeID,FEntryID,FTimeDetailID" +
                ",FBillOrderID,FStatus,FCurrentStateID,FQty,FRealQty) " +
                "VALUES (@mVIPID,@mClassID,@mHandlersID, @mVIPSpareJe" +
                ",@mActualAmount,@mTotalAmount" +
                ", @mDate,@mDatatype,@mspace,@KInterID,@FBillNo,@FBillAmount,@FPayTypeID,@FStockID,@FPosClassID,@mInterID" +
                ",@FMemberTimeID,@FEntryID,@FDetailID" +
                ",@FBillOrderID,@FStatus,@FCurrentStateID,@FQty,@FRealQty)";

            SQLiteConnection sqlConn = new SQLiteConnection(SysVar.sLocalCon);
            sqlConn.Open();
            SQLiteTransaction sqlTran = sqlConn.BeginTransaction();
            try
            {
                int ct = 0;
                // 创建SqlCommand    
                SQLiteCommand sqlCmd = new SQLiteCommand();
                // 设置SqlCommand属性  
                sqlCmd.Connection = sqlConn;
                sqlCmd.Transaction = sqlTran;
                sqlCmd.CommandText = sSql;

                sqlCmd.Parameters.Add("@mVIPID", DbType.Int64).Value = dMemberID;
                sqlCmd.Parameters.Add("@mClassID", DbType.Int64).Value = SysVar.iClassID;
                sqlCmd.Parameters.Add("@mHandlersID", DbType.Int64).Value = SysVar.iUserID;
                // An adjust-out (type 3 with a negative FQty) writes 0 to both amount columns.
                // Other calls store the use count there. A refund from ReturnBill passes type 3
                // and -iQty, so refunding 2 uses stores FQty -2 with zero amounts.
                if (mDatatype == 3 && FQty < 0)//调出次卡
                {
                    sqlCmd.Parameters.Add("@mVIPSpareJe", DbType.Decimal).Value = 0;
                    sqlCmd.Parameters.Add("@mActualAmount", DbType.Decimal).Value = 0;
                    sqlCmd.Parameters.Add("@mTotalAmount", DbType.Decimal).Value = dTotalAmount;
                }
                else
                {
                    sqlCmd.Parameters.Add("@mVIPSpareJe", DbType.Decimal).Value = FQty;
                    sqlCmd.Parameters.Add("@mActualAmount", DbType.Decimal).Value = FQty;
                    sqlCmd.Parameters.Add("@mTotalAmount", DbType.Decimal).Value = dTotalAmount;
                }
                // The timestamp is stored as local time in "yyyy-MM-dd HH:mm:ss" text form.
                sqlCmd.Parameters.Add("@mDate", DbType.DateTime).Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sqlCmd.Parameters.Add("@mspace", DbType.String).Value = FName;
                sqlCmd.Parameters.Add("@KInterID", DbType.Int64).Value = mSpareID;
                sqlCmd.Parameters.Add("@FBillNo", DbType.String).Value = sBillNumber;
                sqlCmd.Parameters.Add("@FBillAmount", DbType.Decimal).Value = 0;
                sqlCmd.Parameters.Add("@FPayTypeID", DbType.Int64).Value = FPayType;
                sqlCmd.Parameters.Add("@FStockID", DbType.Int64).Value = SysVar.iStockID;
                sqlCmd.Parameters.Add("@FPosClassID", DbType.Int64).Value = SysFunction.GetHeaQClassID(SysVar.iClassID);

                sqlCmd.Parameters.Add("@mInterID", DbType.Int64).Value = KInterID;
                sqlCmd.Parameters.Add("@FMemberTimeID", DbType.Int64).Value = dMemberTimeID;
                sqlCmd.Parameters.Add("@FEntryID", DbType.Int64).Value = EntryID;
                sqlCmd.Parameters.Add("@FDetailID", DbType.Int64).Value = DetailID;
                sqlCmd.Parameters.Add("@mDatatype", DbType.Int32).Value = mDatatype;
                sqlCmd.Parameters.Add("@FBillOrderID", DbType.String).Value = sBillOrderID;
                sqlCmd.Parameters.Add("@FStatus", DbType.Int32).Value = FStatus;
                sqlCmd.Parameters.Add("@FCurrentStateID", DbType.Int32).Value = FCurrentStateID;
                sqlCmd.Parameters.Add("@FQty", DbType.Decimal).Value = FQty;
                sqlCmd.Parameters.Add("@FRealQty", DbType.Int32).Value = FQty;
                sqlCmd.CommandTimeout = 0;
                ct = sqlCmd.ExecuteNonQuery();

                // The commit happens before the read-back and the auto-print. If printing throws,
                // the catch skips the rollback, and the row stays saved.
                sqlTran.Commit();

                //即时验证是否修改成功
                sSql = " Select KInterID From VIP_SpareJe Where KInterID =  " + mSpareID.ToString();
                // The row is read back by its new KInterID after the commit. Only when it is found
                // are the shared ID published and the auto-print run.
                DataTable dt_Return = DataHelperLocal.GetDataTable(sSql);
                if (dt_Return.Rows.Count > 0)
                {
                    DataRow drCurrent = dt_Return.Rows[0];
                    // SysVar.iMemberAddAmountID makes the new record's ID available outside this
                    // form.
                    SysVar.iMemberAddAmountID = mSpareID;
                    if (this.chb_AutoPrint.Checked)
                        this.btnPrin_Click(null, null);
                }
                else
                {
                    MessageBox.Show("生成本地数据失败！");
                }
            }
            catch (Exception ex)
            {
                if (sqlTran.Connection != null)
                    sqlTran.Rollback();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                sqlConn.Close();
                sqlConn = null;
            }
            // mSpareID was set before the insert, so it is returned even when the insert or the
            // read-back failed.
            return mSpareID;
        }

        //检测密码
        private bool CheckPassword()
        {
            // SysVar.mFMemberPsdType picks the check. Mode 1 compares the member's password, and
            // mode 2 compares a verification code sent by the service. Any other value returns
            // true without asking.
            string myPassw = "";
            string newPassw = "";
            if (SysVar.mFMemberPsdType == 1)
            {
                myPassw = KSSecurity.Security.Decrypt(sMyPsd);

                // The prompt is skipped when the stored password is empty, equals the fixed
                // encrypted string in this condition, or decrypts to empty. Consumption then goes
                // ahead without a password.
                if (sMyPsd != "" && sMyPsd != "IKv5wRIa5WUAB2j+c+5Kjx==" && myPassw != "")
                {
                    newPassw = SysFunction.GetInpurCharKey(this, "输入密码", "请输入密码:", true);
                    if (newPassw == "")
                    {
                        MessageBox.Show("请输入密码！");
                        return false;
                    }

                    // The comparison is done on ciphertext. The typed text is encrypted and must
                    // match sMyPsd exactly, which requires Encrypt to give the same output for the
                    // same input.
                    string mNewPassw = KSSecurity.Security.Encrypt(newPassw);
                    if (sMyPsd != mNewPassw)
                    {
                        MessageBox.Show("密码错误!");
                        return false;
                    }
                }
            }
            else if (SysVar.mFMemberPsdType == 2)
            {
                // The service returns the expected code to the POS, and an empty value means
                // sending failed. The user must then type that same code.
                string mNewPassw = SysWcfSevice.GetVerifyCode(dMemberID);
                if (mNewPassw == "")
                {
                    MessageBox.Show("验证码发送失败！");
                    return false;
                }
                newPassw = SysFunction.GetInpurCharKey(this, "输入验证码", "请输入验证码:", false);
                if (newPassw == "")
                {
                    MessageBox.Show("请输入密码！");
                    return false;
                }
                if (mNewPassw != newPassw)
                {
                    MessageBox.Show("密码错误!");
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Consumption runs in a fixed order: checks, password, confirmation, new bill number,
        /// optional local POS bill, remote order, remote recharge, local balance save, grid update,
        /// and local record. Each failure after the POS bill is created cancels it through
        /// SetPosBlllCancel(mKInterID).
        /// </summary>
        private void btnSpareJe_Click(object sender, EventArgs e)
        {
            // A dMemberID of 0 or below is rejected, because no member is loaded.
            if (binDetail.Count < 1 || dMemberID <= 0)
            {
                MessageBox.Show("没有选择次卡，无法消费！");
                return;
            }
            if (!CheckPassword()) return;
            // Both IDs are reset so that a later print or cancel cannot use the previous
            // consumption's bill. When no POS bill gets created, cancel calls receive 0.
            mKInterID = 0;
            mSpareID = 0;
            // The overlay and the disabled button block a second consumption while this one waits
            // on the services. The finally block restores both, including after the early returns
            // inside the try.
            cmd.ShowOpaqueLayer(pnl_Main, 125, true);
            btnSpareJe.Enabled = false;
            try
            {
                DataRow dr = ((DataRowView)binDetail.Current).Row;
                // 获取配置参数
                string sText = "";
                decimal dSetAmount = CommFunc.ConvertDBNullToDecimal(dr["FQty"]);
                // A negative FDays value marks the card as expired and blocks consumption.
                Int64 dIsValidity = CommFunc.ConvertDBNullToBtInt(dr["FDays"]);
                if (dIsValidity < 0)
                {
                    sText = "次卡[" + CommFunc.ConvertDBNullToString(dr["FName"]) + "]已过期，不能消费。";
                    MessageBox.Show(sText);
                    return;
                }

                // FQty on the selected row is the card's remaining uses. For example, 3 remaining
                // and 5 requested is refused, while 3 and 3 is allowed.
                if (dSetAmount < CommFunc.ConvertDBNullToInt32(nud_Qty.Value))
                {
                    sText = "次卡[" + CommFunc.ConvertDBNullToString(dr["FName"]) + "]余额不足。";
                    MessageBox.Show(sText);
                    return;
                }

                sText = "确认消费[" + CommFunc.ConvertDBNullToString(dr["FName"]) + "]" + this.nud_Qty.Value.ToString() + "次吗？";
                // A scanned single-card code (bQRCodeFlag) consumes without this question.
                if (!bQRCodeFlag)
                {
                    if (MessageBox.Show(sText, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return;
                    }
                }

                //------取单号
                DataTable dt_order = SysWcfSeviceMember.GetBillOrderNoMore();
                // The service issues the bill number and entry ID used by both remote calls and by
                // the local record. A null or empty table means it could not be reached.
                if (dt_order == null || dt_order.Rows.Count == 0)
                {
                    MessageBox.Show("充值生成订单失败，可能是远程服务器无法连接!");
                    return;
                }

                DataRow dr_order = dt_order.Rows[0];
                string sBillNo = CommFunc.ConvertDBNullToString(dr_order["FBillNo"]);
                // FEntryID is later stored as FBillOrderID through SetSaveSpareJe, and
                // setSpareJeRefund reads it back from there for pool-type-1 refunds.
                int FEntryID = CommFunc.ConvertDBNullToInt32(dr_order["FEntryID"]);

                //------插入本地销售单
                //-3: 消费, 3: 退单
                int iPosBillType = -3;
                decimal dMemberTimeAmount = 0;//次卡明细商品消费总金额
                decimal dConsumeQty = this.nud_Qty.Value;//消费次数
                Int64 dMemberTimeID = CommFunc.ConvertDBNullToInt64(dr["FMemberTimeID"]);
                Int64 dEntryID = CommFunc.ConvertDBNullToInt64(dr["FEntryID"]);
                decimal dTempAmount = CommFunc.ConvertDBNullToDecimal(dr["FPrice"]);
                // A local POS bill is made only for cards with goods attached (FGoodCount > 0) and
                // FSendType 1. Its amount is uses times FGoodSend, so 2 uses at 15.00 give 30.00,
                // and FPrice is passed as well. Other cards leave mKInterID at 0.
                if (CommFunc.ConvertDBNullToInt32(dr["FGoodCount"]) > 0
                    && CommFunc.ConvertDBNullToInt32(dr["FSendType"]) == 1)
                {
                    dMemberTimeAmount = dConsumeQty * CommFunc.ConvertDBNullToDecimal(dr["FGoodSend"]);
                    SysMemberService dbsp_member = new SysMemberService();
                    mKInterID = dbsp_member.SetPosBillData(sBillNo, dMemberTimeID, dMemberTimeAmount, dTempAmount, dMemberID);
                    if (mKInterID == 0)
                    {
                        MessageBox.Show("次卡消费订单保存失败！", "提示：");
                        return;
                    }
                }

                // txt_Employee.Tag holds the EmID that the salesperson picker or A_GetEmployee
                // stored.
                Int64 FSalesID = CommFunc.ConvertToBigInt(txt_Employee.Tag);//销售员
                // One model object goes to both setPosRechargeOrder and SetMemberRecharge, so both
                // stages describe the same consumption under sBillNo.
                POS.Models.MemberRechargeModel Mridto = new POS.Models.MemberRechargeModel(dMemberID, FEntryID, iPosBillType, 2, 0, 0, dConsumeQty, 0, dMemberTimeID, FSalesID
                            , SysVar.iClassID, dEntryID, "会员次卡消费", 0, 0, mKInterID, "", 0);
                string sMsg = "";
                DataTable dt_billold = SysWcfSeviceMember.setPosRechargeOrder(Mridto, ref sMsg, sBillNo);
                // If the order stage returns nothing, CheckRechargeStatus runs on a worker task
                // with mode 0. The UI thread blocks in WaitAll until it finishes, and its
                // ResultTable is then taken as the reply.
                if (dt_billold == null || dt_billold.Rows.Count == 0)
                {
                    var memberBll = new POS.Data.Member();
                    var param = new Tuple<long, int, string, string>(FEntryID, 0, sMsg, sBillNo);//方式：1-DCS,0-DCS+AIS,2-DCS+Pos
                    Task taskBillStatus = Task.Factory.StartNew(() => memberBll.CheckRechargeStatus(param));//更新云平台订单状态
                    Task[] taskBillStatuss = new Task[] { taskBillStatus };
                    Task.WaitAll(taskBillStatuss);
                    dt_billold = memberBll.ResultTable;
                }
                if (dt_billold == null || dt_billold.Rows.Count == 0)
                {
                    SysMemberService.SetPosBlllCancel(mKInterID);
                    MessageBox.Show("订单提交失败!请确定网络畅通,重新充值");
                    return;
                }
                // A negative FCurrentStateID in the reply is a rejection. Its FMessage is shown
                // and the POS bill is cancelled.
                if (CommFunc.ConvertDBNullToInt32(dt_billold.Rows[0]["FCurrentStateID"]) < 0)
                {
                    SysMemberService.SetPosBlllCancel(mKInterID);
                    MessageBox.Show(CommFunc.ConvertDBNullToString(dt_billold.Rows[0]["FMessage"]));
                    return;
                }

                // Second stage: the recharge itself. The status recovery with mode 1 runs only
                // when sMemberPoolType is not 1. With pool type 1, an empty reply goes straight to
                // the failure checks below.
                dt_billold = SysWcfSeviceMember.SetMemberRecharge(Mridto, ref sMsg, sBillNo);
                if ((dt_billold == null || dt_billold.Rows.Count == 0) && SysVar.sMemberPoolType != 1)
                {
                    var memberBll = new POS.Data.Member();
                    var param = new Tuple<long, int, string, string>(FEntryID, 1, sMsg, sBillNo);//方式：1-DCS,0-DCS+AIS,2-DCS+Pos
                    Task taskBillStatus = Task.Factory.StartNew(() => memberBll.CheckRechargeStatus(param));//更新云平台订单状态
                    Task[] taskBillStatuss = new Task[] { taskBillStatus };
                    Task.WaitAll(taskBillStatuss);
                    dt_billold = memberBll.ResultTable;
                }
                if (dt_billold == null)
                {
                    SysMemberService.SetPosBlllCancel(mKInterID);
                    MessageBox.Show("次卡消费无返回值，消费失败！", "提示：");
                    return;
                }

                if (dt_billold.Rows.Count == 0)
                {
                    SysMemberService.SetPosBlllCancel(mKInterID);
                    MessageBox.Show("次卡消费无返回值，消费失败！", "提示：");
                    return;
                }

                DataRow dr_bill = dt_billold.Rows[0];
                sMsg = CommFunc.ConvertDBNullToString(dr_bill["FMessage"]);
                Int64 iMemberID = CommFunc.ConvertDBNullToInt32(dr_bill["FItemID"]);
                dEntryID = CommFunc.ConvertDBNullToInt64(dr_bill["FEntryID"]);
                Int64 dDetailID = CommFunc.ConvertDBNullToInt64(dr_bill["FDetailID"]);
                // The reply must name the loaded member. A different or negative FItemID, for
                // example -1 for loaded member 3, is treated as a service error, so its message is
                // shown and the POS bill is cancelled.
                if (iMemberID != dMemberID || iMemberID < 0)
                {
                    ////鼎新出错，取消pos单.
                    SysMemberService.SetPosBlllCancel(mKInterID);
                    MessageBox.Show(sMsg, "提示：");
                    return;
                }

                // FStockQty is the card's remaining uses after this consumption and goes into the
                // grid row. FAmount, FQty and FPoint update the member's locally stored totals.
                decimal dBalance = CommFunc.ConvertDBNullToDecimal(dr_bill["FStockQty"]);
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(dr_bill["FAmount"]);
                decimal dQty = CommFunc.ConvertDBNullToDecimal(dr_bill["FQty"]);
                decimal dIntegral = CommFunc.ConvertDBNullToDecimal(dr_bill["FPoint"]);
                SysMemberService sService = new SysMemberService();
                sService.SavePosBase_MemberAmount(iMemberID, dAmount, dQty, dIntegral);

                // Editing the bound row refreshes the visible use count without another server
                // lookup.
                dr.BeginEdit();
                dr["FQty"] = dBalance;
                dr.EndEdit();

                //生成本地会员次卡消费明细
                SysMemberService.SetPosBlllSave(mKInterID);
                // The record text is the card name followed by 消费. setSpareJeRefund later turns it
                // into the refund text by replacing 消费 with 消费退单.
                string poscontent = "[" + CommFunc.ConvertDBNullToString(dr["FName"]) + "]消费";
                SetSaveSpareJe(dBalance, dConsumeQty, poscontent, mKInterID, dMemberTimeID, dEntryID, dDetailID
                                , -3, FEntryID.ToString(), 92, 1, sBillNo);

                // Clearing a scanned code means the next Enter in the field does not resubmit it.
                if (bQRCodeFlag)
                    this.txtSendKey.Text = "";
                MessageBox.Show(sMsg, "提示：");
                // Selecting the whole number lets the next digits typed replace it.
                nud_Qty.Select(0, nud_Qty.Value.ToString().Length);
            }
            catch (Exception ex)
            {
                ////鼎新出错，取消pos单.
                SysMemberService.SetPosBlllCancel(mKInterID);
                // Reached after the POS bill was cancelled for any exception. With mKInterID still
                // 0, the cancel receives 0.
                MessageBox.Show(ex.Message, "提示：");
            }
            finally
            {
                cmd.HideOpaqueLayer();
                btnSpareJe.Enabled = true;
                // The flag is cleared whatever the outcome, so a later manual consumption asks for
                // confirmation again.
                bQRCodeFlag = false;
            }
        }

        //退会员消费.次卡
        private Int64 setSpareJeRefund(DataRow dr_SpareJe)
        {
            //1.更新会员卡余额 WebService
            if (SysVar.sMemberPoolType == 1)//云库
            {
                // For pool type 1 the refund is one service call by the stored FBillOrderID. It
                // returns the member ID from FItemID, or 0 when nothing comes back, and writes no
                // local record.
                Int64 sBillOrderID = CommFunc.ConvertDBNullToInt64(dr_SpareJe["FBillOrderID"]);
                DataTable dt = POS.Data.Member.PosRechargeRefund(sBillOrderID, true);
                if (dt == null || dt.Rows.Count == 0)
                {
                    MessageBox.Show("退款失败.");
                    return 0;
                }

                return CommFunc.ConvertDBNullToInt64(dt.Rows[0]["FItemID"]);
            }
            //------取单号
            DataTable dt_order = SysWcfSevice.GetBillOrderNo();
            // Other pool types follow the same order-then-recharge path as consumption, with a
            // bill number from SysWcfSevice.GetBillOrderNo.
            if (dt_order == null || dt_order.Rows.Count == 0)
            {
                MessageBox.Show("充值生成订单失败，可能是远程服务器无法连接!");
                return 0;
            }

            DataRow dr_order = dt_order.Rows[0];
            string sBillNo = CommFunc.ConvertDBNullToString(dr_order["FBillNo"]);
            int FEntryID = CommFunc.ConvertDBNullToInt32(dr_order["FEntryID"]);

            decimal dAmount = 0;
            // The original record's FQty is the consumed count. It is sent to the service with
            // iDataType as the bill type and stored locally as -iQty.
            int iQty = CommFunc.ConvertDBNullToInt32(dr_SpareJe["FQty"]);
            string sPosBillNo = CommFunc.ConvertDBNullToString(dr_SpareJe["mSpace"]).Replace("消费", "消费退单");
            Int64 dMemberTimeID = CommFunc.ConvertDBNullToInt64(dr_SpareJe["FMemberTimeID"]);
            // The original record's FTimeDetailID becomes the card entry ID for the refund.
            Int64 dMemberTimeEntryID = CommFunc.ConvertDBNullToInt64(dr_SpareJe["FTimeDetailID"]);;
            POS.Models.MemberRechargeModel Mridto = new POS.Models.MemberRechargeModel(dMemberID, FEntryID, iDataType, 0, dAmount, 0, iQty, 0, dMemberTimeID, 0
                        , SysVar.iClassID, dMemberTimeEntryID, "退会员次卡消费", 1, 0, 0, "", 0);

            string sMsg = "";
            DataTable dt_billold = SysWcfSeviceMember.setPosRechargeOrder(Mridto, ref sMsg, sBillNo);
            if (dt_billold == null || dt_billold.Rows.Count == 0)
            {
                var memberBll = new POS.Data.Member();
                var param = new Tuple<long, int, string, string>(FEntryID, 0, sMsg, sBillNo);//方式：1-DCS,0-DCS+AIS,2-DCS+Pos
                Task taskBillStatus = Task.Factory.StartNew(() => memberBll.CheckRechargeStatus(param));//更新云平台订单状态
                Task[] taskBillStatuss = new Task[] { taskBillStatus };
                Task.WaitAll(taskBillStatuss);
                dt_billold = memberBll.ResultTable;
            }
            if (dt_billold == null || dt_billold.Rows.Count == 0)
            {
                MessageBox.Show("订单提交失败!请确定网络畅通,重新充值");
                return 0;
            }
            // A negative FCurrentStateID is a rejection, and 0 tells ReturnBill to cancel the
            // reversed POS bill.
            if (CommFunc.ConvertDBNullToInt32(dt_billold.Rows[0]["FCurrentStateID"]) < 0)
            {
                MessageBox.Show(CommFunc.ConvertDBNullToString(dt_billold.Rows[0]["FMessage"]));
                return 0;
            }

            dt_billold = SysWcfSeviceMember.SetMemberRecharge(Mridto, ref sMsg, sBillNo);
            if ((dt_billold == null || dt_billold.Rows.Count == 0) && SysVar.sMemberPoolType != 1)
            {
                var memberBll = new POS.Data.Member();
                var param = new Tuple<long, int, string, string>(FEntryID, 1, sMsg, sBillNo);//方式：1-DCS,0-DCS+AIS,2-DCS+Pos
                Task taskBillStatus = Task.Factory.StartNew(() => memberBll.CheckRechargeStatus(param));//更新云平台订单状态
                Task[] taskBillStatuss = new Task[] { taskBillStatus };
                Task.WaitAll(taskBillStatuss);
                dt_billold = memberBll.ResultTable;
            }
            if (dt_billold == null)
            {
                MessageBox.Show("次卡退消费无返回值，消费失败！", "提示：");
                return 0;
            }

            if (dt_billold.Rows.Count == 0)
            {
                MessageBox.Show("次卡退消费无返回值，消费失败！", "提示：");
                return 0;
            }

            if (dt_billold != null && dt_billold.Rows.Count > 0 && CommFunc.ConvertDBNullToInt32(dt_billold.Rows[0]["FCurrentStateID"]) < 0)
                MessageBox.Show(CommFunc.ConvertDBNullToString(dt_billold.Rows[0]["FMsg"]));

            DataRow dr_bill = dt_billold.Rows[0];
            sMsg = CommFunc.ConvertDBNullToString(dr_bill["FMessage"]);
            Int64 MemberID = CommFunc.ConvertDBNullToInt32(dr_bill["FItemID"]);
            // A reply about a different or negative member returns 0, which makes ReturnBill
            // cancel the reversed POS bill.
            if (MemberID != dMemberID || MemberID < 0)
            {
                return 0;
            }

            // FAmount is the member's balance and FStockQty is the card's remaining uses after the
            // refund. Both are saved locally before the refund row is written.
            decimal dBalance = CommFunc.ConvertDBNullToDecimal(dr_bill["FAmount"]);
            decimal dStockQty = CommFunc.ConvertDBNullToDecimal(dr_bill["FStockQty"]);
            decimal dIntergral = CommFunc.ConvertDBNullToDecimal(dr_bill["FPoint"]);
            Int64 dDetailID = CommFunc.ConvertDBNullToInt64(dr_bill["FDetailID"]);
            SysMemberService sService = new SysMemberService();
            sService.SavePosBase_MemberAmount(MemberID, dBalance, dStockQty, dIntergral);

            //插入余额到本地
            SetSaveSpareJe(dStockQty, -iQty, sPosBillNo, mKInterID, dMemberTimeID, dMemberTimeEntryID, dDetailID
                            , iDataType, FEntryID.ToString(), 92, 1, sBillNo);

            MessageBox.Show(sMsg, "提示：");
            nud_Qty.Select(0, nud_Qty.Value.ToString().Length);
            // The member ID is returned so ReturnBill can reload that member's cards.
            return MemberID;
        }

        private void ReturnBill(string BillNo)
        {
            try
            {
                // Finds the consumption record by the FBillNo that SetSaveSpareJe stored. Single
                // quotes are doubled inside the literal. If several rows share the number, the
                // first one is used.
                string sql = string.Format("select * from VIP_SpareJe where FBillNo='{0}'", (BillNo ?? "").Replace("'", "''"));
                DataTable dt = DataHelperLocal.GetDataTable(sql);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("未找到要退的订单");
                    return;
                }

                // mInterID is the POS bill made at consumption. A positive value is reversed, and
                // the returned bill ID goes into mKInterID so that it is cancelled if the refund
                // fails and written into the refund's local record.
                Int64 mInterID = CommFunc.ConvertDBNullToInt64(dt.Rows[0]["mInterID"]);//充值pos单号
                mKInterID = 0;
                if (mInterID > 0)
                {
                    mKInterID = SysDataService.ReturnPosBill(mInterID);//返回POS销售订单号
                }
                // The member comes from the record and not from the screen, so a refund works
                // without loading the member first.
                dMemberID = CommFunc.ConvertDBNullToInt64(dt.Rows[0]["mVIPID"]);
                iDataType = 3;//消费退单
                Int64 iMemberID = setSpareJeRefund(dt.Rows[0]);
                // If the refund failed, 0 is returned: the reversed POS bill is cancelled, and
                // GetVipInfo then looks the member up from txtSendKey instead.
                if (iMemberID == 0) SysMemberService.SetPosBlllCancel(mKInterID);
                GetVipInfo(iMemberID, 0, true);
            }
            catch (System.Exception ex)
            {
                ////鼎新出错，取消pos单.
                SysMemberService.SetPosBlllCancel(mKInterID);
                MessageBox.Show(ex.Message, "提示：");
            }
        }
        private void nud_Qty_Enter(object sender, EventArgs e)
        {
            // Selecting the whole value means typing 3 over a shown 1 gives 3, not 13.
            nud_Qty.Select(0, nud_Qty.Value.ToString().Length);
        }

        private void nud_Qty_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    // Enter in the quantity box consumes only when the bound card table has rows.
                    DataTable dt = (DataTable)binDetail.DataSource;
                    if (dt.Rows.Count > 0)
                    {
                        btnSpareJe_Click(null, null);
                    }
                    break;
            }
        }

        private void gridPos_DoubleClick(object sender, EventArgs e)
        {
            // Double-click consumes only with a loaded member and at least one card, the same
            // guard btnSpareJe_Click applies.
            if (binDetail.Count > 0 && dMemberID > 0)
            {
                btnSpareJe_Click(null, null);
            }
        }

        private void btn_GetMember_Click(object sender, EventArgs e)
        {
            // An empty entry does nothing. Otherwise the text is looked up the same way as the
            // read-card button.
            this.txtSendKey.Text = SysFunction.GetInpurCharKey(this, "请输入", "会员卡号/手机号:", false);
            if (this.txtSendKey.Text != "")
                btnGetVipCard_Click(null, null);
        }

        private void btn_return_Click(object sender, EventArgs e)
        {
            using (frmInputCharKey f = new frmInputCharKey())
            {
                f.Owner = this;
                f.Text = "次卡消费退单";
                f.lbFlag.Text = "请输入要退的消费单号:";
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The bill number typed here is the FBillNo that ReturnBill searches in
                    // VIP_SpareJe.
                    string sendstr = f.txtSendKey.Text;
                    ReturnBill(sendstr);
                }
            }
        }

        //次卡调整
        private void btn_MtJoin_Click(object sender, EventArgs e)
        {
            // The selected card row goes to frmSetMtTotalJoin. On OK the member is reloaded so the
            // grid shows the counts the adjustment produced.
            if (binDetail.Count < 1 || dMemberID < 0)
            {
                MessageBox.Show("没有选择次卡，无法消费！");
                return;
            }

            DataRow dr_mtcard = ((DataRowView)binDetail.Current).Row;
            using (frmSetMtTotalJoin sFrm = new frmSetMtTotalJoin(txtCardNo.Text, txtUserName.Text, txtTelephone.Text))
            {
                sFrm.dr_stock = dr_mtcard;
                if (sFrm.ShowDialog() == DialogResult.OK)
                {
                    GetVipInfo(dMemberID, 0, true);
                }
            }
        }

        private void btn_GetEmployee_Click(object sender, EventArgs e)
        {
            frmSelEmployee sFrm = new frmSelEmployee();
            if (sFrm.ShowDialog() == DialogResult.OK)
            {
                txt_Employee.Tag = sFrm.FItemID.ToString();
                txt_Employee.Text = sFrm.FName.ToString();

                // A_GetEmployee first clears the text and Tag, then refills them from the local
                // Employee row with this EmID. A missing row leaves Tag at "0".
                A_GetEmployee(sFrm.FItemID.ToString(), 1);
            }
            sFrm.Dispose();
            txtSendKey.Focus();
        }

        private void A_GetEmployee(string sEmpID, int FItemFlag)
        {
            // The fields are cleared first, so a failed lookup leaves no salesperson and Tag "0".
            // FItemFlag 0 matches by code (emzdm), and 1 matches by numeric EmID, where text that
            // is not a number parses to 0. Other values run the query without a filter and take
            // the first row.
            lbl_Employee.Text = "";
            txt_Employee.Text = "";
            txt_Employee.Tag = "0";
            if (sEmpID == "")
                return;
            string sSql = "select * from Employee";
            if (FItemFlag == 0)
                sSql += " where FDeleted >= 0 and FState = 1 and emzdm = '" + (sEmpID ?? "").Replace("'", "''") + "'";
            if (FItemFlag == 1)
            {
                long lEmpID = 0;
                long.TryParse(sEmpID, out lEmpID);
                sSql += " where FDeleted >= 0 and FState = 1 and EmID = " + lEmpID;
            }
            DataTable Employee = DataHelperLocal.GetDataTable(sSql);
            if (Employee.Rows.Count > 0)
            {
                DataRow CurrentRow = Employee.Rows[0];
                // The label shows emmc, the box shows emzdm, and Tag keeps EmID, which
                // btnSpareJe_Click reads as the salesperson.
                lbl_Employee.Text = CommFunc.ConvertDBNullToString(CurrentRow["emmc"].ToString());
                txt_Employee.Text = CommFunc.ConvertDBNullToString(CurrentRow["emzdm"].ToString());
                txt_Employee.Tag = CommFunc.ConvertDBNullToString(CurrentRow["EmID"].ToString());

                txtSendKey.Focus();
            }
            else
            {
                MessageBox.Show(this, "没此导购员,请检查!", "提示");
                txt_Employee.Focus();
            }
        }

        #region 取消注销次卡/注销完本会员的次卡/注销完本门店次卡
        private void btnlTimeLogout_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            b.FlatAppearance.BorderSize = 0;
            // The menu opens in screen coordinates, 160 px left of the button and 38 px below its
            // top edge.
            Point ssPoint = b.PointToScreen(new Point(0, 0));
            ssPoint.X -= 160;
            ssPoint.Y += 38;
            met_Menu.Show(ssPoint);
            txtSendKey.Focus();
        }

        private void SetMemberAmount(DataTable dt)
        {
            SysMemberService sService = new SysMemberService();
            // Each returned row updates that member's stored amount, uses and points, so a batch
            // deregistration refreshes every affected member locally.
            foreach (DataRow ssdr in dt.Rows)
            {
                Int64 iMemberID = CommFunc.ConvertDBNullToBtInt(ssdr["FItemID"]);
                decimal dBalance = CommFunc.ConvertDBNullToDecimal(ssdr["FStockQty"]);
                decimal dAmount = CommFunc.ConvertDBNullToDecimal(ssdr["FAmount"]);
                decimal dQty = CommFunc.ConvertDBNullToDecimal(ssdr["FQty"]);
                decimal dIntegral = CommFunc.ConvertDBNullToDecimal(ssdr["FPoint"]);
                sService.SavePosBase_MemberAmount(iMemberID, dAmount, dQty, dIntegral);
            }
        }

        private void tsm_deltime_Click(object sender, EventArgs e)
        {
            // The overlay goes up before the checks, and the finally block hides it on every exit,
            // including the early returns.
            cmd.ShowOpaqueLayer(pnl_Main, 125, true);
            btnSpareJe.Enabled = false;
            try
            {
                if (binDetail.Count < 1 || dMemberID < 0)
                {
                    MessageBox.Show("没有选择次卡，无法注销！");
                    return;
                }

                DataRow dr = ((DataRowView)binDetail.Current).Row;
                string sText = "确认要注销[" + CommFunc.ConvertDBNullToString(dr["FName"]) + "]次卡吗？";
                if (!bQRCodeFlag)
                {
                    if (MessageBox.Show(sText, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return;
                    }
                }

                Int64 mMemberID = CommFunc.ConvertDBNullToInt64(dr["FMemberID"]);
                Int64 mEntryID = CommFunc.ConvertDBNullToInt64(dr["FEntryID"]);
                // Mode 1 deregisters the single card identified by the selected row's FMemberID
                // and FEntryID.
                DataTable dt = SysWcfSeviceMember.SetMemberTimeLogout(1, mMemberID, mEntryID);//1.注销ERP会员次卡
                if (dt == null)
                {
                    MessageBox.Show("提交失败!请确定网络畅通,重新提交");
                    return;
                }
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("提交失败!没有可注销的次卡或无法获取到返回值。");
                    return;
                }
                SetMemberAmount(dt);
                if (dMemberID > 0)
                    GetVipInfo(dMemberID, 0, false);
                MessageBox.Show("次卡注销完成。");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示：");
            }
            finally
            {
                cmd.HideOpaqueLayer();
                btnSpareJe.Enabled = true;
            }
        }

        private void tsm_deltimevip_Click(object sender, EventArgs e)
        {
            cmd.ShowOpaqueLayer(pnl_Main, 125, true);
            btnSpareJe.Enabled = false;
            try
            {
                if (binDetail.Count < 1 || dMemberID < 0)
                {
                    MessageBox.Show("没有选择次卡，无法注销！");
                    return;
                }

                DataRow dr = ((DataRowView)binDetail.Current).Row;
                string sText = "确认要注销该会员所有过期的次卡吗？";
                if (!bQRCodeFlag)
                {
                    if (MessageBox.Show(sText, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return;
                    }
                }

                Int64 mMemberID = CommFunc.ConvertDBNullToInt64(dr["FMemberID"]);
                // Mode 2 sends only the member ID from the selected row, with entry 0. The service
                // decides which of that member's cards are deregistered.
                DataTable dt = SysWcfSeviceMember.SetMemberTimeLogout(2, mMemberID, 0);//2.注销ERP所有次卡
                if (dt == null)
                {
                    MessageBox.Show("提交失败!请确定网络畅通,重新提交");
                    return;
                }
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("提交失败!没有可注销的次卡或无法获取到返回值。");
                    return;
                }
                SetMemberAmount(dt);
                if (dMemberID > 0)
                    GetVipInfo(dMemberID, 0, false);
                MessageBox.Show("次卡注销完成。");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示：");
            }
            finally
            {
                cmd.HideOpaqueLayer();
                btnSpareJe.Enabled = true;
            }
        }

        private void tsm_deltimeall_Click(object sender, EventArgs e)
        {
            cmd.ShowOpaqueLayer(pnl_Main, 125, true);
            btnSpareJe.Enabled = false;
            try
            {
                string sText = "确认要注销本店所有过期的次卡吗？";
                if (!bQRCodeFlag)
                {
                    if (MessageBox.Show(sText, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return;
                    }
                }

                // Mode 3 sends no member or entry, so no card needs to be selected. The screen is
                // reloaded only if a member is currently loaded.
                DataTable dt = SysWcfSeviceMember.SetMemberTimeLogout(3, 0, 0);//3.注销本店所有会员过期次卡
                if (dt == null)
                {
                    MessageBox.Show("提交失败!请确定网络畅通,重新提交");
                    return;
                }
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("提交失败!没有可注销的次卡或无法获取到返回值。");
                    return;
                }
                SetMemberAmount(dt);
                if (dMemberID > 0)
                    GetVipInfo(dMemberID, 0, false);
                MessageBox.Show("次卡注销完成。");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示：");
            }
            finally
            {
                cmd.HideOpaqueLayer();
                btnSpareJe.Enabled = true;
            }
        }

        private void chb_AutoPrint_Click(object sender, EventArgs e)
        {
            // CheckBox toggles Checked before raising Click, so the value saved as "True" or
            // "False" is the new state that Load reads back.
            API.IniWriteValue("Local", "AutoPrintMt", this.chb_AutoPrint.Checked.ToString(), API.sIniFile);
        }
        #endregion
    }
}
