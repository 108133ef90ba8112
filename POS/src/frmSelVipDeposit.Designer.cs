using System.Drawing;
namespace POS
{
    partial class frmSelVipDeposit
    {
        /// <summary>
        /// 必需的设计器变量。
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button2 = new System.Windows.Forms.Button();
            this.pnl_From = new NewPanel(this.components);
            this.gbxSpareJeX = new System.Windows.Forms.GroupBox();
            this.lbl_MemberAmt = new System.Windows.Forms.Label();
            this.rbt_Service = new System.Windows.Forms.RadioButton();
            this.rbt_Deposite = new System.Windows.Forms.RadioButton();
            this.rbt_AddTimes = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSendKey = new ControlLib.WaterTextBox();
            this.btn_KeyBoard = new System.Windows.Forms.Button();
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_EndDate = new System.Windows.Forms.TextBox();
            this.chb_PrintFlag = new System.Windows.Forms.CheckBox();
            this.btn_SetVip = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Qty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCardNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSpareFs = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.gbxSpareJe = new System.Windows.Forms.GroupBox();
            this.pnl_Payment = new System.Windows.Forms.Panel();
            this.btn_alipay = new System.Windows.Forms.Button();
            this.btn_Cash = new System.Windows.Forms.Button();
            this.btn_weixin = new System.Windows.Forms.Button();
            this.btn_bank = new System.Windows.Forms.Button();
            this.btn_SelEmp = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtEmployee = new System.Windows.Forms.TextBox();
            this.pnl_AddTimes = new System.Windows.Forms.Panel();
            this.pnl_timeinfo1 = new ControlLib.NewPanel(this.components);
            this.button3 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtGiveQty = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_GoodsPrice = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_GoodsName = new System.Windows.Forms.TextBox();
            this.btn_SelTimeInfo = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.lbl_Amount = new System.Windows.Forms.Label();
            this.txtActualAmount = new System.Windows.Forms.TextBox();
            this.lbl_GiveAmt = new System.Windows.Forms.Label();
            this.txtGiveAmt = new System.Windows.Forms.TextBox();
            this.btnSpareJe = new System.Windows.Forms.Button();
            this.gbxSpareFs1 = new System.Windows.Forms.GroupBox();
            this.txt_decPoint = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_decPoint = new System.Windows.Forms.Button();
            this.btnGetVipCard = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.gbxSpareFs = new System.Windows.Forms.GroupBox();
            this.txtSpareFsIn = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btnSpareFs = new System.Windows.Forms.Button();
            this.btnPrin = new System.Windows.Forms.Button();
            this.pnl_From.SuspendLayout();
            this.gbxSpareJeX.SuspendLayout();
            this.gbxInfo.SuspendLayout();
            this.gbxSpareJe.SuspendLayout();
            this.pnl_Payment.SuspendLayout();
            this.pnl_AddTimes.SuspendLayout();
            this.pnl_timeinfo1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxSpareFs1.SuspendLayout();
            this.gbxSpareFs.SuspendLayout();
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
            this.pnl_From.Controls.Add(this.gbxSpareJeX);
            this.pnl_From.Controls.Add(this.txtSendKey);
            this.pnl_From.Controls.Add(this.btn_KeyBoard);
            this.pnl_From.Controls.Add(this.gbxInfo);
            this.pnl_From.Controls.Add(this.gbxSpareJe);
            this.pnl_From.Controls.Add(this.btnSpareJe);
            this.pnl_From.Controls.Add(this.gbxSpareFs1);
            this.pnl_From.Controls.Add(this.btnGetVipCard);
            this.pnl_From.Controls.Add(this.btn_Close);
            this.pnl_From.Controls.Add(this.gbxSpareFs);
            this.pnl_From.Controls.Add(this.btnPrin);
            this.pnl_From.Location = new System.Drawing.Point(3, 44);
            this.pnl_From.Name = "pnl_From";
            this.pnl_From.Size = new System.Drawing.Size(842, 527);
            this.pnl_From.TabIndex = 42;
            this.pnl_From.Text = "NewPanel";
            // 
            // gbxSpareJeX
            // 
            this.gbxSpareJeX.Controls.Add(this.lbl_MemberAmt);
            this.gbxSpareJeX.Controls.Add(this.rbt_Service);
            this.gbxSpareJeX.Controls.Add(this.rbt_Deposite);
            this.gbxSpareJeX.Controls.Add(this.rbt_AddTimes);
            this.gbxSpareJeX.Controls.Add(this.label13);
            this.gbxSpareJeX.Location = new System.Drawing.Point(17, 54);
            this.gbxSpareJeX.Name = "gbxSpareJeX";
            this.gbxSpareJeX.Size = new System.Drawing.Size(808, 58);
            this.gbxSpareJeX.TabIndex = 42;
            this.gbxSpareJeX.TabStop = false;
            // 
            // lbl_MemberAmt
            // 
            this.lbl_MemberAmt.AutoSize = true;
            this.lbl_MemberAmt.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MemberAmt.ForeColor = System.Drawing.Color.Red;
            this.lbl_MemberAmt.Location = new System.Drawing.Point(107, 23);
            this.lbl_MemberAmt.Name = "lbl_MemberAmt";
            this.lbl_MemberAmt.Size = new System.Drawing.Size(58, 24);
            this.lbl_MemberAmt.TabIndex = 48;
            this.lbl_MemberAmt.Text = "0.00";
            // 
            // rbt_Service
            // 
            this.rbt_Service.AutoSize = true;
            this.rbt_Service.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbt_Service.Location = new System.Drawing.Point(692, 23);
            this.rbt_Service.Name = "rbt_Service";
            this.rbt_Service.Size = new System.Drawing.Size(114, 20);
            this.rbt_Service.TabIndex = 47;
            this.rbt_Service.Text = "F6-购买服务";
            this.rbt_Service.UseVisualStyleBackColor = true;
            this.rbt_Service.Click += new System.EventHandler(this.rbt_Service_Click);
            // 
            // rbt_Deposite
            // 
            this.rbt_Deposite.AutoSize = true;
            this.rbt_Deposite.Checked = true;
            this.rbt_Deposite.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbt_Deposite.Location = new System.Drawing.Point(438, 23);
            this.rbt_Deposite.Name = "rbt_Deposite";
            this.rbt_Deposite.Size = new System.Drawing.Size(98, 20);
            this.rbt_Deposite.TabIndex = 45;
            this.rbt_Deposite.TabStop = true;
            this.rbt_Deposite.Text = "F8-充金额";
            this.rbt_Deposite.UseVisualStyleBackColor = true;
            this.rbt_Deposite.Click += new System.EventHandler(this.rbt_Deposite_Click);
            // 
            // rbt_AddTimes
            // 
            this.rbt_AddTimes.AutoSize = true;
            this.rbt_AddTimes.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbt_AddTimes.Location = new System.Drawing.Point(567, 23);
            this.rbt_AddTimes.Name = "rbt_AddTimes";
            this.rbt_AddTimes.Size = new System.Drawing.Size(98, 20);
            this.rbt_AddTimes.TabIndex = 46;
            this.rbt_AddTimes.Text = "F9-充次卡";
            this.rbt_AddTimes.UseVisualStyleBackColor = true;
            this.rbt_AddTimes.Click += new System.EventHandler(this.rbt_AddTimes_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(8, 25);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 20);
            this.label13.TabIndex = 24;
            this.label13.Text = "当前余额:";
            // 
            // txtSendKey
            // 
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(19, 11);
            this.txtSendKey.MaxLength = 50;
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(289, 38);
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
            this.btn_KeyBoard.Location = new System.Drawing.Point(312, 18);
            this.btn_KeyBoard.Name = "btn_KeyBoard";
            this.btn_KeyBoard.Size = new System.Drawing.Size(38, 26);
            this.btn_KeyBoard.TabIndex = 41;
            this.btn_KeyBoard.Tag = "txtSendKey";
            this.btn_KeyBoard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_KeyBoard.UseVisualStyleBackColor = false;
            this.btn_KeyBoard.Click += new System.EventHandler(this.btn_KeyBoard_Click);
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.label12);
            this.gbxInfo.Controls.Add(this.txt_EndDate);
            this.gbxInfo.Controls.Add(this.chb_PrintFlag);
            this.gbxInfo.Controls.Add(this.btn_SetVip);
            this.gbxInfo.Controls.Add(this.label1);
            this.gbxInfo.Controls.Add(this.txt_Qty);
            this.gbxInfo.Controls.Add(this.label4);
            this.gbxInfo.Controls.Add(this.label8);
            this.gbxInfo.Controls.Add(this.txtCardNo);
            this.gbxInfo.Controls.Add(this.label6);
            this.gbxInfo.Controls.Add(this.label10);
            this.gbxInfo.Controls.Add(this.txtSpareFs);
            this.gbxInfo.Controls.Add(this.txtUserName);
            this.gbxInfo.Controls.Add(this.txtTelephone);
            this.gbxInfo.Location = new System.Drawing.Point(15, 395);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(808, 127);
            this.gbxInfo.TabIndex = 5;
            this.gbxInfo.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(366, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(99, 20);
            this.label12.TabIndex = 42;
            this.label12.Text = "有效期至:";
            // 
            // txt_EndDate
            // 
            this.txt_EndDate.BackColor = System.Drawing.Color.LightGray;
            this.txt_EndDate.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_EndDate.Location = new System.Drawing.Point(465, 17);
            this.txt_EndDate.Name = "txt_EndDate";
            this.txt_EndDate.ReadOnly = true;
            this.txt_EndDate.Size = new System.Drawing.Size(191, 30);
            this.txt_EndDate.TabIndex = 43;
            // 
            // chb_PrintFlag
            // 
            this.chb_PrintFlag.AutoSize = true;
            this.chb_PrintFlag.Checked = true;
            this.chb_PrintFlag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_PrintFlag.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_PrintFlag.Location = new System.Drawing.Point(672, 98);
            this.chb_PrintFlag.Name = "chb_PrintFlag";
            this.chb_PrintFlag.Size = new System.Drawing.Size(124, 18);
            this.chb_PrintFlag.TabIndex = 41;
            this.chb_PrintFlag.Text = "充值后自动打印";
            this.chb_PrintFlag.UseVisualStyleBackColor = true;
            // 
            // btn_SetVip
            // 
            this.btn_SetVip.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_SetVip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SetVip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SetVip.FlatAppearance.BorderSize = 0;
            this.btn_SetVip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SetVip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SetVip.ForeColor = System.Drawing.Color.White;
            this.btn_SetVip.Location = new System.Drawing.Point(667, 20);
            this.btn_SetVip.Name = "btn_SetVip";
            this.btn_SetVip.Size = new System.Drawing.Size(131, 38);
            this.btn_SetVip.TabIndex = 40;
            this.btn_SetVip.Text = "消费(F5)";
            this.btn_SetVip.UseVisualStyleBackColor = true;
            this.btn_SetVip.Click += new System.EventHandler(this.btn_SetVip_Click);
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
            // txt_Qty
            // 
            this.txt_Qty.BackColor = System.Drawing.Color.LightGray;
            this.txt_Qty.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Qty.Location = new System.Drawing.Point(466, 93);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.ReadOnly = true;
            this.txt_Qty.Size = new System.Drawing.Size(190, 30);
            this.txt_Qty.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(366, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "可用次卡:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(6, 57);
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
            this.txtCardNo.Size = new System.Drawing.Size(253, 30);
            this.txtCardNo.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(366, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "当前积分:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(26, 94);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 18;
            this.label10.Text = "手机号:";
            // 
            // txtSpareFs
            // 
            this.txtSpareFs.BackColor = System.Drawing.Color.LightGray;
            this.txtSpareFs.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpareFs.Location = new System.Drawing.Point(465, 55);
            this.txtSpareFs.Name = "txtSpareFs";
            this.txtSpareFs.ReadOnly = true;
            this.txtSpareFs.Size = new System.Drawing.Size(191, 30);
            this.txtSpareFs.TabIndex = 11;
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.Color.LightGray;
            this.txtUserName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtUserName.Location = new System.Drawing.Point(108, 53);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new System.Drawing.Size(252, 30);
            this.txtUserName.TabIndex = 15;
            // 
            // txtTelephone
            // 
            this.txtTelephone.BackColor = System.Drawing.Color.LightGray;
            this.txtTelephone.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTelephone.Location = new System.Drawing.Point(108, 91);
            this.txtTelephone.MaxLength = 20;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.ReadOnly = true;
            this.txtTelephone.Size = new System.Drawing.Size(253, 30);
            this.txtTelephone.TabIndex = 19;
            // 
            // gbxSpareJe
            // 
            this.gbxSpareJe.Controls.Add(this.pnl_Payment);
            this.gbxSpareJe.Controls.Add(this.pnl_AddTimes);
            this.gbxSpareJe.Controls.Add(this.panel1);
            this.gbxSpareJe.Location = new System.Drawing.Point(15, 110);
            this.gbxSpareJe.Name = "gbxSpareJe";
            this.gbxSpareJe.Size = new System.Drawing.Size(810, 284);
            this.gbxSpareJe.TabIndex = 7;
            this.gbxSpareJe.TabStop = false;
            this.gbxSpareJe.Visible = false;
            // 
            // pnl_Payment
            // 
            this.pnl_Payment.Controls.Add(this.btn_alipay);
            this.pnl_Payment.Controls.Add(this.btn_Cash);
            this.pnl_Payment.Controls.Add(this.btn_weixin);
            this.pnl_Payment.Controls.Add(this.btn_bank);
            this.pnl_Payment.Controls.Add(this.btn_SelEmp);
            this.pnl_Payment.Controls.Add(this.label19);
            this.pnl_Payment.Controls.Add(this.cboType);
            this.pnl_Payment.Controls.Add(this.label2);
            this.pnl_Payment.Controls.Add(this.txtEmployee);
            this.pnl_Payment.Location = new System.Drawing.Point(3, 171);
            this.pnl_Payment.Name = "pnl_Payment";
            this.pnl_Payment.Size = new System.Drawing.Size(806, 109);
            this.pnl_Payment.TabIndex = 49;
            // 
            // btn_alipay
            // 
            this.btn_alipay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_alipay.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_alipay.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_alipay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_alipay.FlatAppearance.BorderSize = 0;
            this.btn_alipay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_alipay.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_alipay.ForeColor = System.Drawing.Color.White;
            this.btn_alipay.Location = new System.Drawing.Point(275, 46);
            this.btn_alipay.Name = "btn_alipay";
            this.btn_alipay.Size = new System.Drawing.Size(85, 54);
            this.btn_alipay.TabIndex = 46;
            this.btn_alipay.Tag = "8";
            this.btn_alipay.Text = "支付宝";
            this.btn_alipay.UseVisualStyleBackColor = false;
            this.btn_alipay.Click += new System.EventHandler(this.btn_Cash_Click);
            // 
            // btn_Cash
            // 
            this.btn_Cash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cash.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_Cash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Cash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cash.FlatAppearance.BorderSize = 0;
            this.btn_Cash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cash.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Cash.ForeColor = System.Drawing.Color.White;
            this.btn_Cash.Location = new System.Drawing.Point(9, 46);
            this.btn_Cash.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Cash.Name = "btn_Cash";
            this.btn_Cash.Size = new System.Drawing.Size(84, 54);
            this.btn_Cash.TabIndex = 45;
            this.btn_Cash.Tag = "0";
            this.btn_Cash.Text = "现 金";
            this.btn_Cash.UseVisualStyleBackColor = false;
            this.btn_Cash.Click += new System.EventHandler(this.btn_Cash_Click);
            // 
            // btn_weixin
            // 
            this.btn_weixin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_weixin.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_weixin.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_weixin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_weixin.FlatAppearance.BorderSize = 0;
            this.btn_weixin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_weixin.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_weixin.ForeColor = System.Drawing.Color.White;
            this.btn_weixin.Location = new System.Drawing.Point(187, 46);
            this.btn_weixin.Name = "btn_weixin";
            this.btn_weixin.Size = new System.Drawing.Size(85, 54);
            this.btn_weixin.TabIndex = 44;
            this.btn_weixin.Tag = "9";
            this.btn_weixin.Text = "微 信";
            this.btn_weixin.UseVisualStyleBackColor = false;
            this.btn_weixin.Click += new System.EventHandler(this.btn_Cash_Click);
            // 
            // btn_bank
            // 
            this.btn_bank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_bank.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btn_bank.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_bank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_bank.FlatAppearance.BorderSize = 0;
            this.btn_bank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_bank.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_bank.ForeColor = System.Drawing.Color.White;
            this.btn_bank.Location = new System.Drawing.Point(95, 46);
            this.btn_bank.Name = "btn_bank";
            this.btn_bank.Size = new System.Drawing.Size(89, 54);
            this.btn_bank.TabIndex = 42;
            this.btn_bank.Tag = "5";
            this.btn_bank.Text = "银行卡";
            this.btn_bank.UseVisualStyleBackColor = false;
            this.btn_bank.Click += new System.EventHandler(this.btn_Cash_Click);
            // 
            // btn_SelEmp
            // 
            this.btn_SelEmp.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_SelEmp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SelEmp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SelEmp.FlatAppearance.BorderSize = 0;
            this.btn_SelEmp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SelEmp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SelEmp.ForeColor = System.Drawing.Color.White;
            this.btn_SelEmp.Location = new System.Drawing.Point(661, 5);
            this.btn_SelEmp.Name = "btn_SelEmp";
            this.btn_SelEmp.Size = new System.Drawing.Size(131, 38);
            this.btn_SelEmp.TabIndex = 41;
            this.btn_SelEmp.Text = "营业员(Page Down)";
            this.btn_SelEmp.UseVisualStyleBackColor = true;
            this.btn_SelEmp.Click += new System.EventHandler(this.btn_SelEmp_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(7, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 20);
            this.label19.TabIndex = 34;
            this.label19.Text = "付款方式:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboType.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(108, 9);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(252, 29);
            this.cboType.TabIndex = 35;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(380, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 20);
            this.label2.TabIndex = 36;
            this.label2.Text = "营业员:";
            // 
            // txtEmployee
            // 
            this.txtEmployee.BackColor = System.Drawing.Color.LightGray;
            this.txtEmployee.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEmployee.Location = new System.Drawing.Point(464, 9);
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.ReadOnly = true;
            this.txtEmployee.Size = new System.Drawing.Size(188, 30);
            this.txtEmployee.TabIndex = 40;
            // 
            // pnl_AddTimes
            // 
            this.pnl_AddTimes.Controls.Add(this.pnl_timeinfo1);
            this.pnl_AddTimes.Controls.Add(this.label7);
            this.pnl_AddTimes.Controls.Add(this.txt_GoodsPrice);
            this.pnl_AddTimes.Controls.Add(this.label9);
            this.pnl_AddTimes.Controls.Add(this.txt_GoodsName);
            this.pnl_AddTimes.Controls.Add(this.btn_SelTimeInfo);
            this.pnl_AddTimes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_AddTimes.Location = new System.Drawing.Point(3, 68);
            this.pnl_AddTimes.Name = "pnl_AddTimes";
            this.pnl_AddTimes.Size = new System.Drawing.Size(804, 97);
            this.pnl_AddTimes.TabIndex = 48;
            this.pnl_AddTimes.Visible = false;
            // 
            // pnl_timeinfo1
            // 
            this.pnl_timeinfo1.Controls.Add(this.button3);
            this.pnl_timeinfo1.Controls.Add(this.label5);
            this.pnl_timeinfo1.Controls.Add(this.txtQty);
            this.pnl_timeinfo1.Controls.Add(this.txtGiveQty);
            this.pnl_timeinfo1.Controls.Add(this.label3);
            this.pnl_timeinfo1.Location = new System.Drawing.Point(13, 45);
            this.pnl_timeinfo1.Name = "pnl_timeinfo1";
            this.pnl_timeinfo1.Size = new System.Drawing.Size(651, 47);
            this.pnl_timeinfo1.TabIndex = 51;
            this.pnl_timeinfo1.Text = "NewPanel";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(12, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 20);
            this.label5.TabIndex = 42;
            this.label5.Text = "充次数:";
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Location = new System.Drawing.Point(94, 9);
            this.txtQty.MaxLength = 8;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(209, 32);
            this.txtQty.TabIndex = 41;
            this.txtQty.TextChanged += new System.EventHandler(this.txt_TimesQty_TextChanged);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TimesQty_KeyPress);
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            // 
            // txtGiveQty
            // 
            this.txtGiveQty.BackColor = System.Drawing.Color.LightGray;
            this.txtGiveQty.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGiveQty.Location = new System.Drawing.Point(453, 7);
            this.txtGiveQty.Name = "txtGiveQty";
            this.txtGiveQty.Size = new System.Drawing.Size(186, 32);
            this.txtGiveQty.TabIndex = 43;
            this.txtGiveQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGiveAmt_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(352, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 20);
            this.label3.TabIndex = 44;
            this.label3.Text = "赠送次数:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(366, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 20);
            this.label7.TabIndex = 50;
            this.label7.Text = "项目单价:";
            // 
            // txt_GoodsPrice
            // 
            this.txt_GoodsPrice.BackColor = System.Drawing.Color.LightGray;
            this.txt_GoodsPrice.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_GoodsPrice.Location = new System.Drawing.Point(467, 6);
            this.txt_GoodsPrice.Name = "txt_GoodsPrice";
            this.txt_GoodsPrice.ReadOnly = true;
            this.txt_GoodsPrice.Size = new System.Drawing.Size(187, 32);
            this.txt_GoodsPrice.TabIndex = 49;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(6, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 20);
            this.label9.TabIndex = 48;
            this.label9.Text = "项目名称:";
            // 
            // txt_GoodsName
            // 
            this.txt_GoodsName.BackColor = System.Drawing.Color.LightGray;
            this.txt_GoodsName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_GoodsName.Location = new System.Drawing.Point(108, 6);
            this.txt_GoodsName.Name = "txt_GoodsName";
            this.txt_GoodsName.ReadOnly = true;
            this.txt_GoodsName.Size = new System.Drawing.Size(252, 32);
            this.txt_GoodsName.TabIndex = 47;
            // 
            // btn_SelTimeInfo
            // 
            this.btn_SelTimeInfo.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btn_SelTimeInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_SelTimeInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SelTimeInfo.FlatAppearance.BorderSize = 0;
            this.btn_SelTimeInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SelTimeInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SelTimeInfo.ForeColor = System.Drawing.Color.White;
            this.btn_SelTimeInfo.Location = new System.Drawing.Point(664, 5);
            this.btn_SelTimeInfo.Name = "btn_SelTimeInfo";
            this.btn_SelTimeInfo.Size = new System.Drawing.Size(131, 38);
            this.btn_SelTimeInfo.TabIndex = 39;
            this.btn_SelTimeInfo.Text = "选择项目(F10)";
            this.btn_SelTimeInfo.UseVisualStyleBackColor = true;
            this.btn_SelTimeInfo.Click += new System.EventHandler(this.btn_SelTimeInfo_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.lbl_Amount);
            this.panel1.Controls.Add(this.txtActualAmount);
            this.panel1.Controls.Add(this.lbl_GiveAmt);
            this.panel1.Controls.Add(this.txtGiveAmt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(804, 51);
            this.panel1.TabIndex = 47;
            // 
            // lbl_Amount
            // 
            this.lbl_Amount.AutoSize = true;
            this.lbl_Amount.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Amount.Location = new System.Drawing.Point(6, 15);
            this.lbl_Amount.Name = "lbl_Amount";
            this.lbl_Amount.Size = new System.Drawing.Size(99, 20);
            this.lbl_Amount.TabIndex = 31;
            this.lbl_Amount.Text = "充值金额:";
            // 
            // txtActualAmount
            // 
            this.txtActualAmount.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtActualAmount.Location = new System.Drawing.Point(108, 8);
            this.txtActualAmount.MaxLength = 8;
            this.txtActualAmount.Name = "txtActualAmount";
            this.txtActualAmount.Size = new System.Drawing.Size(210, 32);
            this.txtActualAmount.TabIndex = 30;
            this.txtActualAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSpareJeIn_KeyDown);
            this.txtActualAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpareJeIn_KeyPress);
            this.txtActualAmount.Leave += new System.EventHandler(this.txtActualAmount_Leave);
            // 
            // lbl_GiveAmt
            // 
            this.lbl_GiveAmt.AutoSize = true;
            this.lbl_GiveAmt.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_GiveAmt.Location = new System.Drawing.Point(366, 14);
            this.lbl_GiveAmt.Name = "lbl_GiveAmt";
            this.lbl_GiveAmt.Size = new System.Drawing.Size(99, 20);
            this.lbl_GiveAmt.TabIndex = 33;
            this.lbl_GiveAmt.Text = "赠送金额:";
            // 
            // txtGiveAmt
            // 
            this.txtGiveAmt.BackColor = System.Drawing.Color.LightGray;
            this.txtGiveAmt.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGiveAmt.Location = new System.Drawing.Point(467, 8);
            this.txtGiveAmt.Name = "txtGiveAmt";
            this.txtGiveAmt.ReadOnly = true;
            this.txtGiveAmt.Size = new System.Drawing.Size(187, 32);
            this.txtGiveAmt.TabIndex = 32;
            this.txtGiveAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGiveAmt_KeyDown);
            this.txtGiveAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpareJeIn_KeyPress);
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
            this.btnSpareJe.Location = new System.Drawing.Point(474, 6);
            this.btnSpareJe.Name = "btnSpareJe";
            this.btnSpareJe.Size = new System.Drawing.Size(131, 46);
            this.btnSpareJe.TabIndex = 0;
            this.btnSpareJe.Text = "充值(F11)";
            this.btnSpareJe.UseVisualStyleBackColor = true;
            this.btnSpareJe.Click += new System.EventHandler(this.btnSpareJe_Click);
            // 
            // gbxSpareFs1
            // 
            this.gbxSpareFs1.Controls.Add(this.txt_decPoint);
            this.gbxSpareFs1.Controls.Add(this.label11);
            this.gbxSpareFs1.Controls.Add(this.btn_decPoint);
            this.gbxSpareFs1.Location = new System.Drawing.Point(19, 183);
            this.gbxSpareFs1.Name = "gbxSpareFs1";
            this.gbxSpareFs1.Size = new System.Drawing.Size(807, 99);
            this.gbxSpareFs1.TabIndex = 38;
            this.gbxSpareFs1.TabStop = false;
            // 
            // txt_decPoint
            // 
            this.txt_decPoint.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_decPoint.Location = new System.Drawing.Point(112, 37);
            this.txt_decPoint.Name = "txt_decPoint";
            this.txt_decPoint.Size = new System.Drawing.Size(180, 30);
            this.txt_decPoint.TabIndex = 6;
            this.txt_decPoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_decPoint_KeyDown);
            this.txt_decPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpareJeIn_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(7, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(99, 20);
            this.label11.TabIndex = 29;
            this.label11.Text = "扣减积分:";
            // 
            // btn_decPoint
            // 
            this.btn_decPoint.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btn_decPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_decPoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_decPoint.FlatAppearance.BorderSize = 0;
            this.btn_decPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_decPoint.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_decPoint.ForeColor = System.Drawing.Color.White;
            this.btn_decPoint.Location = new System.Drawing.Point(298, 29);
            this.btn_decPoint.Name = "btn_decPoint";
            this.btn_decPoint.Size = new System.Drawing.Size(100, 44);
            this.btn_decPoint.TabIndex = 7;
            this.btn_decPoint.Text = "-积分(F4)";
            this.btn_decPoint.UseVisualStyleBackColor = true;
            this.btn_decPoint.Click += new System.EventHandler(this.btn_decPoint_Click);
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
            this.btnGetVipCard.Location = new System.Drawing.Point(359, 7);
            this.btnGetVipCard.Name = "btnGetVipCard";
            this.btnGetVipCard.Size = new System.Drawing.Size(110, 45);
            this.btnGetVipCard.TabIndex = 6;
            this.btnGetVipCard.Text = "读卡(F7)";
            this.btnGetVipCard.UseVisualStyleBackColor = false;
            this.btnGetVipCard.Click += new System.EventHandler(this.btnGetVipCard_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(723, 6);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(105, 46);
            this.btn_Close.TabIndex = 37;
            this.btn_Close.Text = "关闭(Esc)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // gbxSpareFs
            // 
            this.gbxSpareFs.Controls.Add(this.txtSpareFsIn);
            this.gbxSpareFs.Controls.Add(this.label16);
            this.gbxSpareFs.Controls.Add(this.btnSpareFs);
            this.gbxSpareFs.Location = new System.Drawing.Point(18, 83);
            this.gbxSpareFs.Name = "gbxSpareFs";
            this.gbxSpareFs.Size = new System.Drawing.Size(805, 99);
            this.gbxSpareFs.TabIndex = 6;
            this.gbxSpareFs.TabStop = false;
            // 
            // txtSpareFsIn
            // 
            this.txtSpareFsIn.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpareFsIn.Location = new System.Drawing.Point(112, 37);
            this.txtSpareFsIn.Name = "txtSpareFsIn";
            this.txtSpareFsIn.Size = new System.Drawing.Size(180, 30);
            this.txtSpareFsIn.TabIndex = 6;
            this.txtSpareFsIn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSpareFsIn_KeyDown);
            this.txtSpareFsIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpareJeIn_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(7, 43);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(99, 20);
            this.label16.TabIndex = 29;
            this.label16.Text = "增加积分:";
            // 
            // btnSpareFs
            // 
            this.btnSpareFs.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btnSpareFs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSpareFs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSpareFs.FlatAppearance.BorderSize = 0;
            this.btnSpareFs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpareFs.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSpareFs.ForeColor = System.Drawing.Color.White;
            this.btnSpareFs.Location = new System.Drawing.Point(298, 30);
            this.btnSpareFs.Name = "btnSpareFs";
            this.btnSpareFs.Size = new System.Drawing.Size(100, 44);
            this.btnSpareFs.TabIndex = 7;
            this.btnSpareFs.Text = "+积分(F2)";
            this.btnSpareFs.UseVisualStyleBackColor = true;
            this.btnSpareFs.Click += new System.EventHandler(this.btnSpareFs_Click);
            // 
            // btnPrin
            // 
            this.btnPrin.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnPrin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrin.FlatAppearance.BorderSize = 0;
            this.btnPrin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrin.ForeColor = System.Drawing.Color.White;
            this.btnPrin.Location = new System.Drawing.Point(614, 6);
            this.btnPrin.Name = "btnPrin";
            this.btnPrin.Size = new System.Drawing.Size(105, 46);
            this.btnPrin.TabIndex = 36;
            this.btnPrin.Text = "打印(F3)";
            this.btnPrin.UseVisualStyleBackColor = true;
            this.btnPrin.Click += new System.EventHandler(this.btnPrin_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Image = global::POS.Properties.Resources.KeyBoardLogo;
            this.button1.Location = new System.Drawing.Point(318, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(38, 32);
            this.button1.TabIndex = 42;
            this.button1.Tag = "txtSendKey";
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Image = global::POS.Properties.Resources.KeyBoardLogo;
            this.button3.Location = new System.Drawing.Point(304, 9);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(38, 32);
            this.button3.TabIndex = 45;
            this.button3.Tag = "txtSendKey";
            this.button3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // frmSelVipDeposit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(845, 573);
            this.Controls.Add(this.pnl_From);
            this.Controls.Add(this.button2);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSelVipDeposit";
            this.ShowInTaskbar = false;
            this.Title = "会员充值";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelVipDeposit_FormClosing);
            this.Load += new System.EventHandler(this.frmSelVipUser_Load);
            this.Shown += new System.EventHandler(this.frmSelVipUser_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelVipUser_KeyDown);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.pnl_From, 0);
            this.pnl_From.ResumeLayout(false);
            this.pnl_From.PerformLayout();
            this.gbxSpareJeX.ResumeLayout(false);
            this.gbxSpareJeX.PerformLayout();
            this.gbxInfo.ResumeLayout(false);
            this.gbxInfo.PerformLayout();
            this.gbxSpareJe.ResumeLayout(false);
            this.pnl_Payment.ResumeLayout(false);
            this.pnl_Payment.PerformLayout();
            this.pnl_AddTimes.ResumeLayout(false);
            this.pnl_AddTimes.PerformLayout();
            this.pnl_timeinfo1.ResumeLayout(false);
            this.pnl_timeinfo1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbxSpareFs1.ResumeLayout(false);
            this.gbxSpareFs1.PerformLayout();
            this.gbxSpareFs.ResumeLayout(false);
            this.gbxSpareFs.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public ControlLib.WaterTextBox txtSendKey;
        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.GroupBox gbxSpareFs;
        private System.Windows.Forms.TextBox txtCardNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSpareFs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSpareFs;
        private System.Windows.Forms.GroupBox gbxSpareJe;
        private System.Windows.Forms.Button btnSpareJe;
        public System.Windows.Forms.TextBox txtSpareFsIn;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox txtGiveAmt;
        private System.Windows.Forms.Label lbl_GiveAmt;
        public System.Windows.Forms.TextBox txtActualAmount;
        private System.Windows.Forms.Label lbl_Amount;
        private System.Windows.Forms.Button btnGetVipCard;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Button btnPrin;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox txt_Qty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.TextBox txtEmployee;
        private System.Windows.Forms.Button btn_SelTimeInfo;
        private System.Windows.Forms.Button btn_SetVip;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbt_AddTimes;
        private System.Windows.Forms.RadioButton rbt_Deposite;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnl_AddTimes;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txt_GoodsPrice;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txt_GoodsName;
        private System.Windows.Forms.Panel pnl_Payment;
        private System.Windows.Forms.Button btn_SelEmp;
        public System.Windows.Forms.TextBox txtQty;
        public System.Windows.Forms.TextBox txtGiveQty;
        private System.Windows.Forms.GroupBox gbxSpareFs1;
        public System.Windows.Forms.TextBox txt_decPoint;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btn_decPoint;
        private System.Windows.Forms.Button btn_KeyBoard;
        private System.Windows.Forms.CheckBox chb_PrintFlag;
        private NewPanel pnl_From;
        private System.Windows.Forms.RadioButton rbt_Service;
        private System.Windows.Forms.GroupBox gbxSpareJeX;
        private System.Windows.Forms.Label lbl_MemberAmt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txt_EndDate;
        private ControlLib.NewPanel pnl_timeinfo1;
        private System.Windows.Forms.Button btn_alipay;
        public System.Windows.Forms.Button btn_Cash;
        private System.Windows.Forms.Button btn_weixin;
        private System.Windows.Forms.Button btn_bank;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
    }
}
