namespace POS
{
    partial class frmSelVipUser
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button2 = new System.Windows.Forms.Button();
            this.pnl_From = new NewPanel(this.components);
            this.btnGetFace = new System.Windows.Forms.Button();
            this.txtSendKey = new ControlLib.WaterTextBox();
            this.btn_KeyBoard = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btnGetVipCard = new System.Windows.Forms.Button();
            this.btn_Yes = new System.Windows.Forms.Button();
            this.btn_New = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.btn_service = new System.Windows.Forms.Button();
            this.btn_refund = new System.Windows.Forms.Button();
            this.cmb_VIPCardLx = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_Tag = new System.Windows.Forms.Button();
            this.cmb_sex = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_GetParent = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_ParentMb = new System.Windows.Forms.TextBox();
            this.btn_PointExc = new System.Windows.Forms.Button();
            this.btn_EditCancel = new System.Windows.Forms.Button();
            this.txt_Remark = new System.Windows.Forms.TextBox();
            this.nud_Discount = new System.Windows.Forms.NumericUpDown();
            this.cmb_MemberClass = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_AddTime = new System.Windows.Forms.Button();
            this.txt_MemberTimes = new System.Windows.Forms.TextBox();
            this.btnSetCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSpareFs = new System.Windows.Forms.Button();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.btnChangePsd = new System.Windows.Forms.Button();
            this.btnSpareJe = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSpareJe = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAdress = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCardNo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSpareFs = new System.Windows.Forms.TextBox();
            this.dtBirthDay = new System.Windows.Forms.DateTimePicker();
            this.dt_EndDate = new System.Windows.Forms.DateTimePicker();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.pnl_From.SuspendLayout();
            this.gbxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Discount)).BeginInit();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(911, 542);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 39);
            this.button2.TabIndex = 9;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pnl_From
            // 
            this.pnl_From.Controls.Add(this.btnGetFace);
            this.pnl_From.Controls.Add(this.txtSendKey);
            this.pnl_From.Controls.Add(this.btn_KeyBoard);
            this.pnl_From.Controls.Add(this.btn_Close);
            this.pnl_From.Controls.Add(this.btnGetVipCard);
            this.pnl_From.Controls.Add(this.btn_Yes);
            this.pnl_From.Controls.Add(this.btn_New);
            this.pnl_From.Controls.Add(this.btn_edit);
            this.pnl_From.Controls.Add(this.gbxInfo);
            this.pnl_From.Location = new System.Drawing.Point(5, 46);
            this.pnl_From.Name = "pnl_From";
            this.pnl_From.Size = new System.Drawing.Size(920, 513);
            this.pnl_From.TabIndex = 44;
            this.pnl_From.Text = "NewPanel";
            // 
            // btnGetFace
            // 
            this.btnGetFace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnGetFace.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btnGetFace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetFace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetFace.FlatAppearance.BorderSize = 0;
            this.btnGetFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetFace.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetFace.ForeColor = System.Drawing.Color.White;
            this.btnGetFace.Location = new System.Drawing.Point(11, 3);
            this.btnGetFace.Name = "btnGetFace";
            this.btnGetFace.Size = new System.Drawing.Size(112, 44);
            this.btnGetFace.TabIndex = 44;
            this.btnGetFace.Text = "人脸录入";
            this.btnGetFace.UseVisualStyleBackColor = false;
            this.btnGetFace.Visible = false;
            this.btnGetFace.Click += new System.EventHandler(this.btnGetFace_Click);
            // 
            // txtSendKey
            // 
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(129, 7);
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(220, 38);
            this.txtSendKey.TabIndex = 5;
            this.txtSendKey.WaterText = "会员卡号/手机号";
            this.txtSendKey.WaterTextFontSize = 12F;
            this.txtSendKey.WaterTextMaginLeft = 5;
            this.txtSendKey.WaterTextMaginTop = 8;
            this.txtSendKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKey_KeyDown);
            // 
            // btn_KeyBoard
            // 
            this.btn_KeyBoard.BackColor = System.Drawing.Color.Transparent;
            this.btn_KeyBoard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_KeyBoard.FlatAppearance.BorderSize = 0;
            this.btn_KeyBoard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_KeyBoard.ForeColor = System.Drawing.Color.White;
            this.btn_KeyBoard.Image = global::POS.Properties.Resources.KeyBoardLogo;
            this.btn_KeyBoard.Location = new System.Drawing.Point(352, 12);
            this.btn_KeyBoard.Name = "btn_KeyBoard";
            this.btn_KeyBoard.Size = new System.Drawing.Size(38, 26);
            this.btn_KeyBoard.TabIndex = 43;
            this.btn_KeyBoard.Tag = "txtSendKey";
            this.btn_KeyBoard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_KeyBoard.UseVisualStyleBackColor = false;
            this.btn_KeyBoard.Click += new System.EventHandler(this.btn_KeyBoard_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(798, 3);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(113, 45);
            this.btn_Close.TabIndex = 16;
            this.btn_Close.Text = "关闭(Esc)";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Visible = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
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
            this.btnGetVipCard.Location = new System.Drawing.Point(400, 2);
            this.btnGetVipCard.Name = "btnGetVipCard";
            this.btnGetVipCard.Size = new System.Drawing.Size(102, 45);
            this.btnGetVipCard.TabIndex = 6;
            this.btnGetVipCard.Text = "读卡(F7)";
            this.btnGetVipCard.UseVisualStyleBackColor = false;
            this.btnGetVipCard.Click += new System.EventHandler(this.btnGetVipCard_Click);
            // 
            // btn_Yes
            // 
            this.btn_Yes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btn_Yes.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btn_Yes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Yes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Yes.FlatAppearance.BorderSize = 0;
            this.btn_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Yes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Yes.ForeColor = System.Drawing.Color.White;
            this.btn_Yes.Location = new System.Drawing.Point(525, 3);
            this.btn_Yes.Name = "btn_Yes";
            this.btn_Yes.Size = new System.Drawing.Size(102, 45);
            this.btn_Yes.TabIndex = 15;
            this.btn_Yes.Text = "选择(F5)";
            this.btn_Yes.UseVisualStyleBackColor = false;
            this.btn_Yes.Click += new System.EventHandler(this.btn_Yes_Click);
            // 
            // btn_New
            // 
            this.btn_New.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btn_New.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btn_New.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_New.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_New.FlatAppearance.BorderSize = 0;
            this.btn_New.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_New.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_New.ForeColor = System.Drawing.Color.White;
            this.btn_New.Location = new System.Drawing.Point(634, 3);
            this.btn_New.Name = "btn_New";
            this.btn_New.Size = new System.Drawing.Size(112, 45);
            this.btn_New.TabIndex = 13;
            this.btn_New.Text = "新增(F2)";
            this.btn_New.UseVisualStyleBackColor = false;
            this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(251)))));
            this.btn_edit.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_edit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_edit.FlatAppearance.BorderSize = 0;
            this.btn_edit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_edit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_edit.ForeColor = System.Drawing.Color.White;
            this.btn_edit.Location = new System.Drawing.Point(751, 3);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(115, 45);
            this.btn_edit.TabIndex = 14;
            this.btn_edit.Text = "修改(F3)";
            this.btn_edit.UseVisualStyleBackColor = false;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.btn_service);
            this.gbxInfo.Controls.Add(this.btn_refund);
            this.gbxInfo.Controls.Add(this.cmb_VIPCardLx);
            this.gbxInfo.Controls.Add(this.label9);
            this.gbxInfo.Controls.Add(this.btn_Tag);
            this.gbxInfo.Controls.Add(this.cmb_sex);
            this.gbxInfo.Controls.Add(this.label7);
            this.gbxInfo.Controls.Add(this.btn_GetParent);
            this.gbxInfo.Controls.Add(this.label5);
            this.gbxInfo.Controls.Add(this.txt_ParentMb);
            this.gbxInfo.Controls.Add(this.btn_PointExc);
            this.gbxInfo.Controls.Add(this.btn_EditCancel);
            this.gbxInfo.Controls.Add(this.txt_Remark);
            this.gbxInfo.Controls.Add(this.nud_Discount);
            this.gbxInfo.Controls.Add(this.cmb_MemberClass);
            this.gbxInfo.Controls.Add(this.label1);
            this.gbxInfo.Controls.Add(this.btn_AddTime);
            this.gbxInfo.Controls.Add(this.txt_MemberTimes);
            this.gbxInfo.Controls.Add(this.btnSetCancel);
            this.gbxInfo.Controls.Add(this.label2);
            this.gbxInfo.Controls.Add(this.btnSpareFs);
            this.gbxInfo.Controls.Add(this.txtEmail);
            this.gbxInfo.Controls.Add(this.btnSave);
            this.gbxInfo.Controls.Add(this.label15);
            this.gbxInfo.Controls.Add(this.btnChangePsd);
            this.gbxInfo.Controls.Add(this.btnSpareJe);
            this.gbxInfo.Controls.Add(this.label14);
            this.gbxInfo.Controls.Add(this.txtSpareJe);
            this.gbxInfo.Controls.Add(this.label4);
            this.gbxInfo.Controls.Add(this.label20);
            this.gbxInfo.Controls.Add(this.label3);
            this.gbxInfo.Controls.Add(this.label8);
            this.gbxInfo.Controls.Add(this.txtAdress);
            this.gbxInfo.Controls.Add(this.label12);
            this.gbxInfo.Controls.Add(this.txtCardNo);
            this.gbxInfo.Controls.Add(this.label11);
            this.gbxInfo.Controls.Add(this.label6);
            this.gbxInfo.Controls.Add(this.label10);
            this.gbxInfo.Controls.Add(this.txtSpareFs);
            this.gbxInfo.Controls.Add(this.dtBirthDay);
            this.gbxInfo.Controls.Add(this.dt_EndDate);
            this.gbxInfo.Controls.Add(this.txtUserName);
            this.gbxInfo.Controls.Add(this.label13);
            this.gbxInfo.Controls.Add(this.txtTelephone);
            this.gbxInfo.Location = new System.Drawing.Point(7, 45);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(910, 459);
            this.gbxInfo.TabIndex = 5;
            this.gbxInfo.TabStop = false;
            // 
            // btn_service
            // 
            this.btn_service.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_service.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_service.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_service.FlatAppearance.BorderSize = 0;
            this.btn_service.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_service.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_service.ForeColor = System.Drawing.Color.White;
            this.btn_service.Location = new System.Drawing.Point(788, 327);
            this.btn_service.Name = "btn_service";
            this.btn_service.Size = new System.Drawing.Size(116, 38);
            this.btn_service.TabIndex = 54;
            this.btn_service.Text = "服务记录(F4)";
            this.btn_service.UseVisualStyleBackColor = true;
            this.btn_service.Click += new System.EventHandler(this.btn_service_Click);
            // 
            // btn_refund
            // 
            this.btn_refund.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btn_refund.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_refund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_refund.FlatAppearance.BorderSize = 0;
            this.btn_refund.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_refund.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_refund.ForeColor = System.Drawing.Color.White;
            this.btn_refund.Location = new System.Drawing.Point(788, 131);
            this.btn_refund.Name = "btn_refund";
            this.btn_refund.Size = new System.Drawing.Size(116, 38);
            this.btn_refund.TabIndex = 53;
            this.btn_refund.Text = "会员退卡";
            this.btn_refund.UseVisualStyleBackColor = true;
            this.btn_refund.Click += new System.EventHandler(this.btn_refund_Click);
            // 
            // cmb_VIPCardLx
            // 
            this.cmb_VIPCardLx.BackColor = System.Drawing.Color.White;
            this.cmb_VIPCardLx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_VIPCardLx.Enabled = false;
            this.cmb_VIPCardLx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_VIPCardLx.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_VIPCardLx.FormattingEnabled = true;
            this.cmb_VIPCardLx.Items.AddRange(new object[] {
            "折扣卡",
            "会员价",
            "零售价",
            "批发价"});
            this.cmb_VIPCardLx.Location = new System.Drawing.Point(122, 190);
            this.cmb_VIPCardLx.Name = "cmb_VIPCardLx";
            this.cmb_VIPCardLx.Size = new System.Drawing.Size(259, 28);
            this.cmb_VIPCardLx.TabIndex = 51;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(18, 194);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 20);
            this.label9.TabIndex = 52;
            this.label9.Text = "优惠类型:";
            // 
            // btn_Tag
            // 
            this.btn_Tag.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_Tag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Tag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Tag.FlatAppearance.BorderSize = 0;
            this.btn_Tag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Tag.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Tag.ForeColor = System.Drawing.Color.White;
            this.btn_Tag.Location = new System.Drawing.Point(788, 287);
            this.btn_Tag.Name = "btn_Tag";
            this.btn_Tag.Size = new System.Drawing.Size(116, 38);
            this.btn_Tag.TabIndex = 50;
            this.btn_Tag.Text = "会员标签(F7)";
            this.btn_Tag.UseVisualStyleBackColor = true;
            this.btn_Tag.Visible = false;
            this.btn_Tag.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmb_sex
            // 
            this.cmb_sex.BackColor = System.Drawing.Color.White;
            this.cmb_sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_sex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_sex.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_sex.FormattingEnabled = true;
            this.cmb_sex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cmb_sex.Location = new System.Drawing.Point(122, 154);
            this.cmb_sex.Name = "cmb_sex";
            this.cmb_sex.Size = new System.Drawing.Size(259, 28);
            this.cmb_sex.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(59, 158);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 20);
            this.label7.TabIndex = 49;
            this.label7.Text = "性别:";
            // 
            // btn_GetParent
            // 
            this.btn_GetParent.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetParent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetParent.FlatAppearance.BorderSize = 0;
            this.btn_GetParent.ForeColor = System.Drawing.Color.Black;
            this.btn_GetParent.Location = new System.Drawing.Point(719, 228);
            this.btn_GetParent.Name = "btn_GetParent";
            this.btn_GetParent.Size = new System.Drawing.Size(56, 27);
            this.btn_GetParent.TabIndex = 48;
            this.btn_GetParent.Tag = "txtSendKey";
            this.btn_GetParent.Text = "+";
            this.btn_GetParent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetParent.UseVisualStyleBackColor = false;
            this.btn_GetParent.Visible = false;
            this.btn_GetParent.Click += new System.EventHandler(this.btn_GetParent_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(427, 232);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 45;
            this.label5.Text = "介绍人:";
            // 
            // txt_ParentMb
            // 
            this.txt_ParentMb.BackColor = System.Drawing.Color.Snow;
            this.txt_ParentMb.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ParentMb.Location = new System.Drawing.Point(512, 227);
            this.txt_ParentMb.MaxLength = 50;
            this.txt_ParentMb.Name = "txt_ParentMb";
            this.txt_ParentMb.ReadOnly = true;
            this.txt_ParentMb.Size = new System.Drawing.Size(263, 30);
            this.txt_ParentMb.TabIndex = 6;
            this.txt_ParentMb.DoubleClick += new System.EventHandler(this.btn_GetParent_Click);
            // 
            // btn_PointExc
            // 
            this.btn_PointExc.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_PointExc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_PointExc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PointExc.FlatAppearance.BorderSize = 0;
            this.btn_PointExc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PointExc.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_PointExc.ForeColor = System.Drawing.Color.White;
            this.btn_PointExc.Location = new System.Drawing.Point(788, 170);
            this.btn_PointExc.Name = "btn_PointExc";
            this.btn_PointExc.Size = new System.Drawing.Size(116, 38);
            this.btn_PointExc.TabIndex = 44;
            this.btn_PointExc.Text = "兑换(End)";
            this.btn_PointExc.UseVisualStyleBackColor = true;
            this.btn_PointExc.Click += new System.EventHandler(this.btn_PointExc_Click);
            // 
            // btn_EditCancel
            // 
            this.btn_EditCancel.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_EditCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_EditCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_EditCancel.FlatAppearance.BorderSize = 0;
            this.btn_EditCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_EditCancel.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_EditCancel.ForeColor = System.Drawing.Color.White;
            this.btn_EditCancel.Location = new System.Drawing.Point(788, 375);
            this.btn_EditCancel.Name = "btn_EditCancel";
            this.btn_EditCancel.Size = new System.Drawing.Size(116, 38);
            this.btn_EditCancel.TabIndex = 15;
            this.btn_EditCancel.Text = "取消(F12)";
            this.btn_EditCancel.UseVisualStyleBackColor = true;
            this.btn_EditCancel.Visible = false;
            this.btn_EditCancel.Click += new System.EventHandler(this.btn_EditCancel_Click);
            // 
            // txt_Remark
            // 
            this.txt_Remark.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Remark.Location = new System.Drawing.Point(122, 301);
            this.txt_Remark.MaxLength = 200;
            this.txt_Remark.Multiline = true;
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.Size = new System.Drawing.Size(655, 152);
            this.txt_Remark.TabIndex = 15;
            // 
            // nud_Discount
            // 
            this.nud_Discount.DecimalPlaces = 2;
            this.nud_Discount.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nud_Discount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_Discount.Location = new System.Drawing.Point(122, 226);
            this.nud_Discount.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Discount.Name = "nud_Discount";
            this.nud_Discount.Size = new System.Drawing.Size(259, 30);
            this.nud_Discount.TabIndex = 5;
            this.nud_Discount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmb_MemberClass
            // 
            this.cmb_MemberClass.BackColor = System.Drawing.Color.White;
            this.cmb_MemberClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_MemberClass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmb_MemberClass.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_MemberClass.FormattingEnabled = true;
            this.cmb_MemberClass.Location = new System.Drawing.Point(122, 119);
            this.cmb_MemberClass.Name = "cmb_MemberClass";
            this.cmb_MemberClass.Size = new System.Drawing.Size(259, 28);
            this.cmb_MemberClass.TabIndex = 37;
            this.cmb_MemberClass.SelectedIndexChanged += new System.EventHandler(this.cmb_MemberClass_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(18, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "会员卡号:";
            // 
            // btn_AddTime
            // 
            this.btn_AddTime.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btn_AddTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_AddTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_AddTime.FlatAppearance.BorderSize = 0;
            this.btn_AddTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_AddTime.ForeColor = System.Drawing.Color.White;
            this.btn_AddTime.Location = new System.Drawing.Point(788, 92);
            this.btn_AddTime.Name = "btn_AddTime";
            this.btn_AddTime.Size = new System.Drawing.Size(116, 38);
            this.btn_AddTime.TabIndex = 36;
            this.btn_AddTime.Text = "充次数(F10)";
            this.btn_AddTime.UseVisualStyleBackColor = true;
            this.btn_AddTime.Click += new System.EventHandler(this.btn_AddTime_Click);
            // 
            // txt_MemberTimes
            // 
            this.txt_MemberTimes.BackColor = System.Drawing.Color.Snow;
            this.txt_MemberTimes.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_MemberTimes.Location = new System.Drawing.Point(512, 83);
            this.txt_MemberTimes.Name = "txt_MemberTimes";
            this.txt_MemberTimes.ReadOnly = true;
            this.txt_MemberTimes.Size = new System.Drawing.Size(263, 30);
            this.txt_MemberTimes.TabIndex = 10;
            this.txt_MemberTimes.TabStop = false;
            // 
            // btnSetCancel
            // 
            this.btnSetCancel.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnSetCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSetCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetCancel.FlatAppearance.BorderSize = 0;
            this.btnSetCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetCancel.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetCancel.ForeColor = System.Drawing.Color.White;
            this.btnSetCancel.Location = new System.Drawing.Point(788, 416);
            this.btnSetCancel.Name = "btnSetCancel";
            this.btnSetCancel.Size = new System.Drawing.Size(116, 38);
            this.btnSetCancel.TabIndex = 10;
            this.btnSetCancel.Text = "取消消费(F6)";
            this.btnSetCancel.UseVisualStyleBackColor = true;
            this.btnSetCancel.Click += new System.EventHandler(this.btnSetCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(18, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "会员类别:";
            // 
            // btnSpareFs
            // 
            this.btnSpareFs.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btnSpareFs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpareFs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpareFs.FlatAppearance.BorderSize = 0;
            this.btnSpareFs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpareFs.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpareFs.ForeColor = System.Drawing.Color.White;
            this.btnSpareFs.Location = new System.Drawing.Point(788, 53);
            this.btnSpareFs.Name = "btnSpareFs";
            this.btnSpareFs.Size = new System.Drawing.Size(116, 38);
            this.btnSpareFs.TabIndex = 7;
            this.btnSpareFs.Text = "积分(F9)";
            this.btnSpareFs.UseVisualStyleBackColor = true;
            this.btnSpareFs.Click += new System.EventHandler(this.btnSpareFs_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.White;
            this.txtEmail.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEmail.Location = new System.Drawing.Point(512, 191);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(263, 30);
            this.txtEmail.TabIndex = 13;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(788, 209);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(116, 38);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存(F11)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(16, 266);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(99, 20);
            this.label15.TabIndex = 28;
            this.label15.Text = "联系地址:";
            // 
            // btnChangePsd
            // 
            this.btnChangePsd.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnChangePsd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePsd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePsd.FlatAppearance.BorderSize = 0;
            this.btnChangePsd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangePsd.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangePsd.ForeColor = System.Drawing.Color.White;
            this.btnChangePsd.Location = new System.Drawing.Point(788, 248);
            this.btnChangePsd.Name = "btnChangePsd";
            this.btnChangePsd.Size = new System.Drawing.Size(116, 38);
            this.btnChangePsd.TabIndex = 8;
            this.btnChangePsd.Text = "改密码(Ins)";
            this.btnChangePsd.UseVisualStyleBackColor = true;
            this.btnChangePsd.Click += new System.EventHandler(this.btnChangePsd_Click);
            // 
            // btnSpareJe
            // 
            this.btnSpareJe.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btnSpareJe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpareJe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpareJe.FlatAppearance.BorderSize = 0;
            this.btnSpareJe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpareJe.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpareJe.ForeColor = System.Drawing.Color.White;
            this.btnSpareJe.Location = new System.Drawing.Point(788, 14);
            this.btnSpareJe.Name = "btnSpareJe";
            this.btnSpareJe.Size = new System.Drawing.Size(116, 38);
            this.btnSpareJe.TabIndex = 0;
            this.btnSpareJe.Text = "充值(F8)";
            this.btnSpareJe.UseVisualStyleBackColor = true;
            this.btnSpareJe.Click += new System.EventHandler(this.btnSpareJe_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(410, 195);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(99, 20);
            this.label14.TabIndex = 26;
            this.label14.Text = "电子邮箱:";
            // 
            // txtSpareJe
            // 
            this.txtSpareJe.BackColor = System.Drawing.Color.Snow;
            this.txtSpareJe.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpareJe.Location = new System.Drawing.Point(512, 15);
            this.txtSpareJe.Name = "txtSpareJe";
            this.txtSpareJe.ReadOnly = true;
            this.txtSpareJe.Size = new System.Drawing.Size(263, 30);
            this.txtSpareJe.TabIndex = 8;
            this.txtSpareJe.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(408, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "可用次卡:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(57, 301);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 20);
            this.label20.TabIndex = 31;
            this.label20.Text = "备注:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(56, 231);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "折扣:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(18, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(99, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "会员姓名:";
            // 
            // txtAdress
            // 
            this.txtAdress.BackColor = System.Drawing.Color.White;
            this.txtAdress.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAdress.Location = new System.Drawing.Point(122, 263);
            this.txtAdress.MaxLength = 200;
            this.txtAdress.Name = "txtAdress";
            this.txtAdress.Size = new System.Drawing.Size(654, 30);
            this.txtAdress.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(409, 158);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(99, 20);
            this.label12.TabIndex = 22;
            this.label12.Text = "会员生日:";
            // 
            // txtCardNo
            // 
            this.txtCardNo.BackColor = System.Drawing.Color.White;
            this.txtCardNo.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardNo.Location = new System.Drawing.Point(122, 15);
            this.txtCardNo.MaxLength = 50;
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.Size = new System.Drawing.Size(259, 30);
            this.txtCardNo.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(410, 123);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 20);
            this.label11.TabIndex = 20;
            this.label11.Text = "失效日期:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(408, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "当前积分:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(17, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 20);
            this.label10.TabIndex = 18;
            this.label10.Text = "联系电话:";
            // 
            // txtSpareFs
            // 
            this.txtSpareFs.BackColor = System.Drawing.Color.Snow;
            this.txtSpareFs.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpareFs.Location = new System.Drawing.Point(512, 49);
            this.txtSpareFs.Name = "txtSpareFs";
            this.txtSpareFs.ReadOnly = true;
            this.txtSpareFs.Size = new System.Drawing.Size(263, 30);
            this.txtSpareFs.TabIndex = 9;
            this.txtSpareFs.TabStop = false;
            this.txtSpareFs.Text = "0";
            // 
            // dtBirthDay
            // 
            this.dtBirthDay.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtBirthDay.Location = new System.Drawing.Point(512, 153);
            this.dtBirthDay.Name = "dtBirthDay";
            this.dtBirthDay.Size = new System.Drawing.Size(263, 30);
            this.dtBirthDay.TabIndex = 12;
            this.dtBirthDay.Value = new System.DateTime(2016, 2, 22, 0, 0, 0, 0);
            // 
            // dt_EndDate
            // 
            this.dt_EndDate.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dt_EndDate.Location = new System.Drawing.Point(512, 118);
            this.dt_EndDate.Name = "dt_EndDate";
            this.dt_EndDate.Size = new System.Drawing.Size(263, 30);
            this.dt_EndDate.TabIndex = 11;
            this.dt_EndDate.Value = new System.DateTime(2016, 2, 24, 0, 0, 0, 0);
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.Color.White;
            this.txtUserName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserName.Location = new System.Drawing.Point(122, 49);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(259, 30);
            this.txtUserName.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(409, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 20);
            this.label13.TabIndex = 24;
            this.label13.Text = "当前余额:";
            // 
            // txtTelephone
            // 
            this.txtTelephone.BackColor = System.Drawing.Color.White;
            this.txtTelephone.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTelephone.Location = new System.Drawing.Point(122, 83);
            this.txtTelephone.MaxLength = 20;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(259, 30);
            this.txtTelephone.TabIndex = 3;
            // 
            // frmSelVipUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(930, 561);
            this.Controls.Add(this.pnl_From);
            this.Controls.Add(this.button2);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSelVipUser";
            this.ShowInTaskbar = false;
            this.Title = "会员信息";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmSelVipUser_Load);
            this.Shown += new System.EventHandler(this.frmSelVipUser_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelVipUser_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmSelVipUser_KeyPress);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.pnl_From, 0);
            this.pnl_From.ResumeLayout(false);
            this.pnl_From.PerformLayout();
            this.gbxInfo.ResumeLayout(false);
            this.gbxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Discount)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.TextBox txtCardNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtSpareJe;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSpareFs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAdress;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnSpareFs;
        private System.Windows.Forms.Button btnSpareJe;
        private System.Windows.Forms.Button btnGetVipCard;
        private System.Windows.Forms.Button btnChangePsd;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnSetCancel;
        private System.Windows.Forms.DateTimePicker dtBirthDay;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btn_New;
        private System.Windows.Forms.Button btn_edit;
        private System.Windows.Forms.TextBox txt_MemberTimes;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dt_EndDate;
        private System.Windows.Forms.Button btn_AddTime;
        private System.Windows.Forms.ComboBox cmb_MemberClass;
        private System.Windows.Forms.NumericUpDown nud_Discount;
        private System.Windows.Forms.TextBox txt_Remark;
        private System.Windows.Forms.Button btn_EditCancel;
        private System.Windows.Forms.Button btn_Yes;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_KeyBoard;
        private System.Windows.Forms.Button btn_PointExc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_ParentMb;
        private System.Windows.Forms.Button btn_GetParent;
        private System.Windows.Forms.ComboBox cmb_sex;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_Tag;
        private System.Windows.Forms.ComboBox cmb_VIPCardLx;
        private System.Windows.Forms.Label label9;
        private NewPanel pnl_From;
        private System.Windows.Forms.Button btn_refund;
        private System.Windows.Forms.Button btn_service;
        private System.Windows.Forms.Button btnGetFace;
    }
}
