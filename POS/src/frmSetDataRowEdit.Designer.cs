namespace POS
{
    partial class frmSetDataRowEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetDataRowEdit));
            this.lblCaption = new System.Windows.Forms.Label();
            this.binList = new System.Windows.Forms.BindingSource(this.components);
            this.ksKeyBoard1 = new ControlLib.KsKeyBoard();
            this.gbxInfo = new System.Windows.Forms.GroupBox();
            this.btnChangePriceThisDay = new System.Windows.Forms.Button();
            this.btnChangePriceLong = new System.Windows.Forms.Button();
            this.txtFRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtFUnit = new System.Windows.Forms.TextBox();
            this.txtFCode = new System.Windows.Forms.TextBox();
            this.txtFName = new System.Windows.Forms.TextBox();
            this.txtFSpec = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFPrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFActualAmount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFActualPrice = new System.Windows.Forms.TextBox();
            this.txtFDiscount = new System.Windows.Forms.TextBox();
            this.txtFQty = new System.Windows.Forms.TextBox();
            this.lbl_Employee = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_GetEmployee = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_Employee = new ControlLib.WaterTextBox();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.btnEditAmount = new System.Windows.Forms.Button();
            this.btn_selPrice = new System.Windows.Forms.Button();
            this.btn_selQty = new System.Windows.Forms.Button();
            this.pnl_From = new NewPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.binList)).BeginInit();
            this.gbxInfo.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnl_From.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(447, 18);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(73, 24);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "数量:";
            // 
            // ksKeyBoard1
            // 
            this.ksKeyBoard1.BackColor = System.Drawing.Color.FromArgb(238, 249, 233);
            this.ksKeyBoard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ksKeyBoard1.BackgroundImage")));
            this.ksKeyBoard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ksKeyBoard1.InputControl = null;
            this.ksKeyBoard1.Location = new System.Drawing.Point(426, 258);
            this.ksKeyBoard1.Name = "ksKeyBoard1";
            this.ksKeyBoard1.Size = new System.Drawing.Size(413, 309);
            this.ksKeyBoard1.TabIndex = 1;
            this.ksKeyBoard1.TabStop = false;
            // 
            // gbxInfo
            // 
            this.gbxInfo.Controls.Add(this.btnChangePriceThisDay);
            this.gbxInfo.Controls.Add(this.btnChangePriceLong);
            this.gbxInfo.Controls.Add(this.txtFRemark);
            this.gbxInfo.Controls.Add(this.label20);
            this.gbxInfo.Controls.Add(this.txtFUnit);
            this.gbxInfo.Controls.Add(this.txtFCode);
            this.gbxInfo.Controls.Add(this.txtFName);
            this.gbxInfo.Controls.Add(this.txtFSpec);
            this.gbxInfo.Controls.Add(this.label1);
            this.gbxInfo.Controls.Add(this.label4);
            this.gbxInfo.Controls.Add(this.label8);
            this.gbxInfo.Controls.Add(this.label10);
            this.gbxInfo.Location = new System.Drawing.Point(13, 57);
            this.gbxInfo.Name = "gbxInfo";
            this.gbxInfo.Size = new System.Drawing.Size(408, 499);
            this.gbxInfo.TabIndex = 6;
            this.gbxInfo.TabStop = false;
            // 
            // btnChangePriceThisDay
            // 
            this.btnChangePriceThisDay.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnChangePriceThisDay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePriceThisDay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePriceThisDay.FlatAppearance.BorderSize = 0;
            this.btnChangePriceThisDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangePriceThisDay.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangePriceThisDay.ForeColor = System.Drawing.Color.White;
            this.btnChangePriceThisDay.Location = new System.Drawing.Point(235, 441);
            this.btnChangePriceThisDay.Name = "btnChangePriceThisDay";
            this.btnChangePriceThisDay.Size = new System.Drawing.Size(162, 53);
            this.btnChangePriceThisDay.TabIndex = 39;
            this.btnChangePriceThisDay.Text = "今日改价";
            this.btnChangePriceThisDay.UseVisualStyleBackColor = true;
            this.btnChangePriceThisDay.Click += new System.EventHandler(this.btnChangePriceThisDay_Click);
            // 
            // btnChangePriceLong
            // 
            this.btnChangePriceLong.BackgroundImage = global::POS.Properties.Resources.btn_002;
            this.btnChangePriceLong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePriceLong.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePriceLong.FlatAppearance.BorderSize = 0;
            this.btnChangePriceLong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangePriceLong.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChangePriceLong.ForeColor = System.Drawing.Color.White;
            this.btnChangePriceLong.Location = new System.Drawing.Point(75, 441);
            this.btnChangePriceLong.Name = "btnChangePriceLong";
            this.btnChangePriceLong.Size = new System.Drawing.Size(148, 53);
            this.btnChangePriceLong.TabIndex = 38;
            this.btnChangePriceLong.Text = "永久改价";
            this.btnChangePriceLong.UseVisualStyleBackColor = true;
            this.btnChangePriceLong.Click += new System.EventHandler(this.btnChangePriceLong_Click);
            // 
            // txtFRemark
            // 
            this.txtFRemark.BackColor = System.Drawing.Color.White;
            this.txtFRemark.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFRemark.Location = new System.Drawing.Point(75, 230);
            this.txtFRemark.MaxLength = 200;
            this.txtFRemark.Multiline = true;
            this.txtFRemark.Name = "txtFRemark";
            this.txtFRemark.Size = new System.Drawing.Size(323, 202);
            this.txtFRemark.TabIndex = 36;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(4, 230);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 24);
            this.label20.TabIndex = 37;
            this.label20.Text = "备注:";
            // 
            // txtFUnit
            // 
            this.txtFUnit.BackColor = System.Drawing.SystemColors.Control;
            this.txtFUnit.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFUnit.Location = new System.Drawing.Point(76, 178);
            this.txtFUnit.Name = "txtFUnit";
            this.txtFUnit.ReadOnly = true;
            this.txtFUnit.Size = new System.Drawing.Size(322, 35);
            this.txtFUnit.TabIndex = 35;
            this.txtFUnit.TabStop = false;
            // 
            // txtFCode
            // 
            this.txtFCode.BackColor = System.Drawing.SystemColors.Control;
            this.txtFCode.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFCode.Location = new System.Drawing.Point(76, 21);
            this.txtFCode.Name = "txtFCode";
            this.txtFCode.ReadOnly = true;
            this.txtFCode.Size = new System.Drawing.Size(322, 35);
            this.txtFCode.TabIndex = 1;
            this.txtFCode.TabStop = false;
            // 
            // txtFName
            // 
            this.txtFName.BackColor = System.Drawing.SystemColors.Control;
            this.txtFName.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFName.Location = new System.Drawing.Point(76, 73);
            this.txtFName.MaxLength = 50;
            this.txtFName.Name = "txtFName";
            this.txtFName.ReadOnly = true;
            this.txtFName.Size = new System.Drawing.Size(322, 35);
            this.txtFName.TabIndex = 15;
            this.txtFName.TabStop = false;
            // 
            // txtFSpec
            // 
            this.txtFSpec.BackColor = System.Drawing.SystemColors.Control;
            this.txtFSpec.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFSpec.Location = new System.Drawing.Point(76, 124);
            this.txtFSpec.MaxLength = 20;
            this.txtFSpec.Name = "txtFSpec";
            this.txtFSpec.ReadOnly = true;
            this.txtFSpec.Size = new System.Drawing.Size(322, 35);
            this.txtFSpec.TabIndex = 19;
            this.txtFSpec.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "条码:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(6, 179);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 24);
            this.label4.TabIndex = 34;
            this.label4.Text = "单位:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(6, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 24);
            this.label8.TabIndex = 14;
            this.label8.Text = "名称:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(6, 124);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 24);
            this.label10.TabIndex = 18;
            this.label10.Text = "规格:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(447, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 24);
            this.label2.TabIndex = 8;
            this.label2.Text = "原价:";
            // 
            // txtFPrice
            // 
            this.txtFPrice.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFPrice.Location = new System.Drawing.Point(526, 57);
            this.txtFPrice.Name = "txtFPrice";
            this.txtFPrice.ReadOnly = true;
            this.txtFPrice.Size = new System.Drawing.Size(215, 38);
            this.txtFPrice.TabIndex = 7;
            this.txtFPrice.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(447, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 24);
            this.label3.TabIndex = 10;
            this.label3.Text = "售价:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(447, 218);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 24);
            this.label5.TabIndex = 12;
            this.label5.Text = "金额:";
            // 
            // txtFActualAmount
            // 
            this.txtFActualAmount.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFActualAmount.Location = new System.Drawing.Point(526, 213);
            this.txtFActualAmount.MaxLength = 12;
            this.txtFActualAmount.Name = "txtFActualAmount";
            this.txtFActualAmount.Size = new System.Drawing.Size(215, 38);
            this.txtFActualAmount.TabIndex = 2;
            this.txtFActualAmount.TabStop = false;
            this.txtFActualAmount.TextChanged += new System.EventHandler(this.txtFActualAmount_TextChanged);
            this.txtFActualAmount.Enter += new System.EventHandler(this.txtFActualAmount_Enter);
            this.txtFActualAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFActualAmount_KeyDown);
            this.txtFActualAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFQty_KeyPress);
            this.txtFActualAmount.Leave += new System.EventHandler(this.txtFActualAmount_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(447, 111);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 24);
            this.label6.TabIndex = 14;
            this.label6.Text = "折扣:";
            // 
            // txtFActualPrice
            // 
            this.txtFActualPrice.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFActualPrice.Location = new System.Drawing.Point(526, 159);
            this.txtFActualPrice.MaxLength = 12;
            this.txtFActualPrice.Name = "txtFActualPrice";
            this.txtFActualPrice.Size = new System.Drawing.Size(214, 38);
            this.txtFActualPrice.TabIndex = 2;
            this.txtFActualPrice.TextChanged += new System.EventHandler(this.txtFActualPrice_TextChanged);
            this.txtFActualPrice.Enter += new System.EventHandler(this.txtFActualPrice_Enter);
            this.txtFActualPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFActualPrice_KeyDown);
            this.txtFActualPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFQty_KeyPress);
            this.txtFActualPrice.Leave += new System.EventHandler(this.txtFActualPrice_Leave);
            // 
            // txtFDiscount
            // 
            this.txtFDiscount.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFDiscount.Location = new System.Drawing.Point(526, 106);
            this.txtFDiscount.MaxLength = 12;
            this.txtFDiscount.Name = "txtFDiscount";
            this.txtFDiscount.Size = new System.Drawing.Size(215, 38);
            this.txtFDiscount.TabIndex = 1;
            this.txtFDiscount.TextChanged += new System.EventHandler(this.txtFDiscount_TextChanged);
            this.txtFDiscount.Enter += new System.EventHandler(this.txtFDiscount_Enter);
            this.txtFDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFDiscount_KeyDown);
            this.txtFDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFQty_KeyPress);
            this.txtFDiscount.Leave += new System.EventHandler(this.txtFDiscount_Leave);
            // 
            // txtFQty
            // 
            this.txtFQty.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFQty.Location = new System.Drawing.Point(526, 12);
            this.txtFQty.MaxLength = 12;
            this.txtFQty.Name = "txtFQty";
            this.txtFQty.Size = new System.Drawing.Size(215, 38);
            this.txtFQty.TabIndex = 15;
            this.txtFQty.TextChanged += new System.EventHandler(this.txtFQty_TextChanged);
            this.txtFQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFQty_KeyDown);
            this.txtFQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFQty_KeyPress);
            // 
            // lbl_Employee
            // 
            this.lbl_Employee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Employee.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Employee.ForeColor = System.Drawing.Color.FromArgb(178, 130, 115);
            this.lbl_Employee.Location = new System.Drawing.Point(239, 14);
            this.lbl_Employee.Name = "lbl_Employee";
            this.lbl_Employee.Size = new System.Drawing.Size(109, 16);
            this.lbl_Employee.TabIndex = 34;
            this.lbl_Employee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btn_GetEmployee);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lbl_Employee);
            this.panel2.Controls.Add(this.txt_Employee);
            this.panel2.Location = new System.Drawing.Point(13, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(408, 44);
            this.panel2.TabIndex = 23;
            // 
            // btn_GetEmployee
            // 
            this.btn_GetEmployee.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetEmployee.BackgroundImage = global::POS.Properties.Resources.keyboarico;
            this.btn_GetEmployee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetEmployee.FlatAppearance.BorderSize = 0;
            this.btn_GetEmployee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetEmployee.ForeColor = System.Drawing.Color.White;
            this.btn_GetEmployee.Location = new System.Drawing.Point(360, 4);
            this.btn_GetEmployee.Name = "btn_GetEmployee";
            this.btn_GetEmployee.Size = new System.Drawing.Size(37, 31);
            this.btn_GetEmployee.TabIndex = 36;
            this.btn_GetEmployee.Tag = "";
            this.btn_GetEmployee.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetEmployee.UseVisualStyleBackColor = false;
            this.btn_GetEmployee.Click += new System.EventHandler(this.btn_GetEmployee_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(8, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 20);
            this.label7.TabIndex = 35;
            this.label7.Text = "导购:";
            // 
            // txt_Employee
            // 
            this.txt_Employee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Employee.BackColor = System.Drawing.Color.White;
            this.txt_Employee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Employee.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Employee.Location = new System.Drawing.Point(70, 10);
            this.txt_Employee.MaxLength = 30;
            this.txt_Employee.Name = "txt_Employee";
            this.txt_Employee.Size = new System.Drawing.Size(163, 25);
            this.txt_Employee.TabIndex = 0;
            this.txt_Employee.WaterText = "选择导购";
            this.txt_Employee.WaterTextFontSize = 11F;
            this.txt_Employee.WaterTextMaginLeft = 5;
            this.txt_Employee.WaterTextMaginTop = 5;
            this.txt_Employee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Employee_KeyDown);
            this.txt_Employee.Leave += new System.EventHandler(this.txt_Employee_Leave);
            // 
            // btn_Edit
            // 
            this.btn_Edit.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Edit.Location = new System.Drawing.Point(741, 105);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(89, 40);
            this.btn_Edit.TabIndex = 24;
            this.btn_Edit.Text = "修改";
            this.btn_Edit.UseVisualStyleBackColor = true;
            this.btn_Edit.Visible = false;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btnEditAmount
            // 
            this.btnEditAmount.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEditAmount.Location = new System.Drawing.Point(742, 212);
            this.btnEditAmount.Name = "btnEditAmount";
            this.btnEditAmount.Size = new System.Drawing.Size(87, 40);
            this.btnEditAmount.TabIndex = 25;
            this.btnEditAmount.Text = "修改";
            this.btnEditAmount.UseVisualStyleBackColor = true;
            this.btnEditAmount.Visible = false;
            this.btnEditAmount.Click += new System.EventHandler(this.btnEditAmount_Click);
            // 
            // btn_selPrice
            // 
            this.btn_selPrice.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_selPrice.Location = new System.Drawing.Point(741, 158);
            this.btn_selPrice.Name = "btn_selPrice";
            this.btn_selPrice.Size = new System.Drawing.Size(88, 39);
            this.btn_selPrice.TabIndex = 26;
            this.btn_selPrice.Text = "修改";
            this.btn_selPrice.UseVisualStyleBackColor = true;
            this.btn_selPrice.Click += new System.EventHandler(this.btn_selPrice_Click);
            // 
            // btn_selQty
            // 
            this.btn_selQty.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_selQty.Location = new System.Drawing.Point(742, 11);
            this.btn_selQty.Name = "btn_selQty";
            this.btn_selQty.Size = new System.Drawing.Size(88, 39);
            this.btn_selQty.TabIndex = 27;
            this.btn_selQty.Text = "选中";
            this.btn_selQty.UseVisualStyleBackColor = true;
            this.btn_selQty.Click += new System.EventHandler(this.btn_selQty_Click);
            // 
            // pnl_From
            // 
            this.pnl_From.Controls.Add(this.panel2);
            this.pnl_From.Controls.Add(this.btn_selQty);
            this.pnl_From.Controls.Add(this.ksKeyBoard1);
            this.pnl_From.Controls.Add(this.btn_selPrice);
            this.pnl_From.Controls.Add(this.lblCaption);
            this.pnl_From.Controls.Add(this.btnEditAmount);
            this.pnl_From.Controls.Add(this.gbxInfo);
            this.pnl_From.Controls.Add(this.btn_Edit);
            this.pnl_From.Controls.Add(this.txtFPrice);
            this.pnl_From.Controls.Add(this.label2);
            this.pnl_From.Controls.Add(this.txtFQty);
            this.pnl_From.Controls.Add(this.txtFActualPrice);
            this.pnl_From.Controls.Add(this.label6);
            this.pnl_From.Controls.Add(this.label3);
            this.pnl_From.Controls.Add(this.txtFDiscount);
            this.pnl_From.Controls.Add(this.txtFActualAmount);
            this.pnl_From.Controls.Add(this.label5);
            this.pnl_From.Location = new System.Drawing.Point(0, 43);
            this.pnl_From.Name = "pnl_From";
            this.pnl_From.Size = new System.Drawing.Size(848, 595);
            this.pnl_From.TabIndex = 28;
            this.pnl_From.Text = "NewPanel";
            // 
            // frmSetDataRowEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.ClientSize = new System.Drawing.Size(848, 613);
            this.Controls.Add(this.pnl_From);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSetDataRowEdit";
            this.ShowInTaskbar = false;
            this.Title = "修改数据";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSetDataRowEdit_FormClosed);
            this.Load += new System.EventHandler(this.frmSetDataRowEdit_Load);
            this.Shown += new System.EventHandler(this.frmSetDataRowEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrintBill_KeyDown);
            this.Controls.SetChildIndex(this.pnl_From, 0);
            ((System.ComponentModel.ISupportInitialize)(this.binList)).EndInit();
            this.gbxInfo.ResumeLayout(false);
            this.gbxInfo.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnl_From.ResumeLayout(false);
            this.pnl_From.PerformLayout();
            this.ResumeLayout(false);
        }

        private ControlLib.KsKeyBoard ksKeyBoard1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.BindingSource binList;
        private System.Windows.Forms.GroupBox gbxInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtFName;
        private System.Windows.Forms.TextBox txtFSpec;
        private System.Windows.Forms.TextBox txtFRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtFPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtFActualAmount;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtFActualPrice;
        public System.Windows.Forms.TextBox txtFDiscount;
        public System.Windows.Forms.TextBox txtFQty;
        private System.Windows.Forms.Label lbl_Employee;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label7;
        private ControlLib.WaterTextBox txt_Employee;
        private System.Windows.Forms.Button btn_GetEmployee;
        private System.Windows.Forms.Button btn_Edit;
        private System.Windows.Forms.Button btnEditAmount;
        private System.Windows.Forms.Button btnChangePriceThisDay;
        private System.Windows.Forms.Button btnChangePriceLong;
        private System.Windows.Forms.Button btn_selPrice;
        private System.Windows.Forms.Button btn_selQty;
        private NewPanel pnl_From;
    }
}
