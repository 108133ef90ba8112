namespace POS
{
    partial class frmGetHandBill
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
            System.Windows.Forms.DataGridViewCellStyle gridBillHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridBillCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle PPOSTimeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FLineCountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridPosHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridPosCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFQtyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFActualPriceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle mFActualAmountStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridBill = new System.Windows.Forms.DataGridView();
            this.KInterID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PPOSTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FLineCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridPos = new System.Windows.Forms.DataGridView();
            this.mFCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.binBill = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binBill)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBill
            // 
            this.gridBill.AllowUserToAddRows = false;
            this.gridBill.AllowUserToDeleteRows = false;
            this.gridBill.AllowUserToResizeRows = false;
            this.gridBill.AutoGenerateColumns = false;
            this.gridBill.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridBill.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            gridBillHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridBillHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            gridBillHeaderStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridBillHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            gridBillHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridBillHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridBillHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridBill.ColumnHeadersDefaultCellStyle = gridBillHeaderStyle;
            this.gridBill.ColumnHeadersHeight = 30;
            this.gridBill.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.KInterID,
            this.PPOSTime,
            this.FUserName,
            this.FLineCount,
            this.FAmount});
            gridBillCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridBillCellStyle.BackColor = System.Drawing.SystemColors.Window;
            gridBillCellStyle.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridBillCellStyle.ForeColor = System.Drawing.Color.Black;
            gridBillCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridBillCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridBillCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridBill.DefaultCellStyle = gridBillCellStyle;
            this.gridBill.MultiSelect = false;
            this.gridBill.ReadOnly = true;
            this.gridBill.RowHeadersVisible = false;
            this.gridBill.RowTemplate.Height = 23;
            this.gridBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridBill.DataSource = this.binBill;
            this.gridBill.Location = new System.Drawing.Point(12, 50);
            this.gridBill.Name = "gridBill";
            this.gridBill.Size = new System.Drawing.Size(676, 200);
            this.gridBill.TabIndex = 0;
            this.gridBill.SelectionChanged += new System.EventHandler(this.gridBill_SelectionChanged);
            this.gridBill.DoubleClick += new System.EventHandler(this.gridBill_DoubleClick);
            // 
            // gridPos
            // 
            this.gridPos.AllowUserToAddRows = false;
            this.gridPos.AllowUserToDeleteRows = false;
            this.gridPos.AllowUserToResizeRows = false;
            this.gridPos.AutoGenerateColumns = false;
            this.gridPos.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridPos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            gridPosHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridPosHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            gridPosHeaderStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridPosHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            gridPosHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridPosHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridPosHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.ColumnHeadersDefaultCellStyle = gridPosHeaderStyle;
            this.gridPos.ColumnHeadersHeight = 30;
            this.gridPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mFCode,
            this.mFName,
            this.mFQty,
            this.mFActualPrice,
            this.mFActualAmount});
            gridPosCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridPosCellStyle.BackColor = System.Drawing.SystemColors.Window;
            gridPosCellStyle.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridPosCellStyle.ForeColor = System.Drawing.Color.Black;
            gridPosCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridPosCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridPosCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPos.DefaultCellStyle = gridPosCellStyle;
            this.gridPos.MultiSelect = false;
            this.gridPos.ReadOnly = true;
            this.gridPos.RowHeadersVisible = false;
            this.gridPos.RowTemplate.Height = 23;
            this.gridPos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPos.Location = new System.Drawing.Point(12, 260);
            this.gridPos.Name = "gridPos";
            this.gridPos.Size = new System.Drawing.Size(676, 240);
            this.gridPos.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(452, 512);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(115, 44);
            this.btnOK.Text = "取单(Enter)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(573, 512);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 44);
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // KInterID
            // 
            this.KInterID.DataPropertyName = "KInterID";
            this.KInterID.HeaderText = "挂单号";
            this.KInterID.Name = "KInterID";
            this.KInterID.ReadOnly = true;
            this.KInterID.Width = 100;
            // 
            // PPOSTime
            // 
            this.PPOSTime.DataPropertyName = "PPOSTime";
            PPOSTimeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            PPOSTimeStyle.Format = "yyyy-MM-dd HH:mm:ss";
            this.PPOSTime.DefaultCellStyle = PPOSTimeStyle;
            this.PPOSTime.HeaderText = "挂单时间";
            this.PPOSTime.Name = "PPOSTime";
            this.PPOSTime.ReadOnly = true;
            this.PPOSTime.Width = 180;
            // 
            // FUserName
            // 
            this.FUserName.DataPropertyName = "FUserName";
            this.FUserName.HeaderText = "收银员";
            this.FUserName.Name = "FUserName";
            this.FUserName.ReadOnly = true;
            this.FUserName.Width = 120;
            // 
            // FLineCount
            // 
            this.FLineCount.DataPropertyName = "FLineCount";
            FLineCountStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FLineCount.DefaultCellStyle = FLineCountStyle;
            this.FLineCount.HeaderText = "行数";
            this.FLineCount.Name = "FLineCount";
            this.FLineCount.ReadOnly = true;
            this.FLineCount.Width = 80;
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
            this.FAmount.Width = 120;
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
            this.mFQty.Width = 90;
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
            this.mFActualPrice.Width = 100;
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
            this.mFActualAmount.Width = 110;
            // 
            // frmGetHandBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.ClientSize = new System.Drawing.Size(700, 568);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gridPos);
            this.Controls.Add(this.gridBill);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetHandBill";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "取单";
            this.Title = "取单";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmGetHandBill_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGetHandBill_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gridBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binBill)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gridBill;
        private System.Windows.Forms.DataGridViewTextBoxColumn KInterID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PPOSTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn FUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FLineCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAmount;
        public System.Windows.Forms.DataGridView gridPos;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFActualPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFActualAmount;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.BindingSource binBill;
    }
}
