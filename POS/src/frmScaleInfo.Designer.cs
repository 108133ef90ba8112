namespace POS
{
    partial class frmScaleInfo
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
            this.gridList = new System.Windows.Forms.DataGridView();
            this.FItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FTypeID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSendFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FAutoDownFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.SuspendLayout();
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToDeleteRows = false;
            this.gridList.BackgroundColor = System.Drawing.Color.White;
            this.gridList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FItemID,
            this.FTypeID,
            this.FNumber,
            this.FUnitID,
            this.FSendFlag,
            this.FAutoDownFlag});
            this.gridList.Location = new System.Drawing.Point(12, 50);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.Size = new System.Drawing.Size(636, 330);
            this.gridList.TabIndex = 0;
            this.gridList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridList_CellFormatting);
            this.gridList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridList_DataError);
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "编号";
            this.FItemID.Name = "FItemID";
            this.FItemID.ReadOnly = true;
            this.FItemID.Width = 60;
            // 
            // FTypeID
            // 
            this.FTypeID.DataPropertyName = "FTypeID";
            this.FTypeID.HeaderText = "电子秤类型";
            this.FTypeID.Name = "FTypeID";
            this.FTypeID.Width = 170;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            this.FNumber.HeaderText = "IP地址";
            this.FNumber.Name = "FNumber";
            this.FNumber.Width = 150;
            // 
            // FUnitID
            // 
            this.FUnitID.DataPropertyName = "FUnitID";
            this.FUnitID.HeaderText = "计量单位";
            this.FUnitID.Name = "FUnitID";
            this.FUnitID.Width = 80;
            // 
            // FSendFlag
            // 
            this.FSendFlag.DataPropertyName = "FSendFlag";
            this.FSendFlag.FalseValue = ((long)(0));
            this.FSendFlag.HeaderText = "下传";
            this.FSendFlag.Name = "FSendFlag";
            this.FSendFlag.TrueValue = ((long)(1));
            this.FSendFlag.Width = 70;
            // 
            // FAutoDownFlag
            // 
            this.FAutoDownFlag.DataPropertyName = "FAutoDownFlag";
            this.FAutoDownFlag.FalseValue = ((long)(0));
            this.FAutoDownFlag.HeaderText = "自动下传";
            this.FAutoDownFlag.Name = "FAutoDownFlag";
            this.FAutoDownFlag.TrueValue = ((long)(1));
            this.FAutoDownFlag.Width = 80;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(12, 392);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(105, 40);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Location = new System.Drawing.Point(127, 392);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(105, 40);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(428, 392);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 40);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(543, 392);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 40);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭(Esc)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmScaleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(660, 445);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.gridList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScaleInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "条码秤设置";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmScaleInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItemID;
        private System.Windows.Forms.DataGridViewComboBoxColumn FTypeID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn FUnitID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FSendFlag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FAutoDownFlag;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
