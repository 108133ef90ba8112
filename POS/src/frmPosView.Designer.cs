namespace POS
{
    partial class frmPosView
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle gridMasterHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridMasterCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle PPOSTimeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle PAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle PDisAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle PRealAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FQtyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridDetailHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridDetailCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFQtyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFPriceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFDiscountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFActualPriceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFActualAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridPayHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridPayCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle POS_PayJeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gridMaster = new System.Windows.Forms.DataGridView();
            this.PBillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PPOSTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PDisAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRealAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hamc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDetail = new System.Windows.Forms.Panel();
            this.gridDetail = new System.Windows.Forms.DataGridView();
            this.mFCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridPay = new System.Windows.Forms.DataGridView();
            this.mpayname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POS_PayJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnFiler = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbl_Total = new System.Windows.Forms.Label();
            this.binMaster = new System.Windows.Forms.BindingSource(this.components);
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.binPay = new System.Windows.Forms.BindingSource(this.components);
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaster)).BeginInit();
            this.pnlDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPay)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binPay)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gridMaster);
            this.pnlMain.Controls.Add(this.pnlDetail);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 48);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(984, 514);
            this.pnlMain.TabIndex = 0;
            // 
            // gridMaster
            // 
            this.gridMaster.AllowUserToAddRows = false;
            this.gridMaster.AllowUserToDeleteRows = false;
            this.gridMaster.AllowUserToResizeRows = false;
            this.gridMaster.AutoGenerateColumns = false;
            this.gridMaster.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridMaster.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            gridMasterHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridMasterHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            gridMasterHeaderStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridMasterHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            gridMasterHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridMasterHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridMasterHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridMaster.ColumnHeadersDefaultCellStyle = gridMasterHeaderStyle;
            this.gridMaster.ColumnHeadersHeight = 30;
            this.gridMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PBillNo,
            this.PPOSTime,
            this.PAmount,
            this.PDisAmount,
            this.PRealAmount,
            this.FQty,
            this.hamc,
            this.CardNo});
            gridMasterCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridMasterCellStyle.BackColor = System.Drawing.SystemColors.Window;
            gridMasterCellStyle.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridMasterCellStyle.ForeColor = System.Drawing.Color.Black;
            gridMasterCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridMasterCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridMasterCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridMaster.DefaultCellStyle = gridMasterCellStyle;
            this.gridMaster.MultiSelect = false;
            this.gridMaster.ReadOnly = true;
            this.gridMaster.RowHeadersVisible = false;
            this.gridMaster.RowTemplate.Height = 23;
            this.gridMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMaster.DataSource = this.binMaster;
            this.gridMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMaster.Location = new System.Drawing.Point(0, 0);
            this.gridMaster.Name = "gridMaster";
            this.gridMaster.Size = new System.Drawing.Size(984, 300);
            this.gridMaster.TabIndex = 1;
            this.gridMaster.SelectionChanged += new System.EventHandler(this.gridMaster_SelectionChanged);
            // 
            // pnlDetail
            // 
            this.pnlDetail.Controls.Add(this.gridDetail);
            this.pnlDetail.Controls.Add(this.gridPay);
            this.pnlDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDetail.Location = new System.Drawing.Point(0, 294);
            this.pnlDetail.Name = "pnlDetail";
            this.pnlDetail.Size = new System.Drawing.Size(984, 220);
            this.pnlDetail.TabIndex = 2;
            // 
            // gridDetail
            // 
            this.gridDetail.AllowUserToAddRows = false;
            this.gridDetail.AllowUserToDeleteRows = false;
            this.gridDetail.AllowUserToResizeRows = false;
            this.gridDetail.AutoGenerateColumns = false;
            this.gridDetail.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridDetail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            gridDetailHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridDetailHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            gridDetailHeaderStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridDetailHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            gridDetailHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridDetailHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridDetailHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridDetail.ColumnHeadersDefaultCellStyle = gridDetailHeaderStyle;
            this.gridDetail.ColumnHeadersHeight = 30;
            this.gridDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mFCode,
            this.mFName,
            this.mFQty,
            this.mFPrice,
            this.mFDiscount,
            this.mFActualPrice,
            this.mFActualAmount});
            gridDetailCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridDetailCellStyle.BackColor = System.Drawing.SystemColors.Window;
            gridDetailCellStyle.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridDetailCellStyle.ForeColor = System.Drawing.Color.Black;
            gridDetailCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridDetailCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridDetailCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridDetail.DefaultCellStyle = gridDetailCellStyle;
            this.gridDetail.MultiSelect = false;
            this.gridDetail.ReadOnly = true;
            this.gridDetail.RowHeadersVisible = false;
            this.gridDetail.RowTemplate.Height = 23;
            this.gridDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDetail.DataSource = this.binDetail;
            this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetail.Location = new System.Drawing.Point(0, 0);
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.Size = new System.Drawing.Size(734, 220);
            this.gridDetail.TabIndex = 3;
            // 
            // gridPay
            // 
            this.gridPay.AllowUserToAddRows = false;
            this.gridPay.AllowUserToDeleteRows = false;
            this.gridPay.AllowUserToResizeRows = false;
            this.gridPay.AutoGenerateColumns = false;
            this.gridPay.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridPay.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            gridPayHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridPayHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            gridPayHeaderStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridPayHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            gridPayHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridPayHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridPayHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPay.ColumnHeadersDefaultCellStyle = gridPayHeaderStyle;
            this.gridPay.ColumnHeadersHeight = 30;
            this.gridPay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mpayname,
            this.POS_PayJe});
            gridPayCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridPayCellStyle.BackColor = System.Drawing.SystemColors.Window;
            gridPayCellStyle.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridPayCellStyle.ForeColor = System.Drawing.Color.Black;
            gridPayCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridPayCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridPayCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPay.DefaultCellStyle = gridPayCellStyle;
            this.gridPay.MultiSelect = false;
            this.gridPay.ReadOnly = true;
            this.gridPay.RowHeadersVisible = false;
            this.gridPay.RowTemplate.Height = 23;
            this.gridPay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPay.DataSource = this.binPay;
            this.gridPay.Dock = System.Windows.Forms.DockStyle.Right;
            this.gridPay.Location = new System.Drawing.Point(0, 0);
            this.gridPay.Name = "gridPay";
            this.gridPay.Size = new System.Drawing.Size(250, 220);
            this.gridPay.TabIndex = 4;
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Controls.Add(this.dtpBegin);
            this.pnlTool.Controls.Add(this.label2);
            this.pnlTool.Controls.Add(this.dtpEnd);
            this.pnlTool.Controls.Add(this.label3);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.btnFiler);
            this.pnlTool.Controls.Add(this.btnPrint);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.lbl_Total);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.Location = new System.Drawing.Point(0, 0);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(984, 48);
            this.pnlTool.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.Text = "日期:";
            this.label1.TabIndex = 6;
            // 
            // dtpBegin
            // 
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBegin.Location = new System.Drawing.Point(56, 11);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(110, 21);
            this.dtpBegin.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(170, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 16);
            this.label2.Text = "至";
            this.label2.TabIndex = 8;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(192, 11);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.dtpEnd.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(314, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.Text = "单号:";
            this.label3.TabIndex = 10;
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKey.Location = new System.Drawing.Point(358, 10);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(150, 26);
            this.txtKey.TabIndex = 11;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // btnFiler
            // 
            this.btnFiler.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFiler.Location = new System.Drawing.Point(520, 5);
            this.btnFiler.Name = "btnFiler";
            this.btnFiler.Size = new System.Drawing.Size(90, 34);
            this.btnFiler.Text = "查询(F4)";
            this.btnFiler.UseVisualStyleBackColor = true;
            this.btnFiler.TabIndex = 12;
            this.btnFiler.Click += new System.EventHandler(this.btnFiler_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(616, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 34);
            this.btnPrint.Text = "重打小票(F5)";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(722, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbl_Total
            // 
            this.lbl_Total.AutoSize = true;
            this.lbl_Total.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Total.Location = new System.Drawing.Point(820, 16);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new System.Drawing.Size(150, 16);
            this.lbl_Total.Text = "";
            this.lbl_Total.TabIndex = 15;
            // 
            // PBillNo
            // 
            this.PBillNo.DataPropertyName = "PBillNo";
            this.PBillNo.HeaderText = "单号";
            this.PBillNo.Name = "PBillNo";
            this.PBillNo.ReadOnly = true;
            this.PBillNo.Width = 170;
            // 
            // PPOSTime
            // 
            this.PPOSTime.DataPropertyName = "PPOSTime";
            PPOSTimeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            PPOSTimeStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.PPOSTime.DefaultCellStyle = PPOSTimeStyle;
            this.PPOSTime.HeaderText = "时间";
            this.PPOSTime.Name = "PPOSTime";
            this.PPOSTime.ReadOnly = true;
            this.PPOSTime.Width = 160;
            // 
            // PAmount
            // 
            this.PAmount.DataPropertyName = "PAmount";
            PAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            PAmountStyle.Format = "N2";
            this.PAmount.DefaultCellStyle = PAmountStyle;
            this.PAmount.HeaderText = "应收";
            this.PAmount.Name = "PAmount";
            this.PAmount.ReadOnly = true;
            this.PAmount.Width = 90;
            // 
            // PDisAmount
            // 
            this.PDisAmount.DataPropertyName = "PDisAmount";
            PDisAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            PDisAmountStyle.Format = "N2";
            this.PDisAmount.DefaultCellStyle = PDisAmountStyle;
            this.PDisAmount.HeaderText = "优惠";
            this.PDisAmount.Name = "PDisAmount";
            this.PDisAmount.ReadOnly = true;
            this.PDisAmount.Width = 80;
            // 
            // PRealAmount
            // 
            this.PRealAmount.DataPropertyName = "PRealAmount";
            PRealAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            PRealAmountStyle.Format = "N2";
            this.PRealAmount.DefaultCellStyle = PRealAmountStyle;
            this.PRealAmount.HeaderText = "实收";
            this.PRealAmount.Name = "PRealAmount";
            this.PRealAmount.ReadOnly = true;
            this.PRealAmount.Width = 90;
            // 
            // FQty
            // 
            this.FQty.DataPropertyName = "FQty";
            FQtyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            FQtyStyle.Format = "#0.##";
            this.FQty.DefaultCellStyle = FQtyStyle;
            this.FQty.HeaderText = "数量";
            this.FQty.Name = "FQty";
            this.FQty.ReadOnly = true;
            this.FQty.Width = 70;
            // 
            // hamc
            // 
            this.hamc.DataPropertyName = "hamc";
            this.hamc.HeaderText = "收银员";
            this.hamc.Name = "hamc";
            this.hamc.ReadOnly = true;
            this.hamc.Width = 100;
            // 
            // CardNo
            // 
            this.CardNo.DataPropertyName = "CardNo";
            this.CardNo.HeaderText = "会员卡号";
            this.CardNo.Name = "CardNo";
            this.CardNo.ReadOnly = true;
            this.CardNo.Width = 120;
            // 
            // mFCode
            // 
            this.mFCode.DataPropertyName = "mFCode";
            this.mFCode.HeaderText = "条码";
            this.mFCode.Name = "mFCode";
            this.mFCode.ReadOnly = true;
            this.mFCode.Width = 130;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "mFName";
            this.mFName.HeaderText = "商品名称";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Width = 200;
            // 
            // mFQty
            // 
            this.mFQty.DataPropertyName = "mFQty";
            mFQtyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mFQtyStyle.Format = "#0.00##";
            this.mFQty.DefaultCellStyle = mFQtyStyle;
            this.mFQty.HeaderText = "数量";
            this.mFQty.Name = "mFQty";
            this.mFQty.ReadOnly = true;
            this.mFQty.Width = 70;
            // 
            // mFPrice
            // 
            this.mFPrice.DataPropertyName = "mFPrice";
            mFPriceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mFPriceStyle.Format = "N2";
            this.mFPrice.DefaultCellStyle = mFPriceStyle;
            this.mFPrice.HeaderText = "原价";
            this.mFPrice.Name = "mFPrice";
            this.mFPrice.ReadOnly = true;
            this.mFPrice.Width = 80;
            // 
            // mFDiscount
            // 
            this.mFDiscount.DataPropertyName = "mFDiscount";
            mFDiscountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mFDiscountStyle.Format = "#0.00";
            this.mFDiscount.DefaultCellStyle = mFDiscountStyle;
            this.mFDiscount.HeaderText = "折扣";
            this.mFDiscount.Name = "mFDiscount";
            this.mFDiscount.ReadOnly = true;
            this.mFDiscount.Width = 60;
            // 
            // mFActualPrice
            // 
            this.mFActualPrice.DataPropertyName = "mFActualPrice";
            mFActualPriceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mFActualPriceStyle.Format = "N2";
            this.mFActualPrice.DefaultCellStyle = mFActualPriceStyle;
            this.mFActualPrice.HeaderText = "售价";
            this.mFActualPrice.Name = "mFActualPrice";
            this.mFActualPrice.ReadOnly = true;
            this.mFActualPrice.Width = 80;
            // 
            // mFActualAmount
            // 
            this.mFActualAmount.DataPropertyName = "mFActualAmount";
            mFActualAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mFActualAmountStyle.Format = "N2";
            this.mFActualAmount.DefaultCellStyle = mFActualAmountStyle;
            this.mFActualAmount.HeaderText = "金额";
            this.mFActualAmount.Name = "mFActualAmount";
            this.mFActualAmount.ReadOnly = true;
            this.mFActualAmount.Width = 90;
            // 
            // mpayname
            // 
            this.mpayname.DataPropertyName = "mpayname";
            this.mpayname.HeaderText = "付款方式";
            this.mpayname.Name = "mpayname";
            this.mpayname.ReadOnly = true;
            this.mpayname.Width = 130;
            // 
            // POS_PayJe
            // 
            this.POS_PayJe.DataPropertyName = "POS_PayJe";
            POS_PayJeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            POS_PayJeStyle.Format = "N2";
            this.POS_PayJe.DefaultCellStyle = POS_PayJeStyle;
            this.POS_PayJe.HeaderText = "金额";
            this.POS_PayJe.Name = "POS_PayJe";
            this.POS_PayJe.ReadOnly = true;
            this.POS_PayJe.Width = 100;
            // 
            // frmPosView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTool);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmPosView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "销售查询";
            this.Load += new System.EventHandler(this.frmPosView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPosView_KeyDown);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaster)).EndInit();
            this.pnlDetail.ResumeLayout(false);
            this.pnlDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPay)).EndInit();
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binPay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.DataGridView gridMaster;
        private System.Windows.Forms.DataGridViewTextBoxColumn PBillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PPOSTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PDisAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRealAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn FQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn hamc;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardNo;
        private System.Windows.Forms.Panel pnlDetail;
        private System.Windows.Forms.DataGridView gridDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFDiscount;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFActualPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFActualAmount;
        private System.Windows.Forms.DataGridView gridPay;
        private System.Windows.Forms.DataGridViewTextBoxColumn mpayname;
        private System.Windows.Forms.DataGridViewTextBoxColumn POS_PayJe;
        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnFiler;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbl_Total;
        private System.Windows.Forms.BindingSource binMaster;
        private System.Windows.Forms.BindingSource binDetail;
        private System.Windows.Forms.BindingSource binPay;
    }
}
