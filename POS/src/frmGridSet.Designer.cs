namespace POS
{
    partial class frmGridSet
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
            this.FFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FHeaderText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.chk_SetupFlag = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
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
            this.FFieldName,
            this.FHeaderText,
            this.FWidth,
            this.FVisible});
            this.gridList.Location = new System.Drawing.Point(12, 50);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.Size = new System.Drawing.Size(476, 360);
            this.gridList.TabIndex = 0;
            // 
            // FFieldName
            // 
            this.FFieldName.DataPropertyName = "FFieldName";
            this.FFieldName.HeaderText = "字段";
            this.FFieldName.Name = "FFieldName";
            this.FFieldName.ReadOnly = true;
            this.FFieldName.Width = 130;
            // 
            // FHeaderText
            // 
            this.FHeaderText.DataPropertyName = "FHeaderText";
            this.FHeaderText.HeaderText = "列标题";
            this.FHeaderText.Name = "FHeaderText";
            this.FHeaderText.Width = 150;
            // 
            // FWidth
            // 
            this.FWidth.DataPropertyName = "FWidth";
            this.FWidth.HeaderText = "列宽";
            this.FWidth.Name = "FWidth";
            this.FWidth.Width = 100;
            // 
            // FVisible
            // 
            this.FVisible.DataPropertyName = "FVisible";
            this.FVisible.HeaderText = "显示";
            this.FVisible.Name = "FVisible";
            this.FVisible.Width = 70;
            // 
            // chk_SetupFlag
            // 
            this.chk_SetupFlag.AutoSize = true;
            this.chk_SetupFlag.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chk_SetupFlag.Location = new System.Drawing.Point(12, 428);
            this.chk_SetupFlag.Name = "chk_SetupFlag";
            this.chk_SetupFlag.Size = new System.Drawing.Size(152, 18);
            this.chk_SetupFlag.TabIndex = 1;
            this.chk_SetupFlag.Text = "使用自定义列格式";
            this.chk_SetupFlag.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(268, 418);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 40);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(383, 418);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmGridSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 470);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chk_SetupFlag);
            this.Controls.Add(this.gridList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGridSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "销售表格设置";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmGridSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.DataGridViewTextBoxColumn FFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FHeaderText;
        private System.Windows.Forms.DataGridViewTextBoxColumn FWidth;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FVisible;
        private System.Windows.Forms.CheckBox chk_SetupFlag;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
