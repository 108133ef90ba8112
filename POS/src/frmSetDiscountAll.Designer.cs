namespace POS
{
    partial class frmSetDiscountAll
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetDiscountAll));
            this.binList = new System.Windows.Forms.BindingSource(this.components);
            this.ksKeyBoard1 = new ControlLib.KsKeyBoard();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFAmount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFActualAmount = new System.Windows.Forms.TextBox();
            this.txtFDiscount = new System.Windows.Forms.TextBox();
            this.rbt_discount = new System.Windows.Forms.RadioButton();
            this.rbt_realamt = new System.Windows.Forms.RadioButton();

            ((System.ComponentModel.ISupportInitialize)(this.binList)).BeginInit();
            this.SuspendLayout();
            // 
            // ksKeyBoard1
            // 
            this.ksKeyBoard1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(249)))), ((int)(((byte)(233)))));
            this.ksKeyBoard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ksKeyBoard1.BackgroundImage")));
            this.ksKeyBoard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ksKeyBoard1.InputControl = null;
            this.ksKeyBoard1.Location = new System.Drawing.Point(50, 216);
            this.ksKeyBoard1.Name = "ksKeyBoard1";
            this.ksKeyBoard1.Size = new System.Drawing.Size(413, 309);
            this.ksKeyBoard1.TabIndex = 1;
            this.ksKeyBoard1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(24, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 34);
            this.label2.TabIndex = 8;
            this.label2.Text = "应收:";
            // 
            // txtFAmount
            // 
            this.txtFAmount.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFAmount.Location = new System.Drawing.Point(121, 58);
            this.txtFAmount.Name = "txtFAmount";
            this.txtFAmount.ReadOnly = true;
            this.txtFAmount.Size = new System.Drawing.Size(342, 46);
            this.txtFAmount.TabIndex = 7;
            this.txtFAmount.TabStop = false;

            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label3.Location = new System.Drawing.Point(24, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 34);
            this.label3.TabIndex = 10;
            this.label3.Text = "实收:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(24, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 34);
            this.label6.TabIndex = 14;
            this.label6.Text = "折扣:";


            // 
            // txtFActualAmount
            // 
            this.txtFActualAmount.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFActualAmount.Location = new System.Drawing.Point(121, 164);
            this.txtFActualAmount.MaxLength = 12;
            this.txtFActualAmount.Name = "txtFActualAmount";
            this.txtFActualAmount.ReadOnly = true;
            this.txtFActualAmount.Size = new System.Drawing.Size(199, 46);
            this.txtFActualAmount.TabIndex = 2;
            this.txtFActualAmount.TextChanged += new System.EventHandler(this.txtFActualPrice_TextChanged);
            this.txtFActualAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFActualPrice_KeyDown);
            this.txtFActualAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFQty_KeyPress);

            // 
            // txtFDiscount
            // 
            this.txtFDiscount.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFDiscount.Location = new System.Drawing.Point(121, 112);
            this.txtFDiscount.MaxLength = 12;
            this.txtFDiscount.Name = "txtFDiscount";
            this.txtFDiscount.Size = new System.Drawing.Size(199, 46);
            this.txtFDiscount.TabIndex = 1;
            this.txtFDiscount.TextChanged += new System.EventHandler(this.txtFDiscount_TextChanged);
            this.txtFDiscount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFDiscount_KeyDown);
            this.txtFDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFQty_KeyPress);
            

            // 
            // rbt_discount
            // 
            this.rbt_discount.AutoSize = true;
            this.rbt_discount.Checked = true;
            this.rbt_discount.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbt_discount.Location = new System.Drawing.Point(329, 124);
            this.rbt_discount.Name = "rbt_discount";
            this.rbt_discount.Size = new System.Drawing.Size(147, 24);
            this.rbt_discount.TabIndex = 15;
            this.rbt_discount.TabStop = true;
            this.rbt_discount.Text = "整单打折(F8)";
            this.rbt_discount.UseVisualStyleBackColor = true;
            this.rbt_discount.Click += new System.EventHandler(this.rbt_discount_Click);
            // 
            // rbt_realamt
            // 
            this.rbt_realamt.AutoSize = true;
            this.rbt_realamt.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbt_realamt.Location = new System.Drawing.Point(328, 175);
            this.rbt_realamt.Name = "rbt_realamt";
            this.rbt_realamt.Size = new System.Drawing.Size(147, 24);
            this.rbt_realamt.TabIndex = 16;
            this.rbt_realamt.Text = "更改实收(F9)";
            this.rbt_realamt.UseVisualStyleBackColor = true;
            this.rbt_realamt.Click += new System.EventHandler(this.rbt_realamt_Click);



            // 
            // frmSetDiscountAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 250, 230); 
            this.ClientSize = new System.Drawing.Size(499, 541);
            this.Controls.Add(this.rbt_realamt);
            this.Controls.Add(this.rbt_discount);
            this.Controls.Add(this.txtFDiscount);
            this.Controls.Add(this.txtFActualAmount);
            this.Controls.Add(this.txtFAmount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ksKeyBoard1);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSetDiscountAll";
            this.ShowInTaskbar = false;
            this.Title = "整单打折";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmSelEmployee_Load);
            this.Shown += new System.EventHandler(this.frmSetDataRowEdit_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrintBill_KeyDown);
            this.Controls.SetChildIndex(this.ksKeyBoard1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtFAmount, 0);
            this.Controls.SetChildIndex(this.txtFActualAmount, 0);
            this.Controls.SetChildIndex(this.txtFDiscount, 0);
            this.Controls.SetChildIndex(this.rbt_discount, 0);
            this.Controls.SetChildIndex(this.rbt_realamt, 0);

            ((System.ComponentModel.ISupportInitialize)(this.binList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ControlLib.KsKeyBoard ksKeyBoard1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtFAmount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtFActualAmount;
        public System.Windows.Forms.TextBox txtFDiscount;
        private System.Windows.Forms.BindingSource binList;
        private System.Windows.Forms.RadioButton rbt_discount;
        private System.Windows.Forms.RadioButton rbt_realamt;
    }
}
