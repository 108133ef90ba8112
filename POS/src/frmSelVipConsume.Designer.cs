namespace POS
{
    partial class frmSelVipConsume
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.met_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_deltime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_deltimevip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_deltimeall = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_Main = new NewPanel(this.components);
            this.chb_AutoPrint = new System.Windows.Forms.CheckBox();
            this.btn_timerefund = new System.Windows.Forms.Button();
            this.btnlTimeLogout = new System.Windows.Forms.Button();
            this.gbxSpareJe = new System.Windows.Forms.GroupBox();
            this.gridPos = new System.Windows.Forms.DataGridView();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button2 = new System.Windows.Forms.Button();
            this.panel2 = new ControlLib.NewPanel(this.components);
            this.lbl_Employee = new System.Windows.Forms.Label();
            this.btn_GetEmployee = new System.Windows.Forms.Button();
            this.txt_Employee = new ControlLib.WaterTextBox();
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_FQty = new System.Windows.Forms.TextBox();
            this.txtSpareJe = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCardNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSpareFs = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.btn_MtJoin = new System.Windows.Forms.Button();
            this.txtSendKey = new ControlLib.WaterTextBox();
            this.btn_return = new System.Windows.Forms.Button();
            this.btnSpareJe = new System.Windows.Forms.Button();
            this.btn_GetMember = new System.Windows.Forms.Button();
            this.btnGetVipCard = new System.Windows.Forms.Button();
            this.nud_Qty = new System.Windows.Forms.NumericUpDown();
            this.btnPrin = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.met_Menu.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.gbxSpareJe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).BeginInit();
            this.panel2.SuspendLayout();
            this.gbxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Qty)).BeginInit();
            this.SuspendLayout();
            // 
            // met_Menu
            // 
            this.met_Menu.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.met_Menu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.met_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_deltime,
            this.tsm_deltimevip,
            this.toolStripMenuItem1,
            this.tsm_deltimeall});
            this.met_Menu.Name = "met_ChangePsd";
            this.met_Menu.Size = new System.Drawing.Size(247, 82);
            this.met_Menu.Text = "修改密码";
            // 
            // tsm_deltime
            // 
            this.tsm_deltime.Name = "tsm_deltime";
            this.tsm_deltime.Size = new System.Drawing.Size(246, 24);
            this.tsm_deltime.Text = "注销该次卡";
            this.tsm_deltime.Click += new System.EventHandler(this.tsm_deltime_Click);
            // 
            // tsm_deltimevip
            // 
            this.tsm_deltimevip.Name = "tsm_deltimevip";
            this.tsm_deltimevip.Size = new System.Drawing.Size(246, 24);
            this.tsm_deltimevip.Text = "注销该会员所有已过期次卡";
            this.tsm_deltimevip.Click += new System.EventHandler(this.tsm_deltimevip_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(243, 6);
            // 
            // tsm_deltimeall
            // 
            this.tsm_deltimeall.Name = "tsm_deltimeall";
            this.tsm_deltimeall.Size = new System.Drawing.Size(246, 24);
            this.tsm_deltimeall.Text = "注销所有已过期的次卡";
            this.tsm_deltimeall.Click += new System.EventHandler(this.tsm_deltimeall_Click);
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.chb_AutoPrint);
            this.pnl_Main.Controls.Add(this.btn_timerefund);
            this.pnl_Main.Controls.Add(this.btnlTimeLogout);
            this.pnl_Main.Controls.Add(this.gbxSpareJe);
            this.pnl_Main.Controls.Add(this.button2);
            this.pnl_Main.Controls.Add(this.panel2);
            this.pnl_Main.Controls.Add(this.gbxInfo);
            this.pnl_Main.Controls.Add(this.btn_MtJoin);
            this.pnl_Main.Controls.Add(this.txtSendKey);
            this.pnl_Main.Controls.Add(this.btn_return);
            this.pnl_Main.Controls.Add(this.btnSpareJe);
            this.pnl_Main.Controls.Add(this.btn_GetMember);
            this.pnl_Main.Controls.Add(this.btnGetVipCard);
            this.pnl_Main.Controls.Add(this.nud_Qty);
            this.pnl_Main.Controls.Add(this.btnPrin);
            this.pnl_Main.Controls.Add(this.label2);
            this.pnl_Main.Controls.Add(this.btn_Close);
            this.pnl_Main.Location = new System.Drawing.Point(3, 45);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(924, 510);
            this.pnl_Main.TabIndex = 44;
            this.pnl_Main.Text = "NewPanel";
            // 
            // chb_AutoPrint
            // 
            this.chb_AutoPrint.AutoSize = true;
            this.chb_AutoPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoPrint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.chb_AutoPrint.Location = new System.Drawing.Point(784, 362);
            this.chb_AutoPrint.Name = "chb_AutoPrint";
            this.chb_AutoPrint.Size = new System.Drawing.Size(131, 18);
            this.chb_AutoPrint.TabIndex = 46;
            this.chb_AutoPrint.Text = "消费后自动打印";
            this.chb_AutoPrint.UseVisualStyleBackColor = true;
            this.chb_AutoPrint.Click += new System.EventHandler(this.chb_AutoPrint_Click);
            // 
            // btn_timerefund
            // 
            this.btn_timerefund.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btn_timerefund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_timerefund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_timerefund.FlatAppearance.BorderSize = 0;
            this.btn_timerefund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_timerefund.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_timerefund.ForeColor = System.Drawing.Color.White;
            this.btn_timerefund.Location = new System.Drawing.Point(550, 347);
            this.btn_timerefund.Name = "btn_timerefund";
            this.btn_timerefund.Size = new System.Drawing.Size(97, 46);
            this.btn_timerefund.TabIndex = 45;
            this.btn_timerefund.Text = "退次卡";
            this.btn_timerefund.UseVisualStyleBackColor = true;
            this.btn_timerefund.Visible = false;
            // 
            // btnlTimeLogout
            // 
            this.btnlTimeLogout.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btnlTimeLogout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnlTimeLogout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnlTimeLogout.FlatAppearance.BorderSize = 0;
            this.btnlTimeLogout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnlTimeLogout.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnlTimeLogout.ForeColor = System.Drawing.Color.White;
            this.btnlTimeLogout.Image = global::POS.Properties.Resources.bg_memu;
            this.btnlTimeLogout.Location = new System.Drawing.Point(653, 347);
            this.btnlTimeLogout.Name = "btnlTimeLogout";
            this.btnlTimeLogout.Size = new System.Drawing.Size(97, 46);
            this.btnlTimeLogout.TabIndex = 44;
            this.btnlTimeLogout.Text = "次卡注销";
            this.btnlTimeLogout.UseVisualStyleBackColor = true;
            this.btnlTimeLogout.Click += new System.EventHandler(this.btnlTimeLogout_Click);
            // 
            // gbxSpareJe
            // 
            this.gbxSpareJe.BackColor = System.Drawing.Color.Transparent;
            this.gbxSpareJe.Controls.Add(this.gridPos);
            this.gbxSpareJe.Location = new System.Drawing.Point(3, 60);
            this.gbxSpareJe.Name = "gbxSpareJe";
            this.gbxSpareJe.Size = new System.Drawing.Size(916, 282);
            this.gbxSpareJe.TabIndex = 7;
            this.gbxSpareJe.TabStop = false;
            // 
            // gridPos
            // 
            this.gridPos.AllowUserToAddRows = false;
            this.gridPos.AllowUserToDeleteRows = false;
            this.gridPos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridPos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPos.AutoGenerateColumns = false;
            this.gridPos.BackgroundColor = System.Drawing.Color.White;
            this.gridPos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridPos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridPos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridPos.ColumnHeadersHeight = 36;
            this.gridPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FNumber,
            this.FName,
            this.FQty,
            this.FStartDate,
            this.FEndDate});
            this.gridPos.DataSource = this.binDetail;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPos.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPos.GridColor = System.Drawing.SystemColors.Control;
            this.gridPos.Location = new System.Drawing.Point(3, 17);
            this.gridPos.MultiSelect = false;
            this.gridPos.Name = "gridPos";
            this.gridPos.ReadOnly = true;
            this.gridPos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridPos.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridPos.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridPos.RowTemplate.Height = 45;
            this.gridPos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridPos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPos.Size = new System.Drawing.Size(910, 262);
            this.gridPos.TabIndex = 17;
            this.gridPos.DoubleClick += new System.EventHandler(this.gridPos_DoubleClick);
            this.gridPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPos_KeyDown);
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            this.FNumber.HeaderText = "次卡编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 160;
            // 
            // FName
            // 
            this.FName.DataPropertyName = "FName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FName.DefaultCellStyle = dataGridViewCellStyle6;
            this.FName.HeaderText = "次卡名称";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FName.Width = 300;
            // 
            // FQty
            // 
            this.FQty.DataPropertyName = "FQty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.FQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.FQty.HeaderText = "可用次数";
            this.FQty.Name = "FQty";
            this.FQty.ReadOnly = true;
            this.FQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FQty.Width = 90;
            // 
            // FStartDate
            // 
            this.FStartDate.DataPropertyName = "FStartDate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.Format = "d";
            dataGridViewCellStyle8.NullValue = null;
            this.FStartDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.FStartDate.HeaderText = "生效日期";
            this.FStartDate.Name = "FStartDate";
            this.FStartDate.ReadOnly = true;
            this.FStartDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FStartDate.Width = 150;
            // 
            // FEndDate
            // 
            this.FEndDate.DataPropertyName = "FEndDate";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Format = "d";
            dataGridViewCellStyle9.NullValue = null;
            this.FEndDate.DefaultCellStyle = dataGridViewCellStyle9;
            this.FEndDate.HeaderText = "截止日期";
            this.FEndDate.Name = "FEndDate";
            this.FEndDate.ReadOnly = true;
            this.FEndDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FEndDate.Width = 150;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(915, 350);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 39);
            this.button2.TabIndex = 9;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lbl_Employee);
            this.panel2.Controls.Add(this.btn_GetEmployee);
            this.panel2.Controls.Add(this.txt_Employee);
            this.panel2.Location = new System.Drawing.Point(4, 348);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(293, 44);
            this.panel2.TabIndex = 43;
            this.panel2.Text = "NewPanel";
            // 
            // lbl_Employee
            // 
            this.lbl_Employee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Employee.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Employee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(130)))), ((int)(((byte)(115)))));
            this.lbl_Employee.Location = new System.Drawing.Point(165, 13);
            this.lbl_Employee.Name = "lbl_Employee";
            this.lbl_Employee.Size = new System.Drawing.Size(72, 20);
            this.lbl_Employee.TabIndex = 34;
            this.lbl_Employee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_GetEmployee
            // 
            this.btn_GetEmployee.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetEmployee.BackgroundImage = global::POS.Properties.Resources.keyboarico;
            this.btn_GetEmployee.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_GetEmployee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetEmployee.FlatAppearance.BorderSize = 0;
            this.btn_GetEmployee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetEmployee.ForeColor = System.Drawing.Color.White;
            this.btn_GetEmployee.Location = new System.Drawing.Point(250, 6);
            this.btn_GetEmployee.Name = "btn_GetEmployee";
            this.btn_GetEmployee.Size = new System.Drawing.Size(37, 31);
            this.btn_GetEmployee.TabIndex = 27;
            this.btn_GetEmployee.Tag = "";
            this.btn_GetEmployee.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetEmployee.UseVisualStyleBackColor = false;
            this.btn_GetEmployee.Click += new System.EventHandler(this.btn_GetEmployee_Click);
            // 
            // txt_Employee
            // 
            this.txt_Employee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Employee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Employee.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Employee.Location = new System.Drawing.Point(6, 10);
            this.txt_Employee.MaxLength = 30;
            this.txt_Employee.Name = "txt_Employee";
            this.txt_Employee.Size = new System.Drawing.Size(153, 25);
            this.txt_Employee.TabIndex = 0;
            this.txt_Employee.WaterText = "Page Down-导购员";
            this.txt_Employee.WaterTextFontSize = 11F;
            this.txt_Employee.WaterTextMaginLeft = 5;
            this.txt_Employee.WaterTextMaginTop = 5;
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.label1);
            this.gbxInfo.Controls.Add(this.txt_FQty);
            this.gbxInfo.Controls.Add(this.txtSpareJe);
            this.gbxInfo.Controls.Add(this.label4);
            this.gbxInfo.Controls.Add(this.label8);
            this.gbxInfo.Controls.Add(this.txtCardNo);
            this.gbxInfo.Controls.Add(this.label6);
            this.gbxInfo.Controls.Add(this.label10);
            this.gbxInfo.Controls.Add(this.txtSpareFs);
            this.gbxInfo.Controls.Add(this.txtUserName);
            this.gbxInfo.Controls.Add(this.label13);
            this.gbxInfo.Controls.Add(this.txtTelephone);
            this.gbxInfo.Location = new System.Drawing.Point(3, 392);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(916, 97);
            this.gbxInfo.TabIndex = 5;
            this.gbxInfo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "会员卡号:";
            // 
            // txt_FQty
            // 
            this.txt_FQty.BackColor = System.Drawing.Color.LightGray;
            this.txt_FQty.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FQty.Location = new System.Drawing.Point(428, 54);
            this.txt_FQty.Name = "txt_FQty";
            this.txt_FQty.ReadOnly = true;
            this.txt_FQty.Size = new System.Drawing.Size(175, 30);
            this.txt_FQty.TabIndex = 35;
            // 
            // txtSpareJe
            // 
            this.txtSpareJe.BackColor = System.Drawing.Color.LightGray;
            this.txtSpareJe.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpareJe.Location = new System.Drawing.Point(733, 54);
            this.txtSpareJe.Name = "txtSpareJe";
            this.txtSpareJe.ReadOnly = true;
            this.txtSpareJe.Size = new System.Drawing.Size(168, 30);
            this.txtSpareJe.TabIndex = 25;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(323, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "可用次卡:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(6, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "会员姓名:";
            // 
            // txtCardNo
            // 
            this.txtCardNo.BackColor = System.Drawing.Color.LightGray;
            this.txtCardNo.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardNo.Location = new System.Drawing.Point(108, 17);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.ReadOnly = true;
            this.txtCardNo.Size = new System.Drawing.Size(186, 30);
            this.txtCardNo.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(632, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "当前积分:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(343, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 18;
            this.label10.Text = "手机号:";
            // 
            // txtSpareFs
            // 
            this.txtSpareFs.BackColor = System.Drawing.Color.LightGray;
            this.txtSpareFs.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpareFs.Location = new System.Drawing.Point(733, 17);
            this.txtSpareFs.Name = "txtSpareFs";
            this.txtSpareFs.ReadOnly = true;
            this.txtSpareFs.Size = new System.Drawing.Size(169, 30);
            this.txtSpareFs.TabIndex = 11;
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.Color.LightGray;
            this.txtUserName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserName.Location = new System.Drawing.Point(108, 54);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(185, 30);
            this.txtUserName.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(632, 59);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 20);
            this.label13.TabIndex = 24;
            this.label13.Text = "当前余额:";
            // 
            // txtTelephone
            // 
            this.txtTelephone.BackColor = System.Drawing.Color.LightGray;
            this.txtTelephone.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTelephone.Location = new System.Drawing.Point(428, 17);
            this.txtTelephone.MaxLength = 20;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.ReadOnly = true;
            this.txtTelephone.Size = new System.Drawing.Size(175, 30);
            this.txtTelephone.TabIndex = 19;
            // 
            // btn_MtJoin
            // 
            this.btn_MtJoin.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_MtJoin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_MtJoin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_MtJoin.FlatAppearance.BorderSize = 0;
            this.btn_MtJoin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_MtJoin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_MtJoin.ForeColor = System.Drawing.Color.White;
            this.btn_MtJoin.Location = new System.Drawing.Point(301, 346);
            this.btn_MtJoin.Name = "btn_MtJoin";
            this.btn_MtJoin.Size = new System.Drawing.Size(119, 46);
            this.btn_MtJoin.TabIndex = 42;
            this.btn_MtJoin.Text = "次卡修改(F5)";
            this.btn_MtJoin.UseVisualStyleBackColor = true;
            this.btn_MtJoin.Click += new System.EventHandler(this.btn_MtJoin_Click);
            // 
            // txtSendKey
            // 
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(3, 13);
            this.txtSendKey.MaxLength = 50;
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(216, 38);
            this.txtSendKey.TabIndex = 5;
            this.txtSendKey.WaterText = "卡号/手机号/二维码";
            this.txtSendKey.WaterTextFontSize = 12F;
            this.txtSendKey.WaterTextMaginLeft = 5;
            this.txtSendKey.WaterTextMaginTop = 8;
            this.txtSendKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKey_KeyDown);
            // 
            // btn_return
            // 
            this.btn_return.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btn_return.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_return.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_return.FlatAppearance.BorderSize = 0;
            this.btn_return.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_return.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_return.ForeColor = System.Drawing.Color.White;
            this.btn_return.Location = new System.Drawing.Point(422, 347);
            this.btn_return.Name = "btn_return";
            this.btn_return.Size = new System.Drawing.Size(125, 46);
            this.btn_return.TabIndex = 41;
            this.btn_return.Text = "消费退单(F4)";
            this.btn_return.UseVisualStyleBackColor = true;
            this.btn_return.Click += new System.EventHandler(this.btn_return_Click);
            // 
            // btnSpareJe
            // 
            this.btnSpareJe.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btnSpareJe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpareJe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpareJe.FlatAppearance.BorderSize = 0;
            this.btnSpareJe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpareJe.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpareJe.ForeColor = System.Drawing.Color.White;
            this.btnSpareJe.Location = new System.Drawing.Point(577, 9);
            this.btnSpareJe.Name = "btnSpareJe";
            this.btnSpareJe.Size = new System.Drawing.Size(104, 46);
            this.btnSpareJe.TabIndex = 0;
            this.btnSpareJe.Text = "消费(F8)";
            this.btnSpareJe.UseVisualStyleBackColor = true;
            this.btnSpareJe.Click += new System.EventHandler(this.btnSpareJe_Click);
            // 
            // btn_GetMember
            // 
            this.btn_GetMember.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetMember.FlatAppearance.BorderSize = 0;
            this.btn_GetMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetMember.ForeColor = System.Drawing.Color.White;
            this.btn_GetMember.Image = global::POS.Properties.Resources.KeyBoardLogo;
            this.btn_GetMember.Location = new System.Drawing.Point(229, 20);
            this.btn_GetMember.Name = "btn_GetMember";
            this.btn_GetMember.Size = new System.Drawing.Size(38, 26);
            this.btn_GetMember.TabIndex = 40;
            this.btn_GetMember.Tag = "txtSendKey";
            this.btn_GetMember.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetMember.UseVisualStyleBackColor = false;
            this.btn_GetMember.Click += new System.EventHandler(this.btn_GetMember_Click);
            // 
            // btnGetVipCard
            // 
            this.btnGetVipCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnGetVipCard.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnGetVipCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetVipCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetVipCard.FlatAppearance.BorderSize = 0;
            this.btnGetVipCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetVipCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetVipCard.ForeColor = System.Drawing.Color.White;
            this.btnGetVipCard.Location = new System.Drawing.Point(277, 10);
            this.btnGetVipCard.Name = "btnGetVipCard";
            this.btnGetVipCard.Size = new System.Drawing.Size(96, 45);
            this.btnGetVipCard.TabIndex = 6;
            this.btnGetVipCard.Text = "读卡(F7)";
            this.btnGetVipCard.UseVisualStyleBackColor = false;
            this.btnGetVipCard.Click += new System.EventHandler(this.btnGetVipCard_Click);
            // 
            // nud_Qty
            // 
            this.nud_Qty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_Qty.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nud_Qty.Location = new System.Drawing.Point(509, 12);
            this.nud_Qty.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nud_Qty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Qty.Name = "nud_Qty";
            this.nud_Qty.Size = new System.Drawing.Size(62, 41);
            this.nud_Qty.TabIndex = 38;
            this.nud_Qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nud_Qty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Qty.Enter += new System.EventHandler(this.nud_Qty_Enter);
            this.nud_Qty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nud_Qty_KeyDown);
            // 
            // btnPrin
            // 
            this.btnPrin.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnPrin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrin.FlatAppearance.BorderSize = 0;
            this.btnPrin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrin.ForeColor = System.Drawing.Color.White;
            this.btnPrin.Location = new System.Drawing.Point(691, 9);
            this.btnPrin.Name = "btnPrin";
            this.btnPrin.Size = new System.Drawing.Size(104, 46);
            this.btnPrin.TabIndex = 36;
            this.btnPrin.Text = "打印(F3)";
            this.btnPrin.UseVisualStyleBackColor = true;
            this.btnPrin.Click += new System.EventHandler(this.btnPrin_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(383, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 24);
            this.label2.TabIndex = 39;
            this.label2.Text = "消费次数:";
            // 
            // btn_Close
            // 
            this.btn_Close.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(805, 10);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(104, 46);
            this.btn_Close.TabIndex = 37;
            this.btn_Close.Text = "关闭(Esc)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frmSelVipConsume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(928, 548);
            this.Controls.Add(this.pnl_Main);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSelVipConsume";
            this.ShowInTaskbar = false;
            this.Title = "会员次卡消费";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmSelVipUser_Load);
            this.Shown += new System.EventHandler(this.frmSelVipUser_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelVipUser_KeyDown);
            this.Controls.SetChildIndex(this.pnl_Main, 0);
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.met_Menu.ResumeLayout(false);
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main.PerformLayout();
            this.gbxSpareJe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbxInfo.ResumeLayout(false);
            this.gbxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Qty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public ControlLib.WaterTextBox txtSendKey;
        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.TextBox txtCardNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSpareJe;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSpareFs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbxSpareJe;
        private System.Windows.Forms.Button btnSpareJe;
        private System.Windows.Forms.Button btnGetVipCard;
        private System.Windows.Forms.Button btnPrin;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txt_FQty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.DataGridView gridPos;
        private System.Windows.Forms.NumericUpDown nud_Qty;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.BindingSource binDetail;
        private System.Windows.Forms.Button btn_GetMember;
        private System.Windows.Forms.Button btn_return;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn FName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn FStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn FEndDate;
        private System.Windows.Forms.Button btn_MtJoin;
        private System.Windows.Forms.Label lbl_Employee;
        private ControlLib.WaterTextBox txt_Employee;
        private ControlLib.NewPanel panel2;
        private System.Windows.Forms.Button btn_GetEmployee;
        private NewPanel pnl_Main;
        private System.Windows.Forms.Button btnlTimeLogout;
        private System.Windows.Forms.ContextMenuStrip met_Menu;
        private System.Windows.Forms.ToolStripMenuItem tsm_deltime;
        private System.Windows.Forms.ToolStripMenuItem tsm_deltimeall;
        private System.Windows.Forms.ToolStripMenuItem tsm_deltimevip;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.Button btn_timerefund;
        private System.Windows.Forms.CheckBox chb_AutoPrint;
    }
}
