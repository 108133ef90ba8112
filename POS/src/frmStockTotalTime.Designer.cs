namespace POS
{
    partial class frmStockTotalTime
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockTotalTime));
            System.Windows.Forms.DataGridViewCellStyle entryNoStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle nameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle specStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle unitStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle qtyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle qtyPosStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle qtyTimeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle priceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle amountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle codeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.cbomFTradeType = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.btnFiler = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ksDataPage1 = new ControlLib.KsDataPage();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnl_Page = new System.Windows.Forms.Panel();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.pnlTree = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.mEntryNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQtyPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQtyTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPosPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPosAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FClassNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTool.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnl_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.pnlTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.cbomFTradeType);
            this.pnlTool.Controls.Add(this.label57);
            this.pnlTool.Controls.Add(this.lbl_msg);
            this.pnlTool.Controls.Add(this.txtResult);
            this.pnlTool.Controls.Add(this.btnFiler);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.btnOK);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.Location = new System.Drawing.Point(0, 0);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(984, 48);
            this.pnlTool.TabIndex = 0;
            // 
            // cbomFTradeType
            // 
            this.cbomFTradeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbomFTradeType.FormattingEnabled = true;
            this.cbomFTradeType.Items.AddRange(new object[] {
            "所有",
            "等于零",
            "大于零",
            "小于零"});
            this.cbomFTradeType.Location = new System.Drawing.Point(78, 10);
            this.cbomFTradeType.Name = "cbomFTradeType";
            this.cbomFTradeType.Size = new System.Drawing.Size(100, 20);
            this.cbomFTradeType.TabIndex = 23;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(12, 15);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(65, 12);
            this.label57.TabIndex = 22;
            this.label57.Text = "结存情况：";
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_msg.Location = new System.Drawing.Point(671, 13);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(235, 19);
            this.lbl_msg.TabIndex = 10;
            this.lbl_msg.Text = "正在处理，请稍候......";
            this.lbl_msg.Visible = false;
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(806, 11);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(100, 21);
            this.txtResult.TabIndex = 9;
            this.txtResult.Visible = false;
            // 
            // btnFiler
            // 
            this.btnFiler.Location = new System.Drawing.Point(409, 5);
            this.btnFiler.Name = "btnFiler";
            this.btnFiler.Size = new System.Drawing.Size(82, 32);
            this.btnFiler.TabIndex = 8;
            this.btnFiler.Text = "查询(F4)";
            this.btnFiler.UseVisualStyleBackColor = true;
            this.btnFiler.Click += new System.EventHandler(this.btnFiler_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(585, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(497, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "选择(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(253, 10);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(136, 21);
            this.txtKey.TabIndex = 0;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "输入(F3):";
            // 
            // ksDataPage1
            // 
            this.ksDataPage1.Count = 0;
            this.ksDataPage1.GoIndex = 0;
            this.ksDataPage1.Location = new System.Drawing.Point(6, 7);
            this.ksDataPage1.Name = "ksDataPage1";
            this.ksDataPage1.PageCount = 0;
            this.ksDataPage1.PageIndex = 1;
            this.ksDataPage1.PageSize = 20;
            this.ksDataPage1.Size = new System.Drawing.Size(553, 31);
            this.ksDataPage1.TabIndex = 10;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnl_Page);
            this.pnlMain.Controls.Add(this.gridList);
            this.pnlMain.Controls.Add(this.pnlTree);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 48);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(984, 514);
            this.pnlMain.TabIndex = 7;
            // 
            // pnl_Page
            // 
            this.pnl_Page.Controls.Add(this.ksDataPage1);
            this.pnl_Page.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Page.Location = new System.Drawing.Point(200, 466);
            this.pnl_Page.Name = "pnl_Page";
            this.pnl_Page.Size = new System.Drawing.Size(784, 48);
            this.pnl_Page.TabIndex = 19;
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            headerStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gridList.ColumnHeadersHeight = 30;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mEntryNO,
            this.mFName,
            this.dataGridViewTextBoxColumn1,
            this.mUnitName,
            this.FQty,
            this.FQtyPos,
            this.FQtyTime,
            this.FPosPrice,
            this.FPosAmount,
            this.mFCode,
            this.FClassName,
            this.FClassNumber,
            this.FItemID});
            this.gridList.DataSource = this.binDetail;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.Color.Black;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = cellStyle;
            this.gridList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridList.Location = new System.Drawing.Point(200, 0);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.ReadOnly = true;
            this.gridList.RowHeadersVisible = false;
            rowsStyle.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = rowsStyle;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(784, 514);
            this.gridList.TabIndex = 18;
            this.gridList.SelectionChanged += new System.EventHandler(this.gridStore_SelectionChanged);
            this.gridList.DoubleClick += new System.EventHandler(this.gridStore_DoubleClick);
            this.gridList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridList_KeyDown);
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.Add(this.treeView1);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTree.Location = new System.Drawing.Point(0, 0);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(200, 514);
            this.pnlTree.TabIndex = 5;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(200, 514);
            this.treeView1.TabIndex = 4;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree01.png");
            this.imageList1.Images.SetKeyName(1, "tree02.png");
            // 
            // mEntryNO
            // 
            this.mEntryNO.DataPropertyName = "FNumber";
            entryNoStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mEntryNO.DefaultCellStyle = entryNoStyle;
            this.mEntryNO.HeaderText = "商品编码";
            this.mEntryNO.Name = "mEntryNO";
            this.mEntryNO.ReadOnly = true;
            this.mEntryNO.Width = 120;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "FName";
            nameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mFName.DefaultCellStyle = nameStyle;
            this.mFName.HeaderText = "商品名称";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Width = 200;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "FSpec";
            specStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = specStyle;
            this.dataGridViewTextBoxColumn1.HeaderText = "规格型号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // mUnitName
            // 
            this.mUnitName.DataPropertyName = "FUnitName";
            unitStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.mUnitName.DefaultCellStyle = unitStyle;
            this.mUnitName.HeaderText = "单位";
            this.mUnitName.Name = "mUnitName";
            this.mUnitName.ReadOnly = true;
            this.mUnitName.Width = 50;
            // 
            // FQty
            // 
            this.FQty.DataPropertyName = "FQty";
            qtyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            qtyStyle.Format = "#0.00##";
            qtyStyle.NullValue = null;
            this.FQty.DefaultCellStyle = qtyStyle;
            this.FQty.FillWeight = 80F;
            this.FQty.HeaderText = "库存数量";
            this.FQty.Name = "FQty";
            this.FQty.ReadOnly = true;
            // 
            // FQtyPos
            // 
            this.FQtyPos.DataPropertyName = "FQtyPos";
            qtyPosStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            qtyPosStyle.Format = "#0.00##";
            this.FQtyPos.DefaultCellStyle = qtyPosStyle;
            this.FQtyPos.HeaderText = "未日结数";
            this.FQtyPos.Name = "FQtyPos";
            this.FQtyPos.ReadOnly = true;
            this.FQtyPos.Visible = false;
            // 
            // FQtyTime
            // 
            this.FQtyTime.DataPropertyName = "FQtyTime";
            qtyTimeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            qtyTimeStyle.Format = "#0.00##";
            this.FQtyTime.DefaultCellStyle = qtyTimeStyle;
            this.FQtyTime.HeaderText = "实际数量";
            this.FQtyTime.Name = "FQtyTime";
            this.FQtyTime.ReadOnly = true;
            this.FQtyTime.Visible = false;
            // 
            // FPosPrice
            // 
            this.FPosPrice.DataPropertyName = "FPosPrice";
            priceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            priceStyle.Format = "N2";
            priceStyle.NullValue = null;
            this.FPosPrice.DefaultCellStyle = priceStyle;
            this.FPosPrice.HeaderText = "零售价";
            this.FPosPrice.Name = "FPosPrice";
            this.FPosPrice.ReadOnly = true;
            this.FPosPrice.Width = 90;
            // 
            // FPosAmount
            // 
            this.FPosAmount.DataPropertyName = "FPosAmount";
            amountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            amountStyle.Format = "N2";
            amountStyle.NullValue = null;
            this.FPosAmount.DefaultCellStyle = amountStyle;
            this.FPosAmount.HeaderText = "零售价金额";
            this.FPosAmount.Name = "FPosAmount";
            this.FPosAmount.ReadOnly = true;
            this.FPosAmount.Width = 110;
            // 
            // mFCode
            // 
            this.mFCode.DataPropertyName = "FCode";
            codeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mFCode.DefaultCellStyle = codeStyle;
            this.mFCode.HeaderText = "条码";
            this.mFCode.Name = "mFCode";
            this.mFCode.ReadOnly = true;
            this.mFCode.Width = 120;
            // 
            // FClassName
            // 
            this.FClassName.DataPropertyName = "FClassName";
            this.FClassName.HeaderText = "分类名称";
            this.FClassName.Name = "FClassName";
            this.FClassName.ReadOnly = true;
            this.FClassName.Width = 130;
            // 
            // FClassNumber
            // 
            this.FClassNumber.DataPropertyName = "FClassNumber";
            this.FClassNumber.HeaderText = "分类编码";
            this.FClassNumber.Name = "FClassNumber";
            this.FClassNumber.ReadOnly = true;
            this.FClassNumber.Width = 90;
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "ID号";
            this.FItemID.Name = "FItemID";
            this.FItemID.ReadOnly = true;
            this.FItemID.Visible = false;
            // 
            // frmStockTotalTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTool);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmStockTotalTime";
            this.ShowInTaskbar = false;
            this.Text = "库存查询";
            this.Load += new System.EventHandler(this.frmStockTotalTime_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGoods_KeyDown);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnl_Page.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.pnlTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnFiler;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.BindingSource binDetail;
        private ControlLib.KsDataPage ksDataPage1;
        private System.Windows.Forms.Panel pnl_Page;
        private System.Windows.Forms.Label lbl_msg;
        private System.Windows.Forms.ComboBox cbomFTradeType;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.DataGridViewTextBoxColumn mEntryNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn mUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn FQtyPos;
        private System.Windows.Forms.DataGridViewTextBoxColumn FQtyTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPosPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPosAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FClassNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItemID;
    }
}
