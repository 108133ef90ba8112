namespace POS
{
    partial class frmMainPay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainPay));
            this.btnQueryAgin = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbType = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.lbl_msg1 = new System.Windows.Forms.Label();
            this.txt_Msg = new System.Windows.Forms.TextBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.ucBtn_GotoMember = new HZH_Controls.Controls.UCBtnExt();
            this.pic_ShopLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPayCode = new System.Windows.Forms.TextBox();
            this.pnl_Main = new NewPanel(this.components);
            this.lblRealAmt = new System.Windows.Forms.Label();
            this.pnl_img = new NewPanel(this.components);
            this.pic_PayAdvert = new System.Windows.Forms.PictureBox();
            this.newPanel2 = new NewPanel(this.components);
            this.btn_Close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ShopLogo)).BeginInit();
            this.pnl_Main.SuspendLayout();
            this.pnl_img.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_PayAdvert)).BeginInit();
            this.newPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnQueryAgin
            // 
            this.btnQueryAgin.Location = new System.Drawing.Point(66, 112);
            this.btnQueryAgin.Name = "btnQueryAgin";
            this.btnQueryAgin.Size = new System.Drawing.Size(125, 50);
            this.btnQueryAgin.TabIndex = 36;
            this.btnQueryAgin.Text = "查询验证(F5)";
            this.btnQueryAgin.UseVisualStyleBackColor = true;
            this.btnQueryAgin.Click += new System.EventHandler(this.btnQueryAgin_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(130, 40);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 50);
            this.button1.TabIndex = 35;
            this.button1.Text = "提交(Enter)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbType);
            this.groupBox1.Controls.Add(this.txtBillCode);
            this.groupBox1.Controls.Add(this.lbl_msg1);
            this.groupBox1.Controls.Add(this.txt_Msg);
            this.groupBox1.Controls.Add(this.txtDesc);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btnQueryAgin);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(702, 159);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 429);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(335, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 34);
            this.label8.TabIndex = 27;
            this.label8.Text = "应付:";
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.BackColor = System.Drawing.Color.White;
            this.lbType.Font = new System.Drawing.Font("黑体", 26F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbType.ForeColor = System.Drawing.Color.Green;
            this.lbType.Location = new System.Drawing.Point(261, 43);
            this.lbType.Name = "lbType";
            this.lbType.Size = new System.Drawing.Size(126, 35);
            this.lbType.TabIndex = 42;
            this.lbType.Text = "人民币";
            // 
            // txtBillCode
            // 
            this.txtBillCode.BackColor = System.Drawing.Color.White;
            this.txtBillCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillCode.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBillCode.Location = new System.Drawing.Point(207, 150);
            this.txtBillCode.MaxLength = 30;
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(121, 38);
            this.txtBillCode.TabIndex = 41;
            this.txtBillCode.Visible = false;
            // 
            // lbl_msg1
            // 
            this.lbl_msg1.AutoSize = true;
            this.lbl_msg1.BackColor = System.Drawing.Color.White;
            this.lbl_msg1.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_msg1.ForeColor = System.Drawing.Color.Red;
            this.lbl_msg1.Location = new System.Drawing.Point(235, 112);
            this.lbl_msg1.Name = "lbl_msg1";
            this.lbl_msg1.Size = new System.Drawing.Size(93, 20);
            this.lbl_msg1.TabIndex = 40;
            this.lbl_msg1.Text = "请扫描！";
            this.lbl_msg1.Visible = false;
            // 
            // txt_Msg
            // 
            this.txt_Msg.BackColor = System.Drawing.Color.White;
            this.txt_Msg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_Msg.Enabled = false;
            this.txt_Msg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Msg.Location = new System.Drawing.Point(46, 281);
            this.txt_Msg.MaxLength = 30;
            this.txt_Msg.Multiline = true;
            this.txt_Msg.Name = "txt_Msg";
            this.txt_Msg.ReadOnly = true;
            this.txt_Msg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Msg.Size = new System.Drawing.Size(303, 106);
            this.txt_Msg.TabIndex = 39;
            // 
            // txtDesc
            // 
            this.txtDesc.BackColor = System.Drawing.Color.White;
            this.txtDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDesc.Enabled = false;
            this.txtDesc.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtDesc.Location = new System.Drawing.Point(46, 194);
            this.txtDesc.MaxLength = 30;
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = true;
            this.txtDesc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDesc.Size = new System.Drawing.Size(303, 77);
            this.txtDesc.TabIndex = 38;
            // 
            // ucBtn_GotoMember
            // 
            this.ucBtn_GotoMember.BackColor = System.Drawing.Color.Transparent;
            this.ucBtn_GotoMember.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucBtn_GotoMember.BtnFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucBtn_GotoMember.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(127)))));
            this.ucBtn_GotoMember.BtnText = "选择会员支付";
            this.ucBtn_GotoMember.ConerRadius = 8;
            this.ucBtn_GotoMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtn_GotoMember.EnabledMouseEffect = true;
            this.ucBtn_GotoMember.FillColor = System.Drawing.Color.White;
            this.ucBtn_GotoMember.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucBtn_GotoMember.ForeColor = System.Drawing.Color.White;
            this.ucBtn_GotoMember.IsRadius = true;
            this.ucBtn_GotoMember.IsShowRect = true;
            this.ucBtn_GotoMember.IsShowTips = false;
            this.ucBtn_GotoMember.Location = new System.Drawing.Point(327, 538);
            this.ucBtn_GotoMember.Margin = new System.Windows.Forms.Padding(0);
            this.ucBtn_GotoMember.Name = "ucBtn_GotoMember";
            this.ucBtn_GotoMember.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(127)))));
            this.ucBtn_GotoMember.RectWidth = 1;
            this.ucBtn_GotoMember.Size = new System.Drawing.Size(328, 60);
            this.ucBtn_GotoMember.TabIndex = 29;
            this.ucBtn_GotoMember.TabStop = false;
            this.ucBtn_GotoMember.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucBtn_GotoMember.TipsText = "";
            this.ucBtn_GotoMember.BtnClick += new System.EventHandler(this.ucBtn_GotoMember_BtnClick);
            // 
            // pic_ShopLogo
            // 
            this.pic_ShopLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic_ShopLogo.BackgroundImage")));
            this.pic_ShopLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_ShopLogo.Location = new System.Drawing.Point(306, 237);
            this.pic_ShopLogo.Name = "pic_ShopLogo";
            this.pic_ShopLogo.Size = new System.Drawing.Size(374, 276);
            this.pic_ShopLogo.TabIndex = 30;
            this.pic_ShopLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(162)))), ((int)(((byte)(220)))));
            this.label1.Location = new System.Drawing.Point(383, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 42);
            this.label1.TabIndex = 31;
            this.label1.Text = "扫手机付款码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(162)))), ((int)(((byte)(220)))));
            this.label2.Location = new System.Drawing.Point(347, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(287, 30);
            this.label2.TabIndex = 32;
            this.label2.Text = "支持微信/支付宝二维码付款";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 33F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label3.Location = new System.Drawing.Point(429, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 44);
            this.label3.TabIndex = 33;
            this.label3.Text = "¥";
            // 
            // txtPayCode
            // 
            this.txtPayCode.BackColor = System.Drawing.Color.White;
            this.txtPayCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayCode.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPayCode.Location = new System.Drawing.Point(1369, 6);
            this.txtPayCode.MaxLength = 30;
            this.txtPayCode.Name = "txtPayCode";
            this.txtPayCode.Size = new System.Drawing.Size(101, 34);
            this.txtPayCode.TabIndex = 34;
            this.txtPayCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayCode_KeyDown);
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.lblRealAmt);
            this.pnl_Main.Controls.Add(this.label8);
            this.pnl_Main.Controls.Add(this.ucBtn_GotoMember);
            this.pnl_Main.Controls.Add(this.label3);
            this.pnl_Main.Controls.Add(this.pic_ShopLogo);
            this.pnl_Main.Controls.Add(this.label2);
            this.pnl_Main.Controls.Add(this.label1);
            this.pnl_Main.Controls.Add(this.txtPayCode);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Main.Location = new System.Drawing.Point(0, 139);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(1473, 660);
            this.pnl_Main.TabIndex = 38;
            this.pnl_Main.Text = "NewPanel";
            // 
            // lblRealAmt
            // 
            this.lblRealAmt.AutoSize = true;
            this.lblRealAmt.Font = new System.Drawing.Font("Times New Roman", 50F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRealAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblRealAmt.Location = new System.Drawing.Point(460, 31);
            this.lblRealAmt.Name = "lblRealAmt";
            this.lblRealAmt.Size = new System.Drawing.Size(220, 76);
            this.lblRealAmt.TabIndex = 26;
            this.lblRealAmt.Text = "881.25";
            // 
            // pnl_img
            // 
            this.pnl_img.Controls.Add(this.pic_PayAdvert);
            this.pnl_img.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_img.Location = new System.Drawing.Point(0, 60);
            this.pnl_img.Name = "pnl_img";
            this.pnl_img.Size = new System.Drawing.Size(1473, 79);
            this.pnl_img.TabIndex = 40;
            this.pnl_img.Text = "NewPanel";
            // 
            // pic_PayAdvert
            // 
            this.pic_PayAdvert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_PayAdvert.Image = ((System.Drawing.Image)(resources.GetObject("pic_PayAdvert.Image")));
            this.pic_PayAdvert.Location = new System.Drawing.Point(0, 0);
            this.pic_PayAdvert.Name = "pic_PayAdvert";
            this.pic_PayAdvert.Size = new System.Drawing.Size(1473, 79);
            this.pic_PayAdvert.TabIndex = 1;
            this.pic_PayAdvert.TabStop = false;
            // 
            // newPanel2
            // 
            this.newPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(127)))));
            this.newPanel2.BackgroundImage = global::POS.Properties.Resources.TopBg;
            this.newPanel2.Controls.Add(this.btn_Close);
            this.newPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.newPanel2.Location = new System.Drawing.Point(0, 0);
            this.newPanel2.Name = "newPanel2";
            this.newPanel2.Size = new System.Drawing.Size(1473, 60);
            this.newPanel2.TabIndex = 39;
            this.newPanel2.Text = "NewPanel";
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImage = global::POS.Properties.Resources.TopBg;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Image = global::POS.Properties.Resources.goback;
            this.btn_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Close.Location = new System.Drawing.Point(3, -6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(134, 71);
            this.btn_Close.TabIndex = 25;
            this.btn_Close.Text = "返回";
            this.btn_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frmMainPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1473, 799);
            this.Controls.Add(this.pnl_img);
            this.Controls.Add(this.newPanel2);
            this.Controls.Add(this.pnl_Main);
            this.Controls.Add(this.groupBox1);
            this.KeyPreview = true;
            this.Name = "frmMainPay";
            this.Text = "frmMainPay";
            this.Load += new System.EventHandler(this.frmMainPay_Load);
            this.Shown += new System.EventHandler(this.frmMainPay_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ShopLogo)).EndInit();
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main.PerformLayout();
            this.pnl_img.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_PayAdvert)).EndInit();
            this.newPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblRealAmt;
        private HZH_Controls.Controls.UCBtnExt ucBtn_GotoMember;
        private System.Windows.Forms.PictureBox pic_ShopLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPayCode;
        private System.Windows.Forms.Button btnQueryAgin;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txt_Msg;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lbl_msg1;
        private System.Windows.Forms.TextBox txtBillCode;
        private System.Windows.Forms.Label lbType;
        private NewPanel pnl_Main;
        private NewPanel newPanel2;
        private System.Windows.Forms.Button btn_Close;
        private NewPanel pnl_img;
        private System.Windows.Forms.PictureBox pic_PayAdvert;
    }
}
