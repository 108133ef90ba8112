namespace POS
{
    partial class frmOther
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
            this.btn_116 = new System.Windows.Forms.Button();
            this.btn_113 = new System.Windows.Forms.Button();
            this.btn_114 = new System.Windows.Forms.Button();
            this.btn_115 = new System.Windows.Forms.Button();
            this.btn_122 = new System.Windows.Forms.Button();
            this.btn_123 = new System.Windows.Forms.Button();
            this.btn_119 = new System.Windows.Forms.Button();
            this.btn_120 = new System.Windows.Forms.Button();
            this.btn_33 = new System.Windows.Forms.Button();
            this.btn_34 = new System.Windows.Forms.Button();
            this.btn_118 = new System.Windows.Forms.Button();
            this.btn_1007 = new System.Windows.Forms.Button();
            this.btn_1008 = new System.Windows.Forms.Button();
            this.btn_1005 = new System.Windows.Forms.Button();
            this.btn_1006 = new System.Windows.Forms.Button();
            this.btn_36 = new System.Windows.Forms.Button();
            this.btn_1002 = new System.Windows.Forms.Button();
            this.btn_1003 = new System.Windows.Forms.Button();
            this.btn_112 = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btn_116
            // 
            this.btn_116.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_116.Location = new System.Drawing.Point(20, 50);
            this.btn_116.Name = "btn_116";
            this.btn_116.Size = new System.Drawing.Size(180, 60);
            this.btn_116.TabIndex = 0;
            this.btn_116.Tag = "116";
            this.btn_116.Text = "商品查询(F5)";
            this.btn_116.UseVisualStyleBackColor = true;
            this.btn_116.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_113
            // 
            this.btn_113.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_113.Location = new System.Drawing.Point(212, 50);
            this.btn_113.Name = "btn_113";
            this.btn_113.Size = new System.Drawing.Size(180, 60);
            this.btn_113.TabIndex = 1;
            this.btn_113.Tag = "113";
            this.btn_113.Text = "零售退货(F2)";
            this.btn_113.UseVisualStyleBackColor = true;
            this.btn_113.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_114
            // 
            this.btn_114.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_114.Location = new System.Drawing.Point(404, 50);
            this.btn_114.Name = "btn_114";
            this.btn_114.Size = new System.Drawing.Size(180, 60);
            this.btn_114.TabIndex = 2;
            this.btn_114.Tag = "114";
            this.btn_114.Text = "单品退货(F3)";
            this.btn_114.UseVisualStyleBackColor = true;
            this.btn_114.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_115
            // 
            this.btn_115.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_115.Location = new System.Drawing.Point(596, 50);
            this.btn_115.Name = "btn_115";
            this.btn_115.Size = new System.Drawing.Size(180, 60);
            this.btn_115.TabIndex = 3;
            this.btn_115.Tag = "115";
            this.btn_115.Text = "赠送(F4)";
            this.btn_115.UseVisualStyleBackColor = true;
            this.btn_115.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_122
            // 
            this.btn_122.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_122.Location = new System.Drawing.Point(20, 122);
            this.btn_122.Name = "btn_122";
            this.btn_122.Size = new System.Drawing.Size(180, 60);
            this.btn_122.TabIndex = 4;
            this.btn_122.Tag = "122";
            this.btn_122.Text = "挂单(F11)";
            this.btn_122.UseVisualStyleBackColor = true;
            this.btn_122.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_123
            // 
            this.btn_123.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_123.Location = new System.Drawing.Point(212, 122);
            this.btn_123.Name = "btn_123";
            this.btn_123.Size = new System.Drawing.Size(180, 60);
            this.btn_123.TabIndex = 5;
            this.btn_123.Tag = "123";
            this.btn_123.Text = "取单(F12)";
            this.btn_123.UseVisualStyleBackColor = true;
            this.btn_123.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_119
            // 
            this.btn_119.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_119.Location = new System.Drawing.Point(404, 122);
            this.btn_119.Name = "btn_119";
            this.btn_119.Size = new System.Drawing.Size(180, 60);
            this.btn_119.TabIndex = 6;
            this.btn_119.Tag = "119";
            this.btn_119.Text = "开钱箱(F8)";
            this.btn_119.UseVisualStyleBackColor = true;
            this.btn_119.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_120
            // 
            this.btn_120.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_120.Location = new System.Drawing.Point(596, 122);
            this.btn_120.Name = "btn_120";
            this.btn_120.Size = new System.Drawing.Size(180, 60);
            this.btn_120.TabIndex = 7;
            this.btn_120.Tag = "120";
            this.btn_120.Text = "销售查询";
            this.btn_120.UseVisualStyleBackColor = true;
            this.btn_120.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_33
            // 
            this.btn_33.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_33.Location = new System.Drawing.Point(20, 194);
            this.btn_33.Name = "btn_33";
            this.btn_33.Size = new System.Drawing.Size(180, 60);
            this.btn_33.TabIndex = 8;
            this.btn_33.Tag = "33";
            this.btn_33.Text = "促销活动";
            this.btn_33.UseVisualStyleBackColor = true;
            this.btn_33.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_34
            // 
            this.btn_34.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_34.Location = new System.Drawing.Point(212, 194);
            this.btn_34.Name = "btn_34";
            this.btn_34.Size = new System.Drawing.Size(180, 60);
            this.btn_34.TabIndex = 9;
            this.btn_34.Tag = "34";
            this.btn_34.Text = "录入导购员";
            this.btn_34.UseVisualStyleBackColor = true;
            this.btn_34.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_118
            // 
            this.btn_118.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_118.Location = new System.Drawing.Point(404, 194);
            this.btn_118.Name = "btn_118";
            this.btn_118.Size = new System.Drawing.Size(180, 60);
            this.btn_118.TabIndex = 10;
            this.btn_118.Tag = "118";
            this.btn_118.Text = "选择会员";
            this.btn_118.UseVisualStyleBackColor = true;
            this.btn_118.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_1007
            // 
            this.btn_1007.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_1007.Location = new System.Drawing.Point(596, 194);
            this.btn_1007.Name = "btn_1007";
            this.btn_1007.Size = new System.Drawing.Size(180, 60);
            this.btn_1007.TabIndex = 11;
            this.btn_1007.Tag = "1007";
            this.btn_1007.Text = "次卡消费";
            this.btn_1007.UseVisualStyleBackColor = true;
            this.btn_1007.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_1008
            // 
            this.btn_1008.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_1008.Location = new System.Drawing.Point(20, 266);
            this.btn_1008.Name = "btn_1008";
            this.btn_1008.Size = new System.Drawing.Size(180, 60);
            this.btn_1008.TabIndex = 12;
            this.btn_1008.Tag = "1008";
            this.btn_1008.Text = "店庆活动";
            this.btn_1008.UseVisualStyleBackColor = true;
            this.btn_1008.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_1005
            // 
            this.btn_1005.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_1005.Location = new System.Drawing.Point(212, 266);
            this.btn_1005.Name = "btn_1005";
            this.btn_1005.Size = new System.Drawing.Size(180, 60);
            this.btn_1005.TabIndex = 13;
            this.btn_1005.Tag = "1005";
            this.btn_1005.Text = "商城订单";
            this.btn_1005.UseVisualStyleBackColor = true;
            this.btn_1005.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_1006
            // 
            this.btn_1006.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_1006.Location = new System.Drawing.Point(404, 266);
            this.btn_1006.Name = "btn_1006";
            this.btn_1006.Size = new System.Drawing.Size(180, 60);
            this.btn_1006.TabIndex = 14;
            this.btn_1006.Tag = "1006";
            this.btn_1006.Text = "库存查询";
            this.btn_1006.UseVisualStyleBackColor = true;
            this.btn_1006.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_36
            // 
            this.btn_36.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_36.Location = new System.Drawing.Point(596, 266);
            this.btn_36.Name = "btn_36";
            this.btn_36.Size = new System.Drawing.Size(180, 60);
            this.btn_36.TabIndex = 15;
            this.btn_36.Tag = "36";
            this.btn_36.Text = "交接班(F10)";
            this.btn_36.UseVisualStyleBackColor = true;
            this.btn_36.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_1002
            // 
            this.btn_1002.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_1002.Location = new System.Drawing.Point(20, 338);
            this.btn_1002.Name = "btn_1002";
            this.btn_1002.Size = new System.Drawing.Size(180, 60);
            this.btn_1002.TabIndex = 16;
            this.btn_1002.Tag = "1002";
            this.btn_1002.Text = "网络状态";
            this.btn_1002.UseVisualStyleBackColor = true;
            this.btn_1002.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_1003
            // 
            this.btn_1003.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_1003.Location = new System.Drawing.Point(212, 338);
            this.btn_1003.Name = "btn_1003";
            this.btn_1003.Size = new System.Drawing.Size(180, 60);
            this.btn_1003.TabIndex = 17;
            this.btn_1003.Tag = "1003";
            this.btn_1003.Text = "刷新表格";
            this.btn_1003.UseVisualStyleBackColor = true;
            this.btn_1003.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btn_112
            // 
            this.btn_112.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_112.Location = new System.Drawing.Point(404, 338);
            this.btn_112.Name = "btn_112";
            this.btn_112.Size = new System.Drawing.Size(180, 60);
            this.btn_112.TabIndex = 18;
            this.btn_112.Tag = "112";
            this.btn_112.Text = "快捷键帮助(F1)";
            this.btn_112.UseVisualStyleBackColor = true;
            this.btn_112.Click += new System.EventHandler(this.btnItem_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(596, 338);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(180, 60);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "关闭(Esc)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(20, 50);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(100, 21);
            this.txtKey.TabIndex = 20;
            this.txtKey.TabStop = false;
            this.txtKey.Text = "0";
            this.txtKey.Visible = false;
            // 
            // frmOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.ClientSize = new System.Drawing.Size(796, 418);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btn_116);
            this.Controls.Add(this.btn_113);
            this.Controls.Add(this.btn_114);
            this.Controls.Add(this.btn_115);
            this.Controls.Add(this.btn_122);
            this.Controls.Add(this.btn_123);
            this.Controls.Add(this.btn_119);
            this.Controls.Add(this.btn_120);
            this.Controls.Add(this.btn_33);
            this.Controls.Add(this.btn_34);
            this.Controls.Add(this.btn_118);
            this.Controls.Add(this.btn_1007);
            this.Controls.Add(this.btn_1008);
            this.Controls.Add(this.btn_1005);
            this.Controls.Add(this.btn_1006);
            this.Controls.Add(this.btn_36);
            this.Controls.Add(this.btn_1002);
            this.Controls.Add(this.btn_1003);
            this.Controls.Add(this.btn_112);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOther";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "其它功能";
            this.Title = "其它功能";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOther_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_116;
        private System.Windows.Forms.Button btn_113;
        private System.Windows.Forms.Button btn_114;
        private System.Windows.Forms.Button btn_115;
        private System.Windows.Forms.Button btn_122;
        private System.Windows.Forms.Button btn_123;
        private System.Windows.Forms.Button btn_119;
        private System.Windows.Forms.Button btn_120;
        private System.Windows.Forms.Button btn_33;
        private System.Windows.Forms.Button btn_34;
        private System.Windows.Forms.Button btn_118;
        private System.Windows.Forms.Button btn_1007;
        private System.Windows.Forms.Button btn_1008;
        private System.Windows.Forms.Button btn_1005;
        private System.Windows.Forms.Button btn_1006;
        private System.Windows.Forms.Button btn_36;
        private System.Windows.Forms.Button btn_1002;
        private System.Windows.Forms.Button btn_1003;
        private System.Windows.Forms.Button btn_112;
        private System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.TextBox txtKey;
    }
}
