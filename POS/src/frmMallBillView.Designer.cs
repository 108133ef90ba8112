namespace POS
{
    partial class frmMallBillView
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
            System.Windows.Forms.DataGridViewCellStyle FDateStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FSendNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridDetailHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridDetailCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFUnitNameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFQtyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFActualPriceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFRealAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gridMaster = new System.Windows.Forms.DataGridView();
            this.FBillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FConsignee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FTelephone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FDelivery = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSendName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridDetail = new System.Windows.Forms.DataGridView();
            this.mFCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFRealAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboState = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnFiler = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.binMaster = new System.Windows.Forms.BindingSource(this.components);
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gridMaster);
            this.pnlMain.Controls.Add(this.gridDetail);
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
            this.FBillNo,
            this.FDate,
            this.FConsignee,
            this.FTelephone,
            this.FAddress,
            this.FDelivery,
            this.FAmount,
            this.FSendName});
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
            this.gridMaster.Size = new System.Drawing.Size(984, 294);
            this.gridMaster.TabIndex = 1;
            this.gridMaster.SelectionChanged += new System.EventHandler(this.gridMaster_SelectionChanged);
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
            this.mFUnitName,
            this.mFQty,
            this.mFActualPrice,
            this.mFRealAmount});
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
            this.gridDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridDetail.Location = new System.Drawing.Point(0, 0);
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.Size = new System.Drawing.Size(984, 220);
            this.gridDetail.TabIndex = 2;
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Controls.Add(this.cboState);
            this.pnlTool.Controls.Add(this.label2);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.btnFiler);
            this.pnlTool.Controls.Add(this.btnSend);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.Location = new System.Drawing.Point(0, 0);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(984, 48);
            this.pnlTool.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.Text = "状态:";
            this.label1.TabIndex = 4;
            // 
            // cboState
            // 
            this.cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState.FormattingEnabled = true;
            this.cboState.Items.AddRange(new object[] {
            "未处理",
            "已发货",
            "全部"});
            this.cboState.Location = new System.Drawing.Point(56, 12);
            this.cboState.Name = "cboState";
            this.cboState.Size = new System.Drawing.Size(90, 20);
            this.cboState.TabIndex = 5;
            this.cboState.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(160, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 16);
            this.label2.Text = "订单号/电话/姓名:";
            this.label2.TabIndex = 6;
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKey.Location = new System.Drawing.Point(290, 10);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(160, 26);
            this.txtKey.TabIndex = 7;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // btnFiler
            // 
            this.btnFiler.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFiler.Location = new System.Drawing.Point(462, 5);
            this.btnFiler.Name = "btnFiler";
            this.btnFiler.Size = new System.Drawing.Size(90, 34);
            this.btnFiler.Text = "查询(F4)";
            this.btnFiler.UseVisualStyleBackColor = true;
            this.btnFiler.TabIndex = 8;
            this.btnFiler.Click += new System.EventHandler(this.btnFiler_Click);
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.Location = new System.Drawing.Point(558, 5);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(90, 34);
            this.btnSend.Text = "确认发货";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.TabIndex = 9;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(654, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 34);
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FBillNo
            // 
            this.FBillNo.DataPropertyName = "FBillNo";
            this.FBillNo.HeaderText = "订单号";
            this.FBillNo.Name = "FBillNo";
            this.FBillNo.ReadOnly = true;
            this.FBillNo.Width = 160;
            // 
            // FDate
            // 
            this.FDate.DataPropertyName = "FDate";
            FDateStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            FDateStyle.Format = "yyyy-MM-dd HH:mm";
            this.FDate.DefaultCellStyle = FDateStyle;
            this.FDate.HeaderText = "下单时间";
            this.FDate.Name = "FDate";
            this.FDate.ReadOnly = true;
            this.FDate.Width = 150;
            // 
            // FConsignee
            // 
            this.FConsignee.DataPropertyName = "FConsignee";
            this.FConsignee.HeaderText = "收货人";
            this.FConsignee.Name = "FConsignee";
            this.FConsignee.ReadOnly = true;
            this.FConsignee.Width = 90;
            // 
            // FTelephone
            // 
            this.FTelephone.DataPropertyName = "FTelephone";
            this.FTelephone.HeaderText = "电话";
            this.FTelephone.Name = "FTelephone";
            this.FTelephone.ReadOnly = true;
            this.FTelephone.Width = 110;
            // 
            // FAddress
            // 
            this.FAddress.DataPropertyName = "FAddress";
            this.FAddress.HeaderText = "地址";
            this.FAddress.Name = "FAddress";
            this.FAddress.ReadOnly = true;
            this.FAddress.Width = 220;
            // 
            // FDelivery
            // 
            this.FDelivery.DataPropertyName = "FDelivery";
            this.FDelivery.HeaderText = "配送方式";
            this.FDelivery.Name = "FDelivery";
            this.FDelivery.ReadOnly = true;
            this.FDelivery.Width = 90;
            // 
            // FAmount
            // 
            this.FAmount.DataPropertyName = "FAmount";
            FAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            FAmountStyle.Format = "N2";
            this.FAmount.DefaultCellStyle = FAmountStyle;
            this.FAmount.HeaderText = "金额";
            this.FAmount.Name = "FAmount";
            this.FAmount.ReadOnly = true;
            this.FAmount.Width = 80;
            // 
            // FSendName
            // 
            this.FSendName.DataPropertyName = "FSendName";
            FSendNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FSendName.DefaultCellStyle = FSendNameStyle;
            this.FSendName.HeaderText = "状态";
            this.FSendName.Name = "FSendName";
            this.FSendName.ReadOnly = true;
            this.FSendName.Width = 70;
            // 
            // mFCode
            // 
            this.mFCode.DataPropertyName = "mFCode";
            this.mFCode.HeaderText = "条码";
            this.mFCode.Name = "mFCode";
            this.mFCode.ReadOnly = true;
            this.mFCode.Width = 140;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "mFName";
            this.mFName.HeaderText = "商品名称";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Width = 240;
            // 
            // mFUnitName
            // 
            this.mFUnitName.DataPropertyName = "mFUnitName";
            mFUnitNameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.mFUnitName.DefaultCellStyle = mFUnitNameStyle;
            this.mFUnitName.HeaderText = "单位";
            this.mFUnitName.Name = "mFUnitName";
            this.mFUnitName.ReadOnly = true;
            this.mFUnitName.Width = 60;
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
            this.mFQty.Width = 80;
            // 
            // mFActualPrice
            // 
            this.mFActualPrice.DataPropertyName = "mFActualPrice";
            mFActualPriceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mFActualPriceStyle.Format = "N2";
            this.mFActualPrice.DefaultCellStyle = mFActualPriceStyle;
            this.mFActualPrice.HeaderText = "单价";
            this.mFActualPrice.Name = "mFActualPrice";
            this.mFActualPrice.ReadOnly = true;
            this.mFActualPrice.Width = 90;
            // 
            // mFRealAmount
            // 
            this.mFRealAmount.DataPropertyName = "mFRealAmount";
            mFRealAmountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            mFRealAmountStyle.Format = "N2";
            this.mFRealAmount.DefaultCellStyle = mFRealAmountStyle;
            this.mFRealAmount.HeaderText = "金额";
            this.mFRealAmount.Name = "mFRealAmount";
            this.mFRealAmount.ReadOnly = true;
            this.mFRealAmount.Width = 100;
            // 
            // frmMallBillView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTool);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmMallBillView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "商城订单";
            this.Load += new System.EventHandler(this.frmMallBillView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMallBillView_KeyDown);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.DataGridView gridMaster;
        private System.Windows.Forms.DataGridViewTextBoxColumn FBillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn FConsignee;
        private System.Windows.Forms.DataGridViewTextBoxColumn FTelephone;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn FDelivery;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSendName;
        private System.Windows.Forms.DataGridView gridDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFActualPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFRealAmount;
        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboState;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnFiler;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.BindingSource binMaster;
        private System.Windows.Forms.BindingSource binDetail;
    }
}
