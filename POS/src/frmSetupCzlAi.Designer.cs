namespace POS
{
    partial class frmSetupCzlAi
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
            this.pnlTool = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveAreaXY = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.passphraseInput = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpg_register = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.label124 = new System.Windows.Forms.Label();
            this.cbo_camera = new System.Windows.Forms.ComboBox();
            this.btnSyncData = new System.Windows.Forms.Button();
            this.cmbSyncData = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnSaveDomainSize = new System.Windows.Forms.Button();
            this.cboDomainSize = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_GetAiPass = new System.Windows.Forms.Button();
            this.lbl_RegisterState = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tpg_imageArea = new System.Windows.Forms.TabPage();
            this.btn_cleare = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlTool.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpg_register.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tpg_imageArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.panel1);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTool.Location = new System.Drawing.Point(0, 563);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(1022, 52);
            this.pnlTool.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(810, 52);
            this.panel1.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(117, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(299, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "另外两个角组成含四个角然的识别区域后保存区域设置.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(9, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(629, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "区域设置操作说明：用鼠标左键点击选择区域左上角，移动鼠标至区域右上角后点鼠标左键，用相同的方式选择区域的";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(816, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(107, 36);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSaveAreaXY
            // 
            this.btnSaveAreaXY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveAreaXY.Location = new System.Drawing.Point(880, 86);
            this.btnSaveAreaXY.Name = "btnSaveAreaXY";
            this.btnSaveAreaXY.Size = new System.Drawing.Size(126, 36);
            this.btnSaveAreaXY.TabIndex = 8;
            this.btnSaveAreaXY.Text = "保存区域设置";
            this.btnSaveAreaXY.UseVisualStyleBackColor = true;
            this.btnSaveAreaXY.Click += new System.EventHandler(this.btnSaveAreaXY_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(463, 89);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(131, 36);
            this.button1.TabIndex = 6;
            this.button1.Text = "激活";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // passphraseInput
            // 
            this.passphraseInput.BackColor = System.Drawing.Color.White;
            this.passphraseInput.Enabled = false;
            this.passphraseInput.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.passphraseInput.Location = new System.Drawing.Point(137, 91);
            this.passphraseInput.MaxLength = 50;
            this.passphraseInput.Name = "passphraseInput";
            this.passphraseInput.Size = new System.Drawing.Size(320, 32);
            this.passphraseInput.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(33, 95);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(107, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "AI激活码：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpg_register);
            this.tabControl1.Controls.Add(this.tpg_imageArea);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1022, 563);
            this.tabControl1.TabIndex = 7;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpg_register
            // 
            this.tpg_register.Controls.Add(this.button2);
            this.tpg_register.Controls.Add(this.label124);
            this.tpg_register.Controls.Add(this.cbo_camera);
            this.tpg_register.Controls.Add(this.btnSyncData);
            this.tpg_register.Controls.Add(this.cmbSyncData);
            this.tpg_register.Controls.Add(this.label7);
            this.tpg_register.Controls.Add(this.label5);
            this.tpg_register.Controls.Add(this.label6);
            this.tpg_register.Controls.Add(this.btnSaveDomainSize);
            this.tpg_register.Controls.Add(this.cboDomainSize);
            this.tpg_register.Controls.Add(this.label50);
            this.tpg_register.Controls.Add(this.groupBox1);
            this.tpg_register.Location = new System.Drawing.Point(4, 26);
            this.tpg_register.Name = "tpg_register";
            this.tpg_register.Padding = new System.Windows.Forms.Padding(3);
            this.tpg_register.Size = new System.Drawing.Size(1014, 533);
            this.tpg_register.TabIndex = 1;
            this.tpg_register.Text = "参数设置";
            this.tpg_register.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(490, 398);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(107, 36);
            this.button2.TabIndex = 60;
            this.button2.Text = "提交";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label124.Location = new System.Drawing.Point(42, 406);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(114, 19);
            this.label124.TabIndex = 59;
            this.label124.Text = "摄像头接口:";
            // 
            // cbo_camera
            // 
            this.cbo_camera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_camera.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_camera.FormattingEnabled = true;
            this.cbo_camera.Items.AddRange(new object[] {
            "系统默认格式",
            "自增编号格式(永久递增）",
            "自增编号格式(每班从1递增）",
            "自增编号格式(每日从1递增）"});
            this.cbo_camera.Location = new System.Drawing.Point(169, 401);
            this.cbo_camera.Name = "cbo_camera";
            this.cbo_camera.Size = new System.Drawing.Size(315, 29);
            this.cbo_camera.TabIndex = 58;
            // 
            // btnSyncData
            // 
            this.btnSyncData.Location = new System.Drawing.Point(490, 338);
            this.btnSyncData.Name = "btnSyncData";
            this.btnSyncData.Size = new System.Drawing.Size(107, 36);
            this.btnSyncData.TabIndex = 41;
            this.btnSyncData.Text = "提交";
            this.btnSyncData.UseVisualStyleBackColor = true;
            this.btnSyncData.Click += new System.EventHandler(this.btnSyncData_Click);
            // 
            // cmbSyncData
            // 
            this.cmbSyncData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSyncData.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbSyncData.FormattingEnabled = true;
            this.cmbSyncData.Items.AddRange(new object[] {
            "不同步",
            "同步"});
            this.cmbSyncData.Location = new System.Drawing.Point(169, 342);
            this.cmbSyncData.Name = "cmbSyncData";
            this.cmbSyncData.Size = new System.Drawing.Size(315, 28);
            this.cmbSyncData.TabIndex = 40;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(38, 347);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 18);
            this.label7.TabIndex = 39;
            this.label7.Text = "局域网自动同步：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 37;
            this.label5.Text = "连接状态:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(112, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 38;
            this.label6.Text = "未连接";
            // 
            // btnSaveDomainSize
            // 
            this.btnSaveDomainSize.Location = new System.Drawing.Point(490, 279);
            this.btnSaveDomainSize.Name = "btnSaveDomainSize";
            this.btnSaveDomainSize.Size = new System.Drawing.Size(107, 36);
            this.btnSaveDomainSize.TabIndex = 36;
            this.btnSaveDomainSize.Text = "提交";
            this.btnSaveDomainSize.UseVisualStyleBackColor = true;
            this.btnSaveDomainSize.Click += new System.EventHandler(this.btnSaveDomainSize_Click);
            // 
            // cboDomainSize
            // 
            this.cboDomainSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDomainSize.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboDomainSize.FormattingEnabled = true;
            this.cboDomainSize.Items.AddRange(new object[] {
            "单一结果",
            "正常模式",
            "多结果模式"});
            this.cboDomainSize.Location = new System.Drawing.Point(169, 283);
            this.cboDomainSize.Name = "cboDomainSize";
            this.cboDomainSize.Size = new System.Drawing.Size(315, 28);
            this.cboDomainSize.TabIndex = 35;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label50.Location = new System.Drawing.Point(38, 288);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(134, 18);
            this.label50.TabIndex = 34;
            this.label50.Text = "识别结果模式：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_GetAiPass);
            this.groupBox1.Controls.Add(this.lbl_RegisterState);
            this.groupBox1.Controls.Add(this.passphraseInput);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(27, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(931, 164);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "AI激活";
            // 
            // btn_GetAiPass
            // 
            this.btn_GetAiPass.Location = new System.Drawing.Point(615, 89);
            this.btn_GetAiPass.Name = "btn_GetAiPass";
            this.btn_GetAiPass.Size = new System.Drawing.Size(131, 36);
            this.btn_GetAiPass.TabIndex = 37;
            this.btn_GetAiPass.Text = "获取激活码";
            this.btn_GetAiPass.UseVisualStyleBackColor = true;
            this.btn_GetAiPass.Click += new System.EventHandler(this.btn_GetAiPass_Click);
            // 
            // lbl_RegisterState
            // 
            this.lbl_RegisterState.AutoSize = true;
            this.lbl_RegisterState.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_RegisterState.ForeColor = System.Drawing.Color.Red;
            this.lbl_RegisterState.Location = new System.Drawing.Point(139, 44);
            this.lbl_RegisterState.Name = "lbl_RegisterState";
            this.lbl_RegisterState.Size = new System.Drawing.Size(44, 18);
            this.lbl_RegisterState.TabIndex = 7;
            this.lbl_RegisterState.Text = "未知";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(47, 43);
            this.label3.Margin = new System.Windows.Forms.Padding(5);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(3);
            this.label3.Size = new System.Drawing.Size(94, 22);
            this.label3.TabIndex = 8;
            this.label3.Text = "激活状态：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tpg_imageArea
            // 
            this.tpg_imageArea.Controls.Add(this.btn_cleare);
            this.tpg_imageArea.Controls.Add(this.btnSaveAreaXY);
            this.tpg_imageArea.Controls.Add(this.pictureBox1);
            this.tpg_imageArea.Location = new System.Drawing.Point(4, 26);
            this.tpg_imageArea.Name = "tpg_imageArea";
            this.tpg_imageArea.Padding = new System.Windows.Forms.Padding(3);
            this.tpg_imageArea.Size = new System.Drawing.Size(1014, 533);
            this.tpg_imageArea.TabIndex = 0;
            this.tpg_imageArea.Text = "区域设置";
            this.tpg_imageArea.UseVisualStyleBackColor = true;
            // 
            // btn_cleare
            // 
            this.btn_cleare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cleare.Location = new System.Drawing.Point(880, 25);
            this.btn_cleare.Name = "btn_cleare";
            this.btn_cleare.Size = new System.Drawing.Size(126, 36);
            this.btn_cleare.TabIndex = 9;
            this.btn_cleare.Text = "清除选择";
            this.btn_cleare.UseVisualStyleBackColor = true;
            this.btn_cleare.Click += new System.EventHandler(this.btn_cleare_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1165, 652);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.rtb_log);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1014, 533);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "AI日志";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // rtb_log
            // 
            this.rtb_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_log.Location = new System.Drawing.Point(3, 3);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.Size = new System.Drawing.Size(1008, 527);
            this.rtb_log.TabIndex = 23;
            this.rtb_log.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1022, 563);
            this.panel2.TabIndex = 8;
            // 
            // frmSetupCzlAi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1022, 615);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTool);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSetupCzlAi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AI设置";
            this.Load += new System.EventHandler(this.frmRegisterCzlAi_Load);
            this.pnlTool.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpg_register.ResumeLayout(false);
            this.tpg_register.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpg_imageArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox passphraseInput;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpg_imageArea;
        private System.Windows.Forms.TabPage tpg_register;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_RegisterState;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboDomainSize;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button btnSaveDomainSize;
        private System.Windows.Forms.Button btnSaveAreaXY;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_cleare;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.RichTextBox rtb_log;
        private System.Windows.Forms.Button btn_GetAiPass;
        private System.Windows.Forms.Button btnSyncData;
        private System.Windows.Forms.ComboBox cmbSyncData;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.ComboBox cbo_camera;
        private System.Windows.Forms.Button button2;
    }
}
