namespace POS
{
    partial class frmGetMemberGood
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
            System.Windows.Forms.DataGridViewCellStyle gridListHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle gridListCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FPosPriceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle FSendQtyStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.nud_FSendQty = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSelQty = new System.Windows.Forms.TextBox();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.colSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPosPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSendQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.binList = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nud_FSendQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binList)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "可选数量:";
            // 
            // nud_FSendQty
            // 
            this.nud_FSendQty.DecimalPlaces = 2;
            this.nud_FSendQty.Enabled = false;
            this.nud_FSendQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nud_FSendQty.Location = new System.Drawing.Point(120, 50);
            this.nud_FSendQty.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nud_FSendQty.Name = "nud_FSendQty";
            this.nud_FSendQty.Size = new System.Drawing.Size(100, 26);
            this.nud_FSendQty.TabIndex = 6;
            this.nud_FSendQty.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(250, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "已选数量:";
            // 
            // txtSelQty
            // 
            this.txtSelQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSelQty.Location = new System.Drawing.Point(340, 50);
            this.txtSelQty.Name = "txtSelQty";
            this.txtSelQty.ReadOnly = true;
            this.txtSelQty.Size = new System.Drawing.Size(100, 26);
            this.txtSelQty.TabIndex = 8;
            this.txtSelQty.TabStop = false;
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToDeleteRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            gridListHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            gridListHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            gridListHeaderStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridListHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            gridListHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridListHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridListHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = gridListHeaderStyle;
            this.gridList.ColumnHeadersHeight = 30;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSel,
            this.FName,
            this.FSpec,
            this.FUnitName,
            this.FPosPrice,
            this.FSendQty});
            gridListCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridListCellStyle.BackColor = System.Drawing.SystemColors.Window;
            gridListCellStyle.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            gridListCellStyle.ForeColor = System.Drawing.Color.Black;
            gridListCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            gridListCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            gridListCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = gridListCellStyle;
            this.gridList.DataSource = this.binList;
            this.gridList.Location = new System.Drawing.Point(12, 90);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(556, 320);
            this.gridList.TabIndex = 0;
            this.gridList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridList_CellContentClick);
            this.gridList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridList_CellEndEdit);
            this.gridList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridList_DataError);
            this.gridList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridList_KeyDown);
            // 
            // colSel
            // 
            this.colSel.HeaderText = "选择";
            this.colSel.Name = "colSel";
            this.colSel.ReadOnly = true;
            this.colSel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSel.Width = 50;
            // 
            // FName
            // 
            this.FName.DataPropertyName = "FName";
            this.FName.HeaderText = "商品名称";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FName.Width = 180;
            // 
            // FSpec
            // 
            this.FSpec.DataPropertyName = "FSpec";
            this.FSpec.HeaderText = "规格";
            this.FSpec.Name = "FSpec";
            this.FSpec.ReadOnly = true;
            this.FSpec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FSpec.Width = 90;
            // 
            // FUnitName
            // 
            this.FUnitName.DataPropertyName = "FUnitName";
            this.FUnitName.HeaderText = "单位";
            this.FUnitName.Name = "FUnitName";
            this.FUnitName.ReadOnly = true;
            this.FUnitName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FUnitName.Width = 60;
            // 
            // FPosPrice
            // 
            this.FPosPrice.DataPropertyName = "FPosPrice";
            FPosPriceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            FPosPriceStyle.Format = "#0.00";
            this.FPosPrice.DefaultCellStyle = FPosPriceStyle;
            this.FPosPrice.HeaderText = "单价";
            this.FPosPrice.Name = "FPosPrice";
            this.FPosPrice.ReadOnly = true;
            this.FPosPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FPosPrice.Width = 80;
            // 
            // FSendQty
            // 
            this.FSendQty.DataPropertyName = "FSendQty";
            FSendQtyStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            FSendQtyStyle.Format = "#0.##";
            this.FSendQty.DefaultCellStyle = FSendQtyStyle;
            this.FSendQty.HeaderText = "数量";
            this.FSendQty.Name = "FSendQty";
            this.FSendQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FSendQty.Width = 70;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(342, 422);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 40);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(458, 422);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 40);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmGetMemberGood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.ClientSize = new System.Drawing.Size(580, 474);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.txtSelQty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nud_FSendQty);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetMemberGood";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "选择次卡商品";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmGetMemberGood_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGetMemberGood_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.nud_FSendQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown nud_FSendQty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSelQty;
        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn FName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn FUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPosPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSendQty;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.BindingSource binList;
    }
}
