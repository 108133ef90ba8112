namespace POS
{
    partial class frmSundriesStore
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
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fUnitNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fQtyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle fDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnGetVipCard = new System.Windows.Forms.Button();
            this.txtSendKey = new ControlLib.WaterTextBox();
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.chb_PrintFlag = new System.Windows.Forms.CheckBox();
            this.txtFUnitName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_Print = new System.Windows.Forms.Button();
            this.btn_New = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.nudFQty = new System.Windows.Forms.NumericUpDown();
            this.txtFMember = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudFAmount = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFOwner = new System.Windows.Forms.TextBox();
            this.txtFTelephone = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCardNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtFName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtFNumber = new System.Windows.Forms.TextBox();
            this.btnSpareJe = new System.Windows.Forms.Button();
            this.gbxSpareJe = new System.Windows.Forms.GroupBox();
            this.gridPos = new System.Windows.Forms.DataGridView();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.btnPrin = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.nud_Qty = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.FBillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FTelephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_GetGoods = new System.Windows.Forms.Button();
            this.gbxInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFAmount)).BeginInit();
            this.gbxSpareJe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Qty)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            this.btnGetVipCard.Location = new System.Drawing.Point(351, 18);
            this.btnGetVipCard.Name = "btnGetVipCard";
            this.btnGetVipCard.Size = new System.Drawing.Size(102, 45);
            this.btnGetVipCard.TabIndex = 6;
            this.btnGetVipCard.Text = "查找(F7)";
            this.btnGetVipCard.UseVisualStyleBackColor = false;
            this.btnGetVipCard.Click += new System.EventHandler(this.btnGetVipCard_Click);
            // 
            // txtSendKey
            // 
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(131, 23);
            this.txtSendKey.MaxLength = 50;
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(214, 38);
            this.txtSendKey.TabIndex = 1;
            this.txtSendKey.WaterText = "寄存流水号";
            this.txtSendKey.WaterTextFontSize = 12F;
            this.txtSendKey.WaterTextMaginLeft = 5;
            this.txtSendKey.WaterTextMaginTop = 8;
            this.txtSendKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKey_KeyDown);
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.btn_GetGoods);
            this.gbxInfo.Controls.Add(this.chb_PrintFlag);
            this.gbxInfo.Controls.Add(this.txtFUnitName);
            this.gbxInfo.Controls.Add(this.label9);
            this.gbxInfo.Controls.Add(this.btn_Print);
            this.gbxInfo.Controls.Add(this.btn_New);
            this.gbxInfo.Controls.Add(this.btn_Save);
            this.gbxInfo.Controls.Add(this.nudFQty);
            this.gbxInfo.Controls.Add(this.txtFMember);
            this.gbxInfo.Controls.Add(this.label5);
            this.gbxInfo.Controls.Add(this.label7);
            this.gbxInfo.Controls.Add(this.nudFAmount);
            this.gbxInfo.Controls.Add(this.label1);
            this.gbxInfo.Controls.Add(this.txtFOwner);
            this.gbxInfo.Controls.Add(this.txtFTelephone);
            this.gbxInfo.Controls.Add(this.label4);
            this.gbxInfo.Controls.Add(this.label8);
            this.gbxInfo.Controls.Add(this.txtCardNo);
            this.gbxInfo.Controls.Add(this.label6);
            this.gbxInfo.Controls.Add(this.label10);
            this.gbxInfo.Controls.Add(this.txtFName);
            this.gbxInfo.Controls.Add(this.label13);
            this.gbxInfo.Controls.Add(this.txtFNumber);
            this.gbxInfo.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbxInfo.ForeColor = System.Drawing.Color.Navy;
            this.gbxInfo.Location = new System.Drawing.Point(7, 359);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(970, 181);
            this.gbxInfo.TabIndex = 5;
            this.gbxInfo.TabStop = false;
            this.gbxInfo.Text = "存入";
            // 
            // chb_PrintFlag
            // 
            this.chb_PrintFlag.AutoSize = true;
            this.chb_PrintFlag.Location = new System.Drawing.Point(671, 144);
            this.chb_PrintFlag.Name = "chb_PrintFlag";
            this.chb_PrintFlag.Size = new System.Drawing.Size(108, 24);
            this.chb_PrintFlag.TabIndex = 45;
            this.chb_PrintFlag.Text = "自动打印";
            this.chb_PrintFlag.UseVisualStyleBackColor = true;
            // 
            // txtFUnitName
            // 
            this.txtFUnitName.BackColor = System.Drawing.Color.LightGray;
            this.txtFUnitName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFUnitName.Location = new System.Drawing.Point(128, 138);
            this.txtFUnitName.MaxLength = 20;
            this.txtFUnitName.Name = "txtFUnitName";
            this.txtFUnitName.ReadOnly = true;
            this.txtFUnitName.Size = new System.Drawing.Size(102, 30);
            this.txtFUnitName.TabIndex = 4;
            this.txtFUnitName.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(63, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 20);
            this.label9.TabIndex = 44;
            this.label9.Text = "单位:";
            // 
            // btn_Print
            // 
            this.btn_Print.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_Print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Print.FlatAppearance.BorderSize = 0;
            this.btn_Print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Print.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Print.ForeColor = System.Drawing.Color.White;
            this.btn_Print.Location = new System.Drawing.Point(818, 126);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(133, 46);
            this.btn_Print.TabIndex = 10;
            this.btn_Print.Text = "打印(F6)";
            this.btn_Print.UseVisualStyleBackColor = true;
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // btn_New
            // 
            this.btn_New.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_New.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_New.FlatAppearance.BorderSize = 0;
            this.btn_New.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_New.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_New.ForeColor = System.Drawing.Color.White;
            this.btn_New.Location = new System.Drawing.Point(818, 22);
            this.btn_New.Name = "btn_New";
            this.btn_New.Size = new System.Drawing.Size(133, 46);
            this.btn_New.TabIndex = 11;
            this.btn_New.Text = "新增(F4)";
            this.btn_New.UseVisualStyleBackColor = true;
            this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btn_Save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Save.FlatAppearance.BorderSize = 0;
            this.btn_Save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Save.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Save.ForeColor = System.Drawing.Color.White;
            this.btn_Save.Location = new System.Drawing.Point(818, 74);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(133, 46);
            this.btn_Save.TabIndex = 9;
            this.btn_Save.Text = "保存(F5)";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // nudFQty
            // 
            this.nudFQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudFQty.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudFQty.Location = new System.Drawing.Point(337, 138);
            this.nudFQty.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudFQty.Name = "nudFQty";
            this.nudFQty.Size = new System.Drawing.Size(91, 30);
            this.nudFQty.TabIndex = 3;
            this.nudFQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFQty.Enter += new System.EventHandler(this.nudFQty_Enter);
            // 
            // txtFMember
            // 
            this.txtFMember.BackColor = System.Drawing.Color.White;
            this.txtFMember.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFMember.Location = new System.Drawing.Point(554, 23);
            this.txtFMember.MaxLength = 30;
            this.txtFMember.Name = "txtFMember";
            this.txtFMember.Size = new System.Drawing.Size(231, 30);
            this.txtFMember.TabIndex = 7;
            this.txtFMember.Enter += new System.EventHandler(this.txtFMember_Enter);
            this.txtFMember.Leave += new System.EventHandler(this.txtFMember_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(452, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 42;
            this.label5.Text = "会员卡号:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(236, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 20);
            this.label7.TabIndex = 40;
            this.label7.Text = "存入数量:";
            // 
            // nudFAmount
            // 
            this.nudFAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudFAmount.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudFAmount.Location = new System.Drawing.Point(554, 139);
            this.nudFAmount.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudFAmount.Name = "nudFAmount";
            this.nudFAmount.Size = new System.Drawing.Size(105, 30);
            this.nudFAmount.TabIndex = 8;
            this.nudFAmount.Enter += new System.EventHandler(this.nudFAmount_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "寄存流水号:";
            // 
            // txtFOwner
            // 
            this.txtFOwner.BackColor = System.Drawing.Color.LightGray;
            this.txtFOwner.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFOwner.Location = new System.Drawing.Point(554, 60);
            this.txtFOwner.MaxLength = 20;
            this.txtFOwner.Name = "txtFOwner";
            this.txtFOwner.ReadOnly = true;
            this.txtFOwner.Size = new System.Drawing.Size(231, 30);
            this.txtFOwner.TabIndex = 5;
            this.txtFOwner.TabStop = false;
            // 
            // txtFTelephone
            // 
            this.txtFTelephone.BackColor = System.Drawing.Color.LightGray;
            this.txtFTelephone.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFTelephone.Location = new System.Drawing.Point(554, 96);
            this.txtFTelephone.MaxLength = 20;
            this.txtFTelephone.Name = "txtFTelephone";
            this.txtFTelephone.ReadOnly = true;
            this.txtFTelephone.Size = new System.Drawing.Size(231, 30);
            this.txtFTelephone.TabIndex = 6;
            this.txtFTelephone.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(451, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 34;
            this.label4.Text = "会员姓名:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(472, 146);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "保管费:";
            // 
            // txtCardNo
            // 
            this.txtCardNo.BackColor = System.Drawing.Color.LightGray;
            this.txtCardNo.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCardNo.Location = new System.Drawing.Point(128, 23);
            this.txtCardNo.Name = "txtCardNo";
            this.txtCardNo.ReadOnly = true;
            this.txtCardNo.Size = new System.Drawing.Size(300, 30);
            this.txtCardNo.TabIndex = 0;
            this.txtCardNo.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(26, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "物品名称:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(25, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 20);
            this.label10.TabIndex = 18;
            this.label10.Text = "物品编码:";
            // 
            // txtFName
            // 
            this.txtFName.BackColor = System.Drawing.Color.LightGray;
            this.txtFName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFName.Location = new System.Drawing.Point(128, 97);
            this.txtFName.MaxLength = 50;
            this.txtFName.Name = "txtFName";
            this.txtFName.ReadOnly = true;
            this.txtFName.Size = new System.Drawing.Size(300, 30);
            this.txtFName.TabIndex = 2;
            this.txtFName.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(452, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(99, 20);
            this.label13.TabIndex = 24;
            this.label13.Text = "联系电话:";
            // 
            // txtFNumber
            // 
            this.txtFNumber.BackColor = System.Drawing.Color.White;
            this.txtFNumber.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFNumber.Location = new System.Drawing.Point(128, 59);
            this.txtFNumber.MaxLength = 20;
            this.txtFNumber.Name = "txtFNumber";
            this.txtFNumber.Size = new System.Drawing.Size(300, 30);
            this.txtFNumber.TabIndex = 1;
            this.txtFNumber.DoubleClick += new System.EventHandler(this.txtFNumber_DoubleClick);
            this.txtFNumber.Enter += new System.EventHandler(this.txtFNumber_Enter);
            this.txtFNumber.Leave += new System.EventHandler(this.txtFNumber_Leave);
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
            this.btnSpareJe.Location = new System.Drawing.Point(617, 17);
            this.btnSpareJe.Name = "btnSpareJe";
            this.btnSpareJe.Size = new System.Drawing.Size(103, 46);
            this.btnSpareJe.TabIndex = 3;
            this.btnSpareJe.Text = "领取(F8)";
            this.btnSpareJe.UseVisualStyleBackColor = true;
            this.btnSpareJe.Click += new System.EventHandler(this.btnSpareJe_Click);
            // 
            // gbxSpareJe
            // 
            this.gbxSpareJe.BackColor = System.Drawing.Color.Transparent;
            this.gbxSpareJe.Controls.Add(this.gridPos);
            this.gbxSpareJe.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbxSpareJe.Location = new System.Drawing.Point(8, 127);
            this.gbxSpareJe.Name = "gbxSpareJe";
            this.gbxSpareJe.Size = new System.Drawing.Size(970, 225);
            this.gbxSpareJe.TabIndex = 7;
            this.gbxSpareJe.TabStop = false;
            this.gbxSpareJe.Text = "结存";
            // 
            // gridPos
            // 
            this.gridPos.AllowUserToAddRows = false;
            this.gridPos.AllowUserToDeleteRows = false;
            this.gridPos.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridPos.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.gridPos.AutoGenerateColumns = false;
            this.gridPos.BackgroundColor = System.Drawing.Color.White;
            this.gridPos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridPos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            columnHeaderStyle.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            columnHeaderStyle.ForeColor = System.Drawing.Color.Black;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridPos.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.gridPos.ColumnHeadersHeight = 36;
            this.gridPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FBillNo,
            this.FNumber,
            this.FName,
            this.FUnitName,
            this.FQty,
            this.FOwner,
            this.FTelephone,
            this.FAmount,
            this.FDate});
            this.gridPos.DataSource = this.binDetail;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.White;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPos.DefaultCellStyle = defaultCellStyle;
            this.gridPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPos.GridColor = System.Drawing.SystemColors.Control;
            this.gridPos.Location = new System.Drawing.Point(3, 26);
            this.gridPos.MultiSelect = false;
            this.gridPos.Name = "gridPos";
            this.gridPos.ReadOnly = true;
            this.gridPos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.Color.White;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.Color.Black;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.gridPos.RowHeadersVisible = false;
            rowsStyle.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridPos.RowsDefaultCellStyle = rowsStyle;
            this.gridPos.RowTemplate.Height = 45;
            this.gridPos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridPos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPos.Size = new System.Drawing.Size(964, 196);
            this.gridPos.TabIndex = 17;
            this.gridPos.DoubleClick += new System.EventHandler(this.gridPos_DoubleClick);
            this.gridPos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPos_KeyDown);
            // 
            // btnPrin
            // 
            this.btnPrin.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnPrin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrin.FlatAppearance.BorderSize = 0;
            this.btnPrin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrin.ForeColor = System.Drawing.Color.White;
            this.btnPrin.Location = new System.Drawing.Point(739, 17);
            this.btnPrin.Name = "btnPrin";
            this.btnPrin.Size = new System.Drawing.Size(97, 46);
            this.btnPrin.TabIndex = 36;
            this.btnPrin.Text = "打印(F3)";
            this.btnPrin.UseVisualStyleBackColor = true;
            this.btnPrin.Click += new System.EventHandler(this.btnPrin_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(864, 17);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(97, 46);
            this.btn_Close.TabIndex = 37;
            this.btn_Close.Text = "关闭(Esc)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // nud_Qty
            // 
            this.nud_Qty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nud_Qty.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nud_Qty.Location = new System.Drawing.Point(534, 20);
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
            this.nud_Qty.Size = new System.Drawing.Size(77, 41);
            this.nud_Qty.TabIndex = 2;
            this.nud_Qty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_Qty.Enter += new System.EventHandler(this.nud_Qty_Enter);
            this.nud_Qty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nud_Qty_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(462, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 24);
            this.label2.TabIndex = 39;
            this.label2.Text = "数量:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(9, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 20);
            this.label3.TabIndex = 41;
            this.label3.Text = "寄存流水号:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtSendKey);
            this.groupBox1.Controls.Add(this.btnSpareJe);
            this.groupBox1.Controls.Add(this.nud_Qty);
            this.groupBox1.Controls.Add(this.btnGetVipCard);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnPrin);
            this.groupBox1.Controls.Add(this.btn_Close);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(9, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(970, 72);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "领取";
            // 
            // FBillNo
            // 
            this.FBillNo.DataPropertyName = "FBillNo";
            this.FBillNo.HeaderText = "寄存流水号";
            this.FBillNo.Name = "FBillNo";
            this.FBillNo.ReadOnly = true;
            this.FBillNo.Width = 150;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            this.FNumber.HeaderText = "物品编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 120;
            // 
            // FName
            // 
            this.FName.DataPropertyName = "FName";
            fNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            fNameStyle.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FName.DefaultCellStyle = fNameStyle;
            this.FName.HeaderText = "物品名称";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FName.Width = 200;
            // 
            // FUnitName
            // 
            this.FUnitName.DataPropertyName = "FUnitName";
            fUnitNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FUnitName.DefaultCellStyle = fUnitNameStyle;
            this.FUnitName.HeaderText = "单位";
            this.FUnitName.Name = "FUnitName";
            this.FUnitName.ReadOnly = true;
            this.FUnitName.Width = 70;
            // 
            // FQty
            // 
            this.FQty.DataPropertyName = "FQty";
            fQtyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            fQtyStyle.Format = "N0";
            fQtyStyle.NullValue = null;
            this.FQty.DefaultCellStyle = fQtyStyle;
            this.FQty.HeaderText = "结余数量";
            this.FQty.Name = "FQty";
            this.FQty.ReadOnly = true;
            this.FQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FOwner
            // 
            this.FOwner.DataPropertyName = "FOwner";
            this.FOwner.HeaderText = "会员姓名";
            this.FOwner.Name = "FOwner";
            this.FOwner.ReadOnly = true;
            this.FOwner.Width = 105;
            // 
            // FTelephone
            // 
            this.FTelephone.DataPropertyName = "FTelephone";
            this.FTelephone.HeaderText = "联系电话";
            this.FTelephone.Name = "FTelephone";
            this.FTelephone.ReadOnly = true;
            this.FTelephone.Width = 150;
            // 
            // FAmount
            // 
            this.FAmount.DataPropertyName = "FAmount";
            fAmountStyle.Format = "N2";
            fAmountStyle.NullValue = null;
            this.FAmount.DefaultCellStyle = fAmountStyle;
            this.FAmount.HeaderText = "保管费";
            this.FAmount.Name = "FAmount";
            this.FAmount.ReadOnly = true;
            this.FAmount.Width = 120;
            // 
            // FDate
            // 
            this.FDate.DataPropertyName = "FDate";
            fDateStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            fDateStyle.Format = "d";
            fDateStyle.NullValue = null;
            this.FDate.DefaultCellStyle = fDateStyle;
            this.FDate.HeaderText = "存入日期";
            this.FDate.Name = "FDate";
            this.FDate.ReadOnly = true;
            this.FDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FDate.Width = 150;
            // 
            // btn_GetGoods
            // 
            this.btn_GetGoods.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_GetGoods.Location = new System.Drawing.Point(388, 60);
            this.btn_GetGoods.Name = "btn_GetGoods";
            this.btn_GetGoods.Size = new System.Drawing.Size(40, 28);
            this.btn_GetGoods.TabIndex = 46;
            this.btn_GetGoods.Text = "...";
            this.btn_GetGoods.UseVisualStyleBackColor = true;
            this.btn_GetGoods.Click += new System.EventHandler(this.btn_GetGoods_Click);
            // 
            // frmSundriesStore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(987, 547);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbxSpareJe);
            this.Controls.Add(this.gbxInfo);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSundriesStore";
            this.ShowInTaskbar = false;
            this.Title = "物品寄存管理";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmSelVipUser_Load);
            this.Shown += new System.EventHandler(this.frmSelVipUser_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelVipUser_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmSundriesStore_KeyPress);
            this.Controls.SetChildIndex(this.gbxInfo, 0);
            this.Controls.SetChildIndex(this.gbxSpareJe, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.gbxInfo.ResumeLayout(false);
            this.gbxInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFAmount)).EndInit();
            this.gbxSpareJe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Qty)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.TextBox txtCardNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFTelephone;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtFNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbxSpareJe;
        private System.Windows.Forms.Button btnSpareJe;
        private System.Windows.Forms.Button btnGetVipCard;
        private System.Windows.Forms.Button btnPrin;
        private System.Windows.Forms.TextBox txtFOwner;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.DataGridView gridPos;
        private System.Windows.Forms.NumericUpDown nud_Qty;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.BindingSource binDetail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudFAmount;
        private System.Windows.Forms.TextBox txtFMember;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudFQty;
        private System.Windows.Forms.Button btn_New;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Print;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtFUnitName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chb_PrintFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn FBillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn FName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn FOwner;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTelephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn FDate;
        private System.Windows.Forms.Button btn_GetGoods;
    }
}
