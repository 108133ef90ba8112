namespace POS
{
    partial class frmSetBalance
    {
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
            this.cmsPay = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_ClearPay = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.lbl_Customize = new System.Windows.Forms.Label();
            this.lbl_QuickPass = new System.Windows.Forms.Label();
            this.lbl_OnCredit = new System.Windows.Forms.Label();
            this.lbl_Number20 = new System.Windows.Forms.Label();
            this.btnShe = new System.Windows.Forms.Button();
            this.lbl_NumberPoint = new System.Windows.Forms.Label();
            this.chb_PrintFlag = new System.Windows.Forms.CheckBox();
            this.chb_PointFlag = new System.Windows.Forms.CheckBox();
            this.lbl_menu = new System.Windows.Forms.Label();
            this.pnl_IntConvert = new ControlLib.NewPanel(this.components);
            this.btn_IntConvert = new System.Windows.Forms.Button();
            this.lbl_IntConvert = new System.Windows.Forms.Label();
            this.lbl_Coupon = new System.Windows.Forms.Label();
            this.lbl_wechatpay = new System.Windows.Forms.Label();
            this.lbl_alpay = new System.Windows.Forms.Label();
            this.lbl_online = new System.Windows.Forms.Label();
            this.lbl_bank = new System.Windows.Forms.Label();
            this.lbl_card = new System.Windows.Forms.Label();
            this.lbl_cash = new System.Windows.Forms.Label();
            this.lbl_backspace = new System.Windows.Forms.Label();
            this.lbl_Close = new System.Windows.Forms.Label();
            this.txtReduceAmount = new System.Windows.Forms.TextBox();
            this.txtDisAmount = new System.Windows.Forms.TextBox();
            this.txtCardNo = new System.Windows.Forms.TextBox();
            this.lbl_Yes = new System.Windows.Forms.Label();
            this.lbl_Number0 = new System.Windows.Forms.Label();
            this.lbl_Number3 = new System.Windows.Forms.Label();
            this.lbl_Number2 = new System.Windows.Forms.Label();
            this.lbl_Number1 = new System.Windows.Forms.Label();
            this.lbl_Number6 = new System.Windows.Forms.Label();
            this.lbl_Number5 = new System.Windows.Forms.Label();
            this.lbl_Number4 = new System.Windows.Forms.Label();
            this.lbl_Number9 = new System.Windows.Forms.Label();
            this.lbl_Number8 = new System.Windows.Forms.Label();
            this.lbl_Number7 = new System.Windows.Forms.Label();
            this.lbl_TicketPay = new System.Windows.Forms.Label();
            this.lbl_Number50 = new System.Windows.Forms.Label();
            this.lbl_Number100 = new System.Windows.Forms.Label();
            this.gridBalace = new System.Windows.Forms.DataGridView();
            this.FBtn_Del = new System.Windows.Forms.DataGridViewButtonColumn();
            this.mpayname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POS_PayJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPayFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblChangeAmt = new System.Windows.Forms.Label();
            this.lblRealAmt = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lbType = new System.Windows.Forms.Label();
            this.txtSendKey = new System.Windows.Forms.TextBox();
            this.cmsPay.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.pnl_IntConvert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBalace)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsPay
            // 
            this.cmsPay.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.cmsPay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_ClearPay});
            this.cmsPay.Name = "contextMenuStrip1";
            this.cmsPay.Size = new System.Drawing.Size(189, 32);
            // 
            // tsm_ClearPay
            // 
            this.tsm_ClearPay.Name = "tsm_ClearPay";
            this.tsm_ClearPay.Size = new System.Drawing.Size(188, 28);
            this.tsm_ClearPay.Text = "清空支付明细";
            this.tsm_ClearPay.Click += new System.EventHandler(this.tsm_ClearPay_Click);
            // 
            // pnl_Main
            // 
            this.pnl_Main.BackgroundImage = global::POS.Properties.Resources.SetCash3;
            this.pnl_Main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_Main.Controls.Add(this.lbl_Customize);
            this.pnl_Main.Controls.Add(this.lbl_QuickPass);
            this.pnl_Main.Controls.Add(this.lbl_OnCredit);
            this.pnl_Main.Controls.Add(this.lbl_Number20);
            this.pnl_Main.Controls.Add(this.btnShe);
            this.pnl_Main.Controls.Add(this.lbl_NumberPoint);
            this.pnl_Main.Controls.Add(this.chb_PrintFlag);
            this.pnl_Main.Controls.Add(this.chb_PointFlag);
            this.pnl_Main.Controls.Add(this.lbl_menu);
            this.pnl_Main.Controls.Add(this.pnl_IntConvert);
            this.pnl_Main.Controls.Add(this.lbl_Coupon);
            this.pnl_Main.Controls.Add(this.lbl_wechatpay);
            this.pnl_Main.Controls.Add(this.lbl_alpay);
            this.pnl_Main.Controls.Add(this.lbl_online);
            this.pnl_Main.Controls.Add(this.lbl_bank);
            this.pnl_Main.Controls.Add(this.lbl_card);
            this.pnl_Main.Controls.Add(this.lbl_cash);
            this.pnl_Main.Controls.Add(this.lbl_backspace);
            this.pnl_Main.Controls.Add(this.lbl_Close);
            this.pnl_Main.Controls.Add(this.txtReduceAmount);
            this.pnl_Main.Controls.Add(this.txtDisAmount);
            this.pnl_Main.Controls.Add(this.txtCardNo);
            this.pnl_Main.Controls.Add(this.lbl_Yes);
            this.pnl_Main.Controls.Add(this.lbl_Number0);
            this.pnl_Main.Controls.Add(this.lbl_Number3);
            this.pnl_Main.Controls.Add(this.lbl_Number2);
            this.pnl_Main.Controls.Add(this.lbl_Number1);
            this.pnl_Main.Controls.Add(this.lbl_Number6);
            this.pnl_Main.Controls.Add(this.lbl_Number5);
            this.pnl_Main.Controls.Add(this.lbl_Number4);
            this.pnl_Main.Controls.Add(this.lbl_Number9);
            this.pnl_Main.Controls.Add(this.lbl_Number8);
            this.pnl_Main.Controls.Add(this.lbl_Number7);
            this.pnl_Main.Controls.Add(this.lbl_TicketPay);
            this.pnl_Main.Controls.Add(this.lbl_Number50);
            this.pnl_Main.Controls.Add(this.lbl_Number100);
            this.pnl_Main.Controls.Add(this.gridBalace);
            this.pnl_Main.Controls.Add(this.lblChangeAmt);
            this.pnl_Main.Controls.Add(this.lblRealAmt);
            this.pnl_Main.Controls.Add(this.lblAmount);
            this.pnl_Main.Controls.Add(this.lbType);
            this.pnl_Main.Controls.Add(this.txtSendKey);
            this.pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(899, 620);
            this.pnl_Main.TabIndex = 70;
            // 
            // lbl_Customize
            // 
            this.lbl_Customize.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Customize.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(200)));
            this.lbl_Customize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_Customize.Location = new System.Drawing.Point(383, 126);
            this.lbl_Customize.Name = "lbl_Customize";
            this.lbl_Customize.Size = new System.Drawing.Size(117, 65);
            this.lbl_Customize.TabIndex = 74;
            this.lbl_Customize.Tag = "";
            this.lbl_Customize.Text = "自定义";
            this.lbl_Customize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Customize.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_QuickPass
            // 
            this.lbl_QuickPass.BackColor = System.Drawing.Color.Transparent;
            this.lbl_QuickPass.Location = new System.Drawing.Point(260, 126);
            this.lbl_QuickPass.Name = "lbl_QuickPass";
            this.lbl_QuickPass.Size = new System.Drawing.Size(117, 65);
            this.lbl_QuickPass.TabIndex = 73;
            this.lbl_QuickPass.Tag = "18";
            this.lbl_QuickPass.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_OnCredit
            // 
            this.lbl_OnCredit.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OnCredit.Location = new System.Drawing.Point(134, 126);
            this.lbl_OnCredit.Name = "lbl_OnCredit";
            this.lbl_OnCredit.Size = new System.Drawing.Size(116, 65);
            this.lbl_OnCredit.TabIndex = 72;
            this.lbl_OnCredit.Tag = "19";
            this.lbl_OnCredit.Click += new System.EventHandler(this.btnShe_Click);
            // 
            // lbl_Number20
            // 
            this.lbl_Number20.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number20.Location = new System.Drawing.Point(515, 126);
            this.lbl_Number20.Name = "lbl_Number20";
            this.lbl_Number20.Size = new System.Drawing.Size(116, 65);
            this.lbl_Number20.TabIndex = 71;
            this.lbl_Number20.Tag = "20";
            this.lbl_Number20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number100_MouseDown);
            // 
            // btnShe
            // 
            this.btnShe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShe.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btnShe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShe.FlatAppearance.BorderSize = 0;
            this.btnShe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShe.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnShe.ForeColor = System.Drawing.Color.White;
            this.btnShe.Location = new System.Drawing.Point(376, 577);
            this.btnShe.Margin = new System.Windows.Forms.Padding(0);
            this.btnShe.Name = "btnShe";
            this.btnShe.Size = new System.Drawing.Size(102, 36);
            this.btnShe.TabIndex = 70;
            this.btnShe.Tag = "19";
            this.btnShe.Text = "整单赊账";
            this.btnShe.UseVisualStyleBackColor = false;
            this.btnShe.Click += new System.EventHandler(this.btnShe_Click);
            // 
            // lbl_NumberPoint
            // 
            this.lbl_NumberPoint.BackColor = System.Drawing.Color.Transparent;
            this.lbl_NumberPoint.Location = new System.Drawing.Point(642, 497);
            this.lbl_NumberPoint.Name = "lbl_NumberPoint";
            this.lbl_NumberPoint.Size = new System.Drawing.Size(119, 66);
            this.lbl_NumberPoint.TabIndex = 52;
            this.lbl_NumberPoint.Tag = ".";
            this.lbl_NumberPoint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // chb_PrintFlag
            // 
            this.chb_PrintFlag.AutoSize = true;
            this.chb_PrintFlag.BackColor = System.Drawing.Color.Transparent;
            this.chb_PrintFlag.Checked = true;
            this.chb_PrintFlag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_PrintFlag.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_PrintFlag.ForeColor = System.Drawing.Color.White;
            this.chb_PrintFlag.Location = new System.Drawing.Point(179, 588);
            this.chb_PrintFlag.Name = "chb_PrintFlag";
            this.chb_PrintFlag.Size = new System.Drawing.Size(123, 20);
            this.chb_PrintFlag.TabIndex = 69;
            this.chb_PrintFlag.Text = "打印小票(F3)";
            this.chb_PrintFlag.UseVisualStyleBackColor = false;
            this.chb_PrintFlag.Enter += new System.EventHandler(this.chb_PointFlag_Enter);
            // 
            // chb_PointFlag
            // 
            this.chb_PointFlag.AutoSize = true;
            this.chb_PointFlag.BackColor = System.Drawing.Color.Transparent;
            this.chb_PointFlag.Checked = true;
            this.chb_PointFlag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_PointFlag.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_PointFlag.ForeColor = System.Drawing.Color.White;
            this.chb_PointFlag.Location = new System.Drawing.Point(28, 588);
            this.chb_PointFlag.Name = "chb_PointFlag";
            this.chb_PointFlag.Size = new System.Drawing.Size(123, 20);
            this.chb_PointFlag.TabIndex = 68;
            this.chb_PointFlag.Text = "会员积分(F2)";
            this.chb_PointFlag.UseVisualStyleBackColor = false;
            this.chb_PointFlag.Enter += new System.EventHandler(this.chb_PointFlag_Enter);
            // 
            // lbl_menu
            // 
            this.lbl_menu.BackColor = System.Drawing.Color.Transparent;
            this.lbl_menu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_menu.Location = new System.Drawing.Point(-2, 1);
            this.lbl_menu.Name = "lbl_menu";
            this.lbl_menu.Size = new System.Drawing.Size(85, 33);
            this.lbl_menu.TabIndex = 67;
            this.lbl_menu.Tag = "0";
            this.lbl_menu.Click += new System.EventHandler(this.lbl_menu_Click);
            // 
            // pnl_IntConvert
            // 
            this.pnl_IntConvert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnl_IntConvert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnl_IntConvert.Controls.Add(this.btn_IntConvert);
            this.pnl_IntConvert.Controls.Add(this.lbl_IntConvert);
            this.pnl_IntConvert.Location = new System.Drawing.Point(28, 505);
            this.pnl_IntConvert.Name = "pnl_IntConvert";
            this.pnl_IntConvert.Size = new System.Drawing.Size(456, 46);
            this.pnl_IntConvert.TabIndex = 66;
            this.pnl_IntConvert.Text = "NewPanel";
            this.pnl_IntConvert.Visible = false;
            // 
            // btn_IntConvert
            // 
            this.btn_IntConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_IntConvert.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_IntConvert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_IntConvert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_IntConvert.FlatAppearance.BorderSize = 0;
            this.btn_IntConvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_IntConvert.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_IntConvert.ForeColor = System.Drawing.Color.White;
            this.btn_IntConvert.Location = new System.Drawing.Point(348, 5);
            this.btn_IntConvert.Margin = new System.Windows.Forms.Padding(0);
            this.btn_IntConvert.Name = "btn_IntConvert";
            this.btn_IntConvert.Size = new System.Drawing.Size(102, 36);
            this.btn_IntConvert.TabIndex = 35;
            this.btn_IntConvert.Text = "积分抵现(F4)";
            this.btn_IntConvert.UseVisualStyleBackColor = false;
            this.btn_IntConvert.Click += new System.EventHandler(this.btn_IntConvert_Click);
            // 
            // lbl_IntConvert
            // 
            this.lbl_IntConvert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_IntConvert.AutoSize = true;
            this.lbl_IntConvert.BackColor = System.Drawing.Color.Transparent;
            this.lbl_IntConvert.Font = new System.Drawing.Font("黑体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_IntConvert.ForeColor = System.Drawing.Color.OliveDrab;
            this.lbl_IntConvert.Location = new System.Drawing.Point(4, 14);
            this.lbl_IntConvert.Name = "lbl_IntConvert";
            this.lbl_IntConvert.Size = new System.Drawing.Size(181, 19);
            this.lbl_IntConvert.TabIndex = 34;
            this.lbl_IntConvert.Text = "210积分抵21.00元";
            // 
            // lbl_Coupon
            // 
            this.lbl_Coupon.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Coupon.Location = new System.Drawing.Point(771, 51);
            this.lbl_Coupon.Name = "lbl_Coupon";
            this.lbl_Coupon.Size = new System.Drawing.Size(116, 65);
            this.lbl_Coupon.TabIndex = 65;
            this.lbl_Coupon.Tag = "";
            this.lbl_Coupon.Visible = false;
            this.lbl_Coupon.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_wechatpay
            // 
            this.lbl_wechatpay.BackColor = System.Drawing.Color.Transparent;
            this.lbl_wechatpay.Location = new System.Drawing.Point(517, 51);
            this.lbl_wechatpay.Name = "lbl_wechatpay";
            this.lbl_wechatpay.Size = new System.Drawing.Size(114, 65);
            this.lbl_wechatpay.TabIndex = 64;
            this.lbl_wechatpay.Tag = "";
            this.lbl_wechatpay.Visible = false;
            this.lbl_wechatpay.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_alpay
            // 
            this.lbl_alpay.BackColor = System.Drawing.Color.Transparent;
            this.lbl_alpay.Location = new System.Drawing.Point(385, 51);
            this.lbl_alpay.Name = "lbl_alpay";
            this.lbl_alpay.Size = new System.Drawing.Size(113, 65);
            this.lbl_alpay.TabIndex = 63;
            this.lbl_alpay.Tag = "";
            this.lbl_alpay.Visible = false;
            this.lbl_alpay.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_online
            // 
            this.lbl_online.BackColor = System.Drawing.Color.Transparent;
            this.lbl_online.Location = new System.Drawing.Point(644, 51);
            this.lbl_online.Name = "lbl_online";
            this.lbl_online.Size = new System.Drawing.Size(116, 65);
            this.lbl_online.TabIndex = 62;
            this.lbl_online.Tag = "";
            this.lbl_online.Visible = false;
            this.lbl_online.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_bank
            // 
            this.lbl_bank.BackColor = System.Drawing.Color.Transparent;
            this.lbl_bank.Location = new System.Drawing.Point(262, 51);
            this.lbl_bank.Name = "lbl_bank";
            this.lbl_bank.Size = new System.Drawing.Size(116, 65);
            this.lbl_bank.TabIndex = 61;
            this.lbl_bank.Tag = "";
            this.lbl_bank.Visible = false;
            this.lbl_bank.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_card
            // 
            this.lbl_card.BackColor = System.Drawing.Color.Transparent;
            this.lbl_card.Location = new System.Drawing.Point(137, 51);
            this.lbl_card.Name = "lbl_card";
            this.lbl_card.Size = new System.Drawing.Size(116, 65);
            this.lbl_card.TabIndex = 60;
            this.lbl_card.Tag = "";
            this.lbl_card.Visible = false;
            this.lbl_card.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_cash
            // 
            this.lbl_cash.BackColor = System.Drawing.Color.Transparent;
            this.lbl_cash.ForeColor = System.Drawing.Color.Transparent;
            this.lbl_cash.Location = new System.Drawing.Point(10, 51);
            this.lbl_cash.Name = "lbl_cash";
            this.lbl_cash.Size = new System.Drawing.Size(116, 65);
            this.lbl_cash.TabIndex = 59;
            this.lbl_cash.Tag = "";
            this.lbl_cash.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_backspace
            // 
            this.lbl_backspace.BackColor = System.Drawing.Color.Transparent;
            this.lbl_backspace.Location = new System.Drawing.Point(814, 204);
            this.lbl_backspace.Name = "lbl_backspace";
            this.lbl_backspace.Size = new System.Drawing.Size(74, 55);
            this.lbl_backspace.TabIndex = 58;
            this.lbl_backspace.Tag = "7";
            this.lbl_backspace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_backspace_MouseDown);
            // 
            // lbl_Close
            // 
            this.lbl_Close.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Close.Location = new System.Drawing.Point(814, 1);
            this.lbl_Close.Name = "lbl_Close";
            this.lbl_Close.Size = new System.Drawing.Size(85, 42);
            this.lbl_Close.TabIndex = 57;
            this.lbl_Close.Tag = "9";
            this.lbl_Close.Click += new System.EventHandler(this.lbl_Close_Click);
            // 
            // txtReduceAmount
            // 
            this.txtReduceAmount.Enabled = false;
            this.txtReduceAmount.Location = new System.Drawing.Point(156, 13);
            this.txtReduceAmount.Name = "txtReduceAmount";
            this.txtReduceAmount.Size = new System.Drawing.Size(57, 21);
            this.txtReduceAmount.TabIndex = 56;
            this.txtReduceAmount.Text = "0";
            this.txtReduceAmount.Visible = false;
            // 
            // txtDisAmount
            // 
            this.txtDisAmount.Enabled = false;
            this.txtDisAmount.Location = new System.Drawing.Point(89, 13);
            this.txtDisAmount.Name = "txtDisAmount";
            this.txtDisAmount.Size = new System.Drawing.Size(55, 21);
            this.txtDisAmount.TabIndex = 55;
            this.txtDisAmount.Tag = "0";
            this.txtDisAmount.Text = "0";
            this.txtDisAmount.Visible = false;
            // 
            // txtCardNo
            // 
            this.txtCardNo.Enabled = false;
            this.txtCardNo.Location = new System.Drawing.Point(219, 13);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(57, 21);
            this.txtCardNo.TabIndex = 54;
            this.txtCardNo.Tag = "0";
            this.txtCardNo.Visible = false;
            // 
            // lbl_Yes
            // 
            this.lbl_Yes.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Yes.Image = global::POS.Properties.Resources.Loading;
            this.lbl_Yes.Location = new System.Drawing.Point(765, 496);
            this.lbl_Yes.Name = "lbl_Yes";
            this.lbl_Yes.Size = new System.Drawing.Size(124, 69);
            this.lbl_Yes.TabIndex = 53;
            this.lbl_Yes.Tag = "1";
            this.lbl_Yes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Yes_MouseDown);
            // 
            // lbl_Number0
            // 
            this.lbl_Number0.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number0.Location = new System.Drawing.Point(513, 497);
            this.lbl_Number0.Name = "lbl_Number0";
            this.lbl_Number0.Size = new System.Drawing.Size(121, 66);
            this.lbl_Number0.TabIndex = 51;
            this.lbl_Number0.Tag = "0";
            this.lbl_Number0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number3
            // 
            this.lbl_Number3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number3.Location = new System.Drawing.Point(768, 424);
            this.lbl_Number3.Name = "lbl_Number3";
            this.lbl_Number3.Size = new System.Drawing.Size(119, 65);
            this.lbl_Number3.TabIndex = 50;
            this.lbl_Number3.Tag = "3";
            this.lbl_Number3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number2
            // 
            this.lbl_Number2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number2.Location = new System.Drawing.Point(642, 424);
            this.lbl_Number2.Name = "lbl_Number2";
            this.lbl_Number2.Size = new System.Drawing.Size(119, 65);
            this.lbl_Number2.TabIndex = 49;
            this.lbl_Number2.Tag = "2";
            this.lbl_Number2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number1
            // 
            this.lbl_Number1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number1.Location = new System.Drawing.Point(513, 424);
            this.lbl_Number1.Name = "lbl_Number1";
            this.lbl_Number1.Size = new System.Drawing.Size(121, 66);
            this.lbl_Number1.TabIndex = 48;
            this.lbl_Number1.Tag = "1";
            this.lbl_Number1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number6
            // 
            this.lbl_Number6.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number6.Location = new System.Drawing.Point(770, 349);
            this.lbl_Number6.Name = "lbl_Number6";
            this.lbl_Number6.Size = new System.Drawing.Size(119, 65);
            this.lbl_Number6.TabIndex = 47;
            this.lbl_Number6.Tag = "6";
            this.lbl_Number6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number5
            // 
            this.lbl_Number5.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number5.Location = new System.Drawing.Point(644, 349);
            this.lbl_Number5.Name = "lbl_Number5";
            this.lbl_Number5.Size = new System.Drawing.Size(119, 65);
            this.lbl_Number5.TabIndex = 46;
            this.lbl_Number5.Tag = "5";
            this.lbl_Number5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number4
            // 
            this.lbl_Number4.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number4.Location = new System.Drawing.Point(515, 349);
            this.lbl_Number4.Name = "lbl_Number4";
            this.lbl_Number4.Size = new System.Drawing.Size(121, 66);
            this.lbl_Number4.TabIndex = 45;
            this.lbl_Number4.Tag = "4";
            this.lbl_Number4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number9
            // 
            this.lbl_Number9.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number9.Location = new System.Drawing.Point(768, 273);
            this.lbl_Number9.Name = "lbl_Number9";
            this.lbl_Number9.Size = new System.Drawing.Size(119, 65);
            this.lbl_Number9.TabIndex = 44;
            this.lbl_Number9.Tag = "9";
            this.lbl_Number9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number8
            // 
            this.lbl_Number8.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number8.Location = new System.Drawing.Point(642, 273);
            this.lbl_Number8.Name = "lbl_Number8";
            this.lbl_Number8.Size = new System.Drawing.Size(119, 65);
            this.lbl_Number8.TabIndex = 43;
            this.lbl_Number8.Tag = "8";
            this.lbl_Number8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_Number7
            // 
            this.lbl_Number7.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number7.Location = new System.Drawing.Point(513, 273);
            this.lbl_Number7.Name = "lbl_Number7";
            this.lbl_Number7.Size = new System.Drawing.Size(121, 66);
            this.lbl_Number7.TabIndex = 42;
            this.lbl_Number7.Tag = "7";
            this.lbl_Number7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number7_MouseDown);
            // 
            // lbl_TicketPay
            // 
            this.lbl_TicketPay.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TicketPay.Location = new System.Drawing.Point(10, 126);
            this.lbl_TicketPay.Name = "lbl_TicketPay";
            this.lbl_TicketPay.Size = new System.Drawing.Size(117, 65);
            this.lbl_TicketPay.TabIndex = 41;
            this.lbl_TicketPay.Tag = "17";
            this.lbl_TicketPay.Click += new System.EventHandler(this.lbl_cash_Click);
            // 
            // lbl_Number50
            // 
            this.lbl_Number50.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number50.Location = new System.Drawing.Point(643, 127);
            this.lbl_Number50.Name = "lbl_Number50";
            this.lbl_Number50.Size = new System.Drawing.Size(116, 65);
            this.lbl_Number50.TabIndex = 40;
            this.lbl_Number50.Tag = "50";
            this.lbl_Number50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number100_MouseDown);
            // 
            // lbl_Number100
            // 
            this.lbl_Number100.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Number100.Location = new System.Drawing.Point(770, 126);
            this.lbl_Number100.Name = "lbl_Number100";
            this.lbl_Number100.Size = new System.Drawing.Size(116, 65);
            this.lbl_Number100.TabIndex = 39;
            this.lbl_Number100.Tag = "100";
            this.lbl_Number100.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Number100_MouseDown);
            // 
            // gridBalace
            // 
            this.gridBalace.AllowUserToAddRows = false;
            this.gridBalace.AllowUserToResizeRows = false;
            this.gridBalace.BackgroundColor = System.Drawing.Color.White;
            this.gridBalace.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridBalace.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridBalace.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridBalace.ColumnHeadersHeight = 30;
            this.gridBalace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FBtn_Del,
            this.mpayname,
            this.FNumber,
            this.POS_PayJe,
            this.FPayFlag});
            this.gridBalace.ContextMenuStrip = this.cmsPay;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridBalace.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridBalace.Location = new System.Drawing.Point(28, 431);
            this.gridBalace.MultiSelect = false;
            this.gridBalace.Name = "gridBalace";
            this.gridBalace.ReadOnly = true;
            this.gridBalace.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridBalace.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridBalace.RowTemplate.Height = 35;
            this.gridBalace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridBalace.Size = new System.Drawing.Size(456, 125);
            this.gridBalace.TabIndex = 37;
            this.gridBalace.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridBalace_CellContentClick);
            // 
            // FBtn_Del
            // 
            this.FBtn_Del.DataPropertyName = "FBtn_Del";
            this.FBtn_Del.HeaderText = "";
            this.FBtn_Del.Name = "FBtn_Del";
            this.FBtn_Del.ReadOnly = true;
            this.FBtn_Del.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FBtn_Del.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.FBtn_Del.Width = 80;
            // 
            // mpayname
            // 
            this.mpayname.DataPropertyName = "mpayname";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.mpayname.DefaultCellStyle = dataGridViewCellStyle4;
            this.mpayname.HeaderText = "付款方式";
            this.mpayname.Name = "mpayname";
            this.mpayname.ReadOnly = true;
            this.mpayname.Width = 140;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FPayAmount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.FNumber.DefaultCellStyle = dataGridViewCellStyle5;
            this.FNumber.HeaderText = "支付金额";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 110;
            // 
            // POS_PayJe
            // 
            this.POS_PayJe.DataPropertyName = "POS_PayJe";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.POS_PayJe.DefaultCellStyle = dataGridViewCellStyle6;
            this.POS_PayJe.HeaderText = "付款金额";
            this.POS_PayJe.Name = "POS_PayJe";
            this.POS_PayJe.ReadOnly = true;
            this.POS_PayJe.Width = 110;
            // 
            // FPayFlag
            // 
            this.FPayFlag.DataPropertyName = "FPayFlag";
            this.FPayFlag.HeaderText = "已付";
            this.FPayFlag.Name = "FPayFlag";
            this.FPayFlag.ReadOnly = true;
            this.FPayFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FPayFlag.Visible = false;
            this.FPayFlag.Width = 50;
            // 
            // lblChangeAmt
            // 
            this.lblChangeAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblChangeAmt.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
            this.lblChangeAmt.Location = new System.Drawing.Point(167, 373);
            this.lblChangeAmt.Name = "lblChangeAmt";
            this.lblChangeAmt.Size = new System.Drawing.Size(302, 54);
            this.lblChangeAmt.TabIndex = 26;
            this.lblChangeAmt.Text = "0";
            this.lblChangeAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRealAmt
            // 
            this.lblRealAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblRealAmt.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRealAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(1)))), ((int)(((byte)(1)))));
            this.lblRealAmt.Location = new System.Drawing.Point(167, 319);
            this.lblRealAmt.Name = "lblRealAmt";
            this.lblRealAmt.Size = new System.Drawing.Size(303, 56);
            this.lblRealAmt.TabIndex = 25;
            this.lblRealAmt.Text = "0";
            this.lblRealAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmount
            // 
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(168, 264);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(302, 53);
            this.lblAmount.TabIndex = 24;
            this.lblAmount.Text = "0";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.BackColor = System.Drawing.Color.White;
            this.lbType.Font = new System.Drawing.Font("黑体", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbType.ForeColor = System.Drawing.Color.Green;
            this.lbType.Location = new System.Drawing.Point(172, 219);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(126, 35);
            this.lbType.TabIndex = 28;
            this.lbType.Text = "人民币";
            // 
            // txtSendKey
            // 
            this.txtSendKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSendKey.Font = new System.Drawing.Font("Arial", 38F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSendKey.Location = new System.Drawing.Point(516, 202);
            this.txtSendKey.MaxLength = 10;
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(285, 59);
            this.txtSendKey.TabIndex = 15;
            this.txtSendKey.TextChanged += new System.EventHandler(this.txtMoney_TextChanged);
            this.txtSendKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMoney_KeyDown);
            this.txtSendKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // frmSetBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(63)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(899, 620);
            this.ControlBox = false;
            this.Controls.Add(this.pnl_Main);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetBalance";
            this.ShowInTaskbar = false;
            this.Text = "收款结算";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetBalance_FormClosing);
            this.Load += new System.EventHandler(this.frmSetBalance_Load);
            this.Shown += new System.EventHandler(this.frmSetBalance_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSetBalance_KeyDown);
            this.cmsPay.ResumeLayout(false);
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main.PerformLayout();
            this.pnl_IntConvert.ResumeLayout(false);
            this.pnl_IntConvert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBalace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
