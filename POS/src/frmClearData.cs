/*
 * A Windows Forms dialog that wipes chosen local tables and rewinds their download markers in
 * t_DataExchange. The main path is btnConn_Click. It runs one SQL statement at a time through
 * DataHelperLocal, in a fixed order for each checked box, and gathers any returned text in sqlMsg.
 * It then re-checks the current shift and user held in SysVar and calls SysClass.SetDataExchange.
 * Three other buttons each act alone: one rewinds every marker except GoodLocaImg behind a
 * password, one empties t_WebServiceLog, and one rewinds only the GoodLocaImg time, while
 * select-all just ticks boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
	/// <summary>
	/// Dialog that deletes the checked kinds of local data and zeroes their t_DataExchange markers
	/// so the next sync downloads them again.
	/// </summary>
	public class frmClearData : System.Windows.Forms.Form
	{
		#region 窗体变量
		private System.Windows.Forms.GroupBox gbxBase;
		private System.Windows.Forms.GroupBox gbxBill;
		private System.Windows.Forms.CheckBox chkProduct;
		private System.Windows.Forms.CheckBox chkVip;
		private System.Windows.Forms.CheckBox chkStock;
		private System.Windows.Forms.CheckBox chkHandlers;
		private System.Windows.Forms.CheckBox chkEmployee;
		private System.Windows.Forms.CheckBox chkPOSInfo;
		private System.Windows.Forms.CheckBox chkClass;
		private System.Windows.Forms.CheckBox chkPosTemp;
		private System.Windows.Forms.CheckBox chkPos;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnConn;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// These two pickers bound the sales delete under chkPos; no other box in this form reads
        /// them.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dt2;
        private System.Windows.Forms.DateTimePicker dt1;
        private System.Windows.Forms.Label label1;
        private Button btnSetDown;
        private CheckBox chb_SalesPr;
        private CheckBox chb_MallBill;
        private CheckBox chb_paytype;
        private Button btn_ClearLog;
        private CheckBox chb_MemberDeposit;
        private Button btn_SelectAll;
        private Button button1;
        private System.ComponentModel.IContainer components = null;
		#endregion

		#region 构造函数
		/// <summary>
		/// InitializeComponent must run first, since it creates every control and hooks up the
		/// Click and Load handlers the rest of the class relies on.
		/// </summary>
		public frmClearData()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		#endregion

		#region 窗体处理
        /// <summary>
        /// Closes the dialog without running anything; statements already run by other buttons stay
        /// applied.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs only after a Yes answer. Each checked box adds its deletes and marker resets in the
        /// order below. The shift and user checks in the middle run on every pass, and
        /// SetDataExchange plus the final message end every pass that throws no exception.
        /// </summary>
        private void btnConn_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("确定要清理所选择的数据吗?", "询问",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // Text returned by ExecuteSQL is appended here for the statements that add to it, and
            // at the end it is shown in place of the success message.
            string sqlMsg = "";
            try
            {
                string sSQL = "select 1 as FReslut ";
                // dt1.Value and dt2.Value are turned into text by DateTime.ToString under the
                // current culture, so the database must be able to read that format as a date.
                if (chkPos.Checked)
                {
                    // Both ends of the range are inclusive. On load dt2 is set to the current
                    // time, and dt1 starts at 1999-01-01, so by default every sale up to now is
                    // deleted.
                    sSQL = " Delete from pr_PosK where PPOSDate >='" + dt1.Value + "' and PPOSDate <='" + dt2.Value + "' ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    // Shift rows whose KInterID is 0 or less are kept, even when they fall inside
                    // the range.
                    sSQL = " Delete from Pr_PosClass where (KInterID > 0) and BeginTime >='" + dt1.Value + "' and BeginTime <='" + dt2.Value + "' ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    // This must run after the pr_PosK delete. It removes detail lines whose header
                    // is now gone, whatever their date.
                    sSQL = "DELETE from Pr_PosMx where MInterID not in (Select KInterID from Pr_PosK)";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    // Payment rows are cleaned up the same way, so this also depends on running
                    // after the header delete.
                    sSQL = "DELETE from Pr_PosPay where MInterID not in (Select KInterID from Pr_PosK)";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                }
                // Price detail rows go before the promotion table. Markers 13 and 15 are then
                // zeroed, and that reset's result is kept in sqlMsg, unlike the resets in the
                // base-data blocks further down.
                if(chb_SalesPr.Checked)
                {
                    sSQL = "DELETE FROM y_AdjPriceDetail ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "DELETE FROM t_SalesPromotion ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "Update t_DataExchange set FLastID = 0,FLastTime = 0 where FItemID = 13 or FItemID = 15";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                }
                // Details are removed before headers, and no t_DataExchange row is reset for held
                // orders.
                if (chkPosTemp.Checked)
                {
                    sSQL = " Delete from Temp_Pr_PosMx ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = " Delete from Temp_Pr_PosK ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                }
                // Mall details go before masters, then marker 10 is zeroed with its result kept in
                // sqlMsg.
                if (chb_MallBill.Checked)
                {
                    sSQL = " Delete from y_Mall_Detail ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = " Delete from y_Mall_Master ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "Update t_DataExchange set FLastID = 0,FLastTime = 0 where FItemID = 10";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                }
                // Only the recharge table is emptied and no marker is reset, whereas the member
                // block below clears this same table and also resets seven markers.
                if (chb_MemberDeposit.Checked)
                {
                    sSQL = " Delete from VIP_SpareJe ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                }
                // This check runs on every cleanup, even when no box is checked. If the open
                // shift's row is gone, iClassID drops to 0 and the cashier must start a new shift.
                sSQL = "SELECT * FROM Pr_PosClass WHERE KInterID =" + SysVar.iClassID.ToString();
                // The Pr_PosClass delete runs earlier in this method, so a current shift with
                // KInterID above 0 whose BeginTime falls in the chosen range is already gone when
                // this query runs.
                bool bl = DataHelperLocal.CheckData(sSQL);
                if (!bl)
                {
                    SysVar.iClassID = 0;
                    MessageBox.Show("当前班次已被清除，请重新当班再进行收银！");
                }
                // With no logged-in user, the lowest haID in handlers becomes the current user.
                // Marker 3 is zeroed so that table downloads again.
                if (SysVar.iUserID == 0)
                {
                    // The lowest haID is read before the chkHandlers block below empties handlers,
                    // so it comes from the rows present when this run started. Marker 3 is zeroed
                    // again there if that box is checked.
                    sSQL = "SELECT Min(haID) as FItemID FROM handlers";
                    SysVar.iUserID = Convert.ToInt32(DataHelperLocal.GetValue(sSQL).ToString());
                    sSQL = "Update t_DataExchange set FLastID = 0,FLastTime = 0 where FItemID = 3";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                }

                sSQL = "";
                // chkClass drives two separate deletes: first the web-service log, the same table
                // btn_ClearLog empties, then class rows with FItemID above 0. Neither one resets a
                // marker.
                if (chkClass.Checked)
                {
                    sSQL = " DELETE FROM t_WebServiceLog ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                }

                if (chkClass.Checked)
                {
                    sSQL = " DELETE FROM B_ClassInfo WHERE (FItemID > 0) ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                }

                if (chkEmployee.Checked)
                {
                    sSQL = " DELETE FROM Employee ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    // Only the delete's result goes into sqlMsg. A message from this marker reset
                    // never reaches the final prompt.
                    sSQL = "UPDATE t_DataExchange SET FLastID = 0, FLastTime = 0 where FItemID = 12";
                    DataHelperLocal.ExecuteSQL(sSQL);
                }

                // Marker 3 is zeroed here together with marker 4, on top of the reset in the
                // no-user branch above.
                if (chkHandlers.Checked)
                {
                    sSQL = " DELETE FROM Handlers";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "UPDATE t_DataExchange SET FLastID = 0, FLastTime = 0 where FItemID = 3 or FItemID = 4";
                    DataHelperLocal.ExecuteSQL(sSQL);
                }
                if (chkStock.Checked)
                {
                    sSQL = " DELETE FROM Storage ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "UPDATE t_DataExchange SET FLastID = 0, FLastTime = 0 where FItemID = 5";
                    DataHelperLocal.ExecuteSQL(sSQL);
                }

                if (chb_paytype.Checked)
                {
                    sSQL = " DELETE FROM PayTypeInfo ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "UPDATE t_DataExchange SET FLastID = 0, FLastTime = 0 where FItemID = 6";
                    DataHelperLocal.ExecuteSQL(sSQL);
                }

                // Seven member-related tables are emptied one by one, each result appended to
                // sqlMsg. One statement then zeroes seven markers: 8, 9, 11, 14, 17, 18 and 20.
                if (chkVip.Checked)
                {
                    sSQL = " DELETE FROM VIP_UserInfo";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "Delete from VIP_Group";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "Delete from VIP_PileRule ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "Delete from y_AdjPointDetail ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "Delete from t_MemberDepositGive ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "Delete from t_MemberTimeGive ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    // Clearing members also clears VIP_SpareJe, the same table that
                    // chb_MemberDeposit clears on its own.
                    sSQL = " Delete from VIP_SpareJe ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    // The line break and spaces inside this string are only whitespace to SQL, so
                    // all seven FItemID tests stay in one WHERE clause joined by OR.
                    sSQL = "UPDATE t_DataExchange SET FLastID = 0, FLastTime = 0 where FItemID = 8 or FItemID = 9 \r\n                                or FItemID = 11 or FItemID = 14 or FItemID = 17 or FItemID = 18 or FItemID=20";
                    DataHelperLocal.ExecuteSQL(sSQL);
                }

                if (chkProduct.Checked)
                {

                    // Goods with FItemID 1 or below are kept. Categories and brands are deleted in
                    // full.
                    sSQL = " DELETE FROM ProductK where FItemID > 1 ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "DELETE FROM ProductLb ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    sSQL = "DELETE FROM ProductBrand ";
                    sqlMsg += DataHelperLocal.ExecuteSQL(sSQL);
                    // Markers 1, 2 and 16 are zeroed in a single statement.
                    sSQL = "UPDATE t_DataExchange SET FLastID = 0, FLastTime = 0 where FItemID = 1 or FItemID = 2 or FItemID = 16";
                    DataHelperLocal.ExecuteSQL(sSQL);
                }

                // This runs after all marker resets, whether or not anything was cleared.
                SysClass sys = new SysClass();
                sys.SetDataExchange();
                // sqlMsg joins whatever ExecuteSQL returned for the collected statements. An empty
                // result means none of them returned text.
                if (sqlMsg == "")
                {
                    MessageBox.Show("数据清理完成！");
                }
                else
                {
                    // This is shown as-is, with no success text, whenever any appended call
                    // returned text.
                    MessageBox.Show(sqlMsg);
                }
            }
            catch (Exception E)
            {
                // An exception stops the remaining steps. Statements that already ran are not
                // undone here.
                MessageBox.Show(E.Message, "错误");
            }
        }

        /// <summary>
        /// dt2 displays in Short format, so the picker shows only a date, but Value keeps the time
        /// of day. The text built in btnConn_Click therefore carries that time as the upper bound.
        /// </summary>
        private void frmClearData_Load(object sender, System.EventArgs e)
        {
            // This puts the end of the range at the moment the dialog opens. Sales recorded after
            // that are not covered unless dt2 is changed.
            dt2.Value = DateTime.Now;
        }


        /// <summary>
        /// Rewinds download markers only and deletes no data. The typed text must equal the fixed
        /// literal below; any other input shows an error and nothing else happens. There is no
        /// try/catch here, so an exception from these calls leaves the handler.
        /// </summary>
        private void btnSetDown_Click(object sender, EventArgs e)
        {
            string Pwd = SysFunction.GetInpurCharKey(this, "输入密码", "请输入密码:", true);
            if (Pwd != "159357")
            {
                MessageBox.Show("提示:请输入密码错误.");
            }
            else
            {
                if (MessageBox.Show("确定要清除所有下载记录吗?", "询问",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                          MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // This zeroes every download marker except GoodLocaImg. Image markers are reset
                // separately by button1_Click.
                string sSQL = "UPDATE t_DataExchange SET FLastID = 0, FLastTime = 0 where FTableName <> 'GoodLocaImg'";
                // The return value is ignored, so the completion message appears whatever this
                // statement returned.
                DataHelperLocal.ExecuteSQL(sSQL);

                SysClass sys = new SysClass();
                sys.SetDataExchange();

                MessageBox.Show("数据清理完成！");
            }
           
        }

        /// <summary>
        /// Empties t_WebServiceLog on its own, with no marker reset and no SetDataExchange call;
        /// chkClass in btnConn_Click clears the same table.
        /// </summary>
        private void btn_ClearLog_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除所有前台日志吗?", "询问",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            string sSQL = "delete from t_WebServiceLog";
            DataHelperLocal.ExecuteSQL(sSQL);
            MessageBox.Show("数据清理完成！");
        }
        #endregion

        #region Dispose
        /// <summary>
        /// The designer container is disposed only on the Dispose() path, and Form.Dispose is
        /// called in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer-built layout. The base-data boxes go in gbxBase, and the sales date range and
        /// bill boxes go in gbxBill. Six buttons and the Load handler are wired here, chkPOSInfo is
        /// created disabled, and dt1 starts at midnight of its preset date.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbxBase = new System.Windows.Forms.GroupBox();
            this.chb_paytype = new System.Windows.Forms.CheckBox();
            this.chb_SalesPr = new System.Windows.Forms.CheckBox();
            this.chkProduct = new System.Windows.Forms.CheckBox();
            this.chkVip = new System.Windows.Forms.CheckBox();
            this.chkStock = new System.Windows.Forms.CheckBox();
            this.chkHandlers = new System.Windows.Forms.CheckBox();
            this.chkEmployee = new System.Windows.Forms.CheckBox();
            this.chkPOSInfo = new System.Windows.Forms.CheckBox();
            this.chkClass = new System.Windows.Forms.CheckBox();
            this.gbxBill = new System.Windows.Forms.GroupBox();
            this.chb_MemberDeposit = new System.Windows.Forms.CheckBox();
            this.chb_MallBill = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dt2 = new System.Windows.Forms.DateTimePicker();
            this.dt1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.chkPosTemp = new System.Windows.Forms.CheckBox();
            this.chkPos = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnConn = new System.Windows.Forms.Button();
            this.btnSetDown = new System.Windows.Forms.Button();
            this.btn_ClearLog = new System.Windows.Forms.Button();
            this.btn_SelectAll = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.gbxBase.SuspendLayout();
            this.gbxBill.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxBase
            // 
            this.gbxBase.Controls.Add(this.chb_paytype);
            this.gbxBase.Controls.Add(this.chb_SalesPr);
            this.gbxBase.Controls.Add(this.chkProduct);
            this.gbxBase.Controls.Add(this.chkVip);
            this.gbxBase.Controls.Add(this.chkStock);
            this.gbxBase.Controls.Add(this.chkHandlers);
            this.gbxBase.Controls.Add(this.chkEmployee);
            this.gbxBase.Controls.Add(this.chkPOSInfo);
            this.gbxBase.Controls.Add(this.chkClass);
            this.gbxBase.Location = new System.Drawing.Point(12, 12);
            this.gbxBase.Name = "gbxBase";
            this.gbxBase.Size = new System.Drawing.Size(661, 128);
            this.gbxBase.TabIndex = 0;
            this.gbxBase.TabStop = false;
            this.gbxBase.Text = "基础数据";
            // 
            // chb_paytype
            // 
            this.chb_paytype.AutoSize = true;
            this.chb_paytype.Location = new System.Drawing.Point(478, 30);
            this.chb_paytype.Name = "chb_paytype";
            this.chb_paytype.Size = new System.Drawing.Size(72, 16);
            this.chb_paytype.TabIndex = 8;
            this.chb_paytype.Text = "付款方式";
            this.chb_paytype.UseVisualStyleBackColor = true;
            // 
            // chb_SalesPr
            // 
            this.chb_SalesPr.AutoSize = true;
            this.chb_SalesPr.Location = new System.Drawing.Point(478, 61);
            this.chb_SalesPr.Name = "chb_SalesPr";
            this.chb_SalesPr.Size = new System.Drawing.Size(72, 16);
            this.chb_SalesPr.TabIndex = 7;
            this.chb_SalesPr.Text = "促销单据";
            this.chb_SalesPr.UseVisualStyleBackColor = true;
            // 
            // chkProduct
            // 
            this.chkProduct.AutoSize = true;
            this.chkProduct.Location = new System.Drawing.Point(257, 92);
            this.chkProduct.Name = "chkProduct";
            this.chkProduct.Size = new System.Drawing.Size(72, 16);
            this.chkProduct.TabIndex = 6;
            this.chkProduct.Text = "商品资料";
            this.chkProduct.UseVisualStyleBackColor = true;
            // 
            // chkVip
            // 
            this.chkVip.AutoSize = true;
            this.chkVip.Location = new System.Drawing.Point(257, 61);
            this.chkVip.Name = "chkVip";
            this.chkVip.Size = new System.Drawing.Size(72, 16);
            this.chkVip.TabIndex = 5;
            this.chkVip.Text = "会员资料";
            this.chkVip.UseVisualStyleBackColor = true;
            // 
            // chkStock
            // 
            this.chkStock.AutoSize = true;
            this.chkStock.Location = new System.Drawing.Point(257, 32);
            this.chkStock.Name = "chkStock";
            this.chkStock.Size = new System.Drawing.Size(72, 16);
            this.chkStock.TabIndex = 4;
            this.chkStock.Text = "仓库资料";
            this.chkStock.UseVisualStyleBackColor = true;
            // 
            // chkHandlers
            // 
            this.chkHandlers.AutoSize = true;
            this.chkHandlers.Location = new System.Drawing.Point(478, 92);
            this.chkHandlers.Name = "chkHandlers";
            this.chkHandlers.Size = new System.Drawing.Size(72, 16);
            this.chkHandlers.TabIndex = 3;
            this.chkHandlers.Text = "系统用户";
            this.chkHandlers.UseVisualStyleBackColor = true;
            // 
            // chkEmployee
            // 
            this.chkEmployee.AutoSize = true;
            this.chkEmployee.Location = new System.Drawing.Point(16, 92);
            this.chkEmployee.Name = "chkEmployee";
            this.chkEmployee.Size = new System.Drawing.Size(60, 16);
            this.chkEmployee.TabIndex = 2;
            this.chkEmployee.Text = "导购员";
            this.chkEmployee.UseVisualStyleBackColor = true;
            // 
            // chkPOSInfo
            // 
            this.chkPOSInfo.AutoSize = true;
            this.chkPOSInfo.Enabled = false;
            this.chkPOSInfo.Location = new System.Drawing.Point(16, 61);
            this.chkPOSInfo.Name = "chkPOSInfo";
            this.chkPOSInfo.Size = new System.Drawing.Size(60, 16);
            this.chkPOSInfo.TabIndex = 1;
            this.chkPOSInfo.Text = "机台号";
            this.chkPOSInfo.UseVisualStyleBackColor = true;
            // 
            // chkClass
            // 
            this.chkClass.AutoSize = true;
            this.chkClass.Location = new System.Drawing.Point(16, 32);
            this.chkClass.Name = "chkClass";
            this.chkClass.Size = new System.Drawing.Size(72, 16);
            this.chkClass.TabIndex = 0;
            this.chkClass.Text = "班次信息";
            this.chkClass.UseVisualStyleBackColor = true;
            // 
            // gbxBill
            // 
            this.gbxBill.Controls.Add(this.chb_MemberDeposit);
            this.gbxBill.Controls.Add(this.chb_MallBill);
            this.gbxBill.Controls.Add(this.label2);
            this.gbxBill.Controls.Add(this.dt2);
            this.gbxBill.Controls.Add(this.dt1);
            this.gbxBill.Controls.Add(this.label1);
            this.gbxBill.Controls.Add(this.chkPosTemp);
            this.gbxBill.Controls.Add(this.chkPos);
            this.gbxBill.Location = new System.Drawing.Point(12, 156);
            this.gbxBill.Name = "gbxBill";
            this.gbxBill.Size = new System.Drawing.Size(661, 111);
            this.gbxBill.TabIndex = 1;
            this.gbxBill.TabStop = false;
            this.gbxBill.Text = "单据数据";
            // 
            // chb_MemberDeposit
            // 
            this.chb_MemberDeposit.AutoSize = true;
            this.chb_MemberDeposit.Location = new System.Drawing.Point(129, 74);
            this.chb_MemberDeposit.Name = "chb_MemberDeposit";
            this.chb_MemberDeposit.Size = new System.Drawing.Size(96, 16);
            this.chb_MemberDeposit.TabIndex = 19;
            this.chb_MemberDeposit.Text = "会员充值明细";
            this.chb_MemberDeposit.UseVisualStyleBackColor = true;
            // 
            // chb_MallBill
            // 
            this.chb_MallBill.AutoSize = true;
            this.chb_MallBill.Location = new System.Drawing.Point(16, 74);
            this.chb_MallBill.Name = "chb_MallBill";
            this.chb_MallBill.Size = new System.Drawing.Size(96, 16);
            this.chb_MallBill.TabIndex = 18;
            this.chb_MallBill.Text = "商城所有单据";
            this.chb_MallBill.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(281, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 17;
            this.label2.Text = "至";
            // 
            // dt2
            // 
            this.dt2.CustomFormat = "yyyy-MM-dd";
            this.dt2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt2.Location = new System.Drawing.Point(304, 36);
            this.dt2.Name = "dt2";
            this.dt2.Size = new System.Drawing.Size(91, 21);
            this.dt2.TabIndex = 16;
            // 
            // dt1
            // 
            this.dt1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dt1.Location = new System.Drawing.Point(180, 36);
            this.dt1.Name = "dt1";
            this.dt1.Size = new System.Drawing.Size(95, 21);
            this.dt1.TabIndex = 15;
            this.dt1.Value = new System.DateTime(1999, 1, 1, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(127, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "时间段:";
            // 
            // chkPosTemp
            // 
            this.chkPosTemp.AutoSize = true;
            this.chkPosTemp.Location = new System.Drawing.Point(478, 36);
            this.chkPosTemp.Name = "chkPosTemp";
            this.chkPosTemp.Size = new System.Drawing.Size(84, 16);
            this.chkPosTemp.TabIndex = 13;
            this.chkPosTemp.Text = "所有挂起单";
            this.chkPosTemp.UseVisualStyleBackColor = true;
            // 
            // chkPos
            // 
            this.chkPos.AutoSize = true;
            this.chkPos.Location = new System.Drawing.Point(16, 39);
            this.chkPos.Name = "chkPos";
            this.chkPos.Size = new System.Drawing.Size(96, 16);
            this.chkPos.TabIndex = 12;
            this.chkPos.Text = "前台零售数据";
            this.chkPos.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(581, 286);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 35);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "取消(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnConn
            // 
            this.btnConn.Location = new System.Drawing.Point(490, 286);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new System.Drawing.Size(84, 35);
            this.btnConn.TabIndex = 2;
            this.btnConn.Text = "清理(&Y)";
            this.btnConn.UseVisualStyleBackColor = true;
            this.btnConn.Click += new System.EventHandler(this.btnConn_Click);
            // 
            // btnSetDown
            // 
            this.btnSetDown.Location = new System.Drawing.Point(11, 286);
            this.btnSetDown.Name = "btnSetDown";
            this.btnSetDown.Size = new System.Drawing.Size(98, 35);
            this.btnSetDown.TabIndex = 4;
            this.btnSetDown.Text = "清除下载记录";
            this.btnSetDown.UseVisualStyleBackColor = true;
            this.btnSetDown.Click += new System.EventHandler(this.btnSetDown_Click);
            // 
            // btn_ClearLog
            // 
            this.btn_ClearLog.Location = new System.Drawing.Point(113, 286);
            this.btn_ClearLog.Name = "btn_ClearLog";
            this.btn_ClearLog.Size = new System.Drawing.Size(98, 35);
            this.btn_ClearLog.TabIndex = 5;
            this.btn_ClearLog.Text = "清除前台日志";
            this.btn_ClearLog.UseVisualStyleBackColor = true;
            this.btn_ClearLog.Click += new System.EventHandler(this.btn_ClearLog_Click);
            // 
            // btn_SelectAll
            // 
            this.btn_SelectAll.Location = new System.Drawing.Point(395, 285);
            this.btn_SelectAll.Name = "btn_SelectAll";
            this.btn_SelectAll.Size = new System.Drawing.Size(88, 35);
            this.btn_SelectAll.TabIndex = 6;
            this.btn_SelectAll.Text = "全选";
            this.btn_SelectAll.UseVisualStyleBackColor = true;
            this.btn_SelectAll.Click += new System.EventHandler(this.btn_SelectAll_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(218, 286);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(123, 35);
            this.button1.TabIndex = 7;
            this.button1.Text = "清除拍照下载记录";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmClearData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 346);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_SelectAll);
            this.Controls.Add(this.btn_ClearLog);
            this.Controls.Add(this.btnSetDown);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConn);
            this.Controls.Add(this.gbxBill);
            this.Controls.Add(this.gbxBase);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClearData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据清理";
            this.Load += new System.EventHandler(this.frmClearData_Load);
            this.gbxBase.ResumeLayout(false);
            this.gbxBase.PerformLayout();
            this.gbxBill.ResumeLayout(false);
            this.gbxBill.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Only ticks boxes and resets dt1. It leaves dt2 as it is, never unticks anything and
        /// skips chkPOSInfo, and nothing is deleted until btnConn is confirmed.
        /// </summary>
        private void btn_SelectAll_Click(object sender, EventArgs e)
        {
            chkClass.Checked=true;
            chkEmployee.Checked = true;
            chkStock.Checked=true;
            chkVip.Checked=true;
            chkProduct.Checked=true;
            chb_paytype.Checked=true;
            chb_SalesPr.Checked=true;
            chkHandlers.Checked=true;
            chkPos.Checked=true;
            // dt1 goes back to its designer default, so select-all also covers every sales record
            // up to dt2.
            dt1.Value = CommFunc.ConvertDBNullToDateTime("1999-01-01");
            chkPosTemp.Checked = true;
            chb_MallBill.Checked = true;
            chb_MemberDeposit.Checked = true;
        }

        /// <summary>
        /// Unlike btnSetDown_Click, this asks for no password and does not call SetDataExchange
        /// after the update.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清除所有拍图下载记录吗?", "询问",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                          MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // Only FLastTime is zeroed here. FLastID keeps its value, unlike the resets elsewhere
            // in this form.
            string sSQL = "UPDATE t_DataExchange SET FLastTime = 0 where FTableName = 'GoodLocaImg'";
            DataHelperLocal.ExecuteSQL(sSQL);


            MessageBox.Show("数据清理完成！");
        }
	}
}
