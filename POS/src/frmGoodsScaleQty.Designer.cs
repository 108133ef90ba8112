namespace POS
{
    partial class frmGoodsScaleQty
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtFName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFActualPrice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFQty = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFActualAmount = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(24, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 34);
            this.label1.Text = "商品:";
            this.label1.TabIndex = 0;
            // 
            // txtFName
            // 
            this.txtFName.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFName.Location = new System.Drawing.Point(140, 56);
            this.txtFName.Name = "txtFName";
            this.txtFName.Size = new System.Drawing.Size(330, 46);
            this.txtFName.BackColor = System.Drawing.SystemColors.Control;
            this.txtFName.ReadOnly = true;
            this.txtFName.TabStop = false;
            this.txtFName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(24, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 34);
            this.label2.Text = "单价:";
            this.label2.TabIndex = 2;
            // 
            // txtFActualPrice
            // 
            this.txtFActualPrice.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFActualPrice.Location = new System.Drawing.Point(140, 110);
            this.txtFActualPrice.Name = "txtFActualPrice";
            this.txtFActualPrice.Size = new System.Drawing.Size(330, 46);
            this.txtFActualPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtFActualPrice.ReadOnly = true;
            this.txtFActualPrice.TabStop = false;
            this.txtFActualPrice.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(24, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 34);
            this.label3.Text = "重量:";
            this.label3.TabIndex = 4;
            // 
            // txtFQty
            // 
            this.txtFQty.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFQty.Location = new System.Drawing.Point(140, 164);
            this.txtFQty.Name = "txtFQty";
            this.txtFQty.Size = new System.Drawing.Size(330, 46);
            this.txtFQty.MaxLength = 12;
            this.txtFQty.TabIndex = 0;
            this.txtFQty.TextChanged += new System.EventHandler(this.txtFQty_TextChanged);
            this.txtFQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFQty_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(24, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 34);
            this.label4.Text = "金额:";
            this.label4.TabIndex = 6;
            // 
            // txtFActualAmount
            // 
            this.txtFActualAmount.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFActualAmount.Location = new System.Drawing.Point(140, 218);
            this.txtFActualAmount.Name = "txtFActualAmount";
            this.txtFActualAmount.Size = new System.Drawing.Size(330, 46);
            this.txtFActualAmount.BackColor = System.Drawing.SystemColors.Control;
            this.txtFActualAmount.ReadOnly = true;
            this.txtFActualAmount.TabStop = false;
            this.txtFActualAmount.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(224, 280);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(Enter)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(350, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmGoodsScaleQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.ClientSize = new System.Drawing.Size(494, 346);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtFActualAmount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFQty);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtFActualPrice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFName);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGoodsScaleQty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "称重数量";
            this.Title = "称重数量";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmGoodsScaleQty_Load);
            this.Shown += new System.EventHandler(this.frmGoodsScaleQty_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGoodsScaleQty_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGoodsScaleQty_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFActualPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFQty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFActualAmount;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
