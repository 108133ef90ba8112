namespace POS
{
    partial class frmSelVipDepositReturn
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button2 = new System.Windows.Forms.Button();
            this.txtSendKey = new ControlLib.WaterTextBox();
            this.gbxSpareJe = new System.Windows.Forms.GroupBox();
            this.gridPos = new System.Windows.Forms.DataGridView();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.btnPrin = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_GetMember = new System.Windows.Forms.Button();
            this.btn_return = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGetVipCard = new System.Windows.Forms.Button();
            this.pnl_Main = new ControlLib.NewPanel(this.components);
            this.KInterID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FEntryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FBillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mpayname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mVIPSpareJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POS_Trace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbxSpareJe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.pnl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(874, 418);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(85, 39);
            this.button2.TabIndex = 9;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtSendKey
            // 
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(198, 10);
            this.txtSendKey.MaxLength = 50;
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(250, 38);
            this.txtSendKey.TabIndex = 5;
            this.txtSendKey.WaterText = "";
            this.txtSendKey.WaterTextFontSize = 12F;
            this.txtSendKey.WaterTextMaginLeft = 5;
            this.txtSendKey.WaterTextMaginTop = 8;
            this.txtSendKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKey_KeyDown);
            // 
            // gbxSpareJe
            // 
            this.gbxSpareJe.BackColor = System.Drawing.Color.Transparent;
            this.gbxSpareJe.Controls.Add(this.gridPos);
            this.gbxSpareJe.Location = new System.Drawing.Point(16, 50);
            this.gbxSpareJe.Name = "gbxSpareJe";
            this.gbxSpareJe.Size = new System.Drawing.Size(916, 430);
            this.gbxSpareJe.TabIndex = 7;
            this.gbxSpareJe.TabStop = false;
            // 
            // gridPos
            // 
            this.gridPos.AllowUserToAddRows = false;
            this.gridPos.AllowUserToDeleteRows = false;
            this.gridPos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.gridPos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPos.AutoGenerateColumns = false;
            this.gridPos.BackgroundColor = System.Drawing.Color.White;
            this.gridPos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridPos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(236)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridPos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridPos.ColumnHeadersHeight = 36;
            this.gridPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.KInterID,
            this.FEntryID,
            this.FBillNo,
            this.CardNo,
            this.UserName,
            this.mpayname,
            this.mVIPSpareJe,
            this.mActualAmount,
            this.mDate,
            this.POS_Trace});
            this.gridPos.DataSource = this.binDetail;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPos.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPos.GridColor = System.Drawing.SystemColors.Control;
            this.gridPos.Location = new System.Drawing.Point(3, 17);
            this.gridPos.MultiSelect = false;
            this.gridPos.Name = "gridPos";
            this.gridPos.ReadOnly = true;
            this.gridPos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridPos.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 13F);
            this.gridPos.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridPos.RowTemplate.Height = 45;
            this.gridPos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridPos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPos.Size = new System.Drawing.Size(910, 410);
            this.gridPos.TabIndex = 17;
            this.gridPos.SelectionChanged += new System.EventHandler(this.gridPos_SelectionChanged);
            this.gridPos.DoubleClick += new System.EventHandler(this.gridPos_DoubleClick);
            // 
            // btnPrin
            // 
            this.btnPrin.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnPrin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrin.FlatAppearance.BorderSize = 0;
            this.btnPrin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrin.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrin.ForeColor = System.Drawing.Color.White;
            this.btnPrin.Location = new System.Drawing.Point(720, 5);
            this.btnPrin.Name = "btnPrin";
            this.btnPrin.Size = new System.Drawing.Size(99, 46);
            this.btnPrin.TabIndex = 36;
            this.btnPrin.Text = "打印(F3)";
            this.btnPrin.UseVisualStyleBackColor = true;
            this.btnPrin.Visible = false;
            this.btnPrin.Click += new System.EventHandler(this.btnPrin_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(825, 5);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(101, 46);
            this.btn_Close.TabIndex = 37;
            this.btn_Close.Text = "关闭(Esc)";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_GetMember
            // 
            this.btn_GetMember.BackColor = System.Drawing.Color.Transparent;
            this.btn_GetMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_GetMember.FlatAppearance.BorderSize = 0;
            this.btn_GetMember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GetMember.ForeColor = System.Drawing.Color.White;
            this.btn_GetMember.Image = global::POS.Properties.Resources.KeyBoardLogo;
            this.btn_GetMember.Location = new System.Drawing.Point(454, 17);
            this.btn_GetMember.Name = "btn_GetMember";
            this.btn_GetMember.Size = new System.Drawing.Size(38, 26);
            this.btn_GetMember.TabIndex = 40;
            this.btn_GetMember.Tag = "txtSendKey";
            this.btn_GetMember.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GetMember.UseVisualStyleBackColor = false;
            // 
            // btn_return
            // 
            this.btn_return.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btn_return.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_return.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_return.FlatAppearance.BorderSize = 0;
            this.btn_return.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_return.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_return.ForeColor = System.Drawing.Color.White;
            this.btn_return.Location = new System.Drawing.Point(613, 5);
            this.btn_return.Name = "btn_return";
            this.btn_return.Size = new System.Drawing.Size(99, 46);
            this.btn_return.TabIndex = 41;
            this.btn_return.Text = "退款(F4)";
            this.btn_return.UseVisualStyleBackColor = true;
            this.btn_return.Click += new System.EventHandler(this.btn_return_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 22);
            this.label1.TabIndex = 42;
            this.label1.Text = "会员卡/充值单号：";
            // 
            // btnGetVipCard
            // 
            this.btnGetVipCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnGetVipCard.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnGetVipCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetVipCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetVipCard.FlatAppearance.BorderSize = 0;
            this.btnGetVipCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetVipCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetVipCard.ForeColor = System.Drawing.Color.White;
            this.btnGetVipCard.Location = new System.Drawing.Point(499, 5);
            this.btnGetVipCard.Name = "btnGetVipCard";
            this.btnGetVipCard.Size = new System.Drawing.Size(101, 45);
            this.btnGetVipCard.TabIndex = 43;
            this.btnGetVipCard.Text = "查找(F7)";
            this.btnGetVipCard.UseVisualStyleBackColor = false;
            this.btnGetVipCard.Click += new System.EventHandler(this.btnGetVipCard_Click);
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.txtSendKey);
            this.pnl_Main.Controls.Add(this.label1);
            this.pnl_Main.Controls.Add(this.btnGetVipCard);
            this.pnl_Main.Controls.Add(this.button2);
            this.pnl_Main.Controls.Add(this.btnPrin);
            this.pnl_Main.Controls.Add(this.btn_Close);
            this.pnl_Main.Controls.Add(this.btn_return);
            this.pnl_Main.Controls.Add(this.gbxSpareJe);
            this.pnl_Main.Controls.Add(this.btn_GetMember);
            this.pnl_Main.Location = new System.Drawing.Point(0, 45);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(944, 489);
            this.pnl_Main.TabIndex = 44;
            this.pnl_Main.Text = "NewPanel";
            // 
            // KInterID
            // 
            this.KInterID.DataPropertyName = "KInterID";
            this.KInterID.HeaderText = "KInterID";
            this.KInterID.Name = "KInterID";
            this.KInterID.ReadOnly = true;
            this.KInterID.Visible = false;
            // 
            // FEntryID
            // 
            this.FEntryID.DataPropertyName = "FEntryID";
            this.FEntryID.HeaderText = "FEntryID";
            this.FEntryID.Name = "FEntryID";
            this.FEntryID.ReadOnly = true;
            this.FEntryID.Visible = false;
            // 
            // FBillNo
            // 
            this.FBillNo.DataPropertyName = "FBillNo";
            this.FBillNo.HeaderText = "充值单号";
            this.FBillNo.Name = "FBillNo";
            this.FBillNo.ReadOnly = true;
            this.FBillNo.Width = 230;
            // 
            // CardNo
            // 
            this.CardNo.DataPropertyName = "CardNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CardNo.DefaultCellStyle = dataGridViewCellStyle6;
            this.CardNo.HeaderText = "会员卡号";
            this.CardNo.Name = "CardNo";
            this.CardNo.ReadOnly = true;
            this.CardNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CardNo.Width = 130;
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "UserName";
            this.UserName.HeaderText = "会员姓名";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Width = 90;
            // 
            // mpayname
            // 
            this.mpayname.DataPropertyName = "mpayname";
            this.mpayname.HeaderText = "付款方式";
            this.mpayname.Name = "mpayname";
            this.mpayname.ReadOnly = true;
            // 
            // mVIPSpareJe
            // 
            this.mVIPSpareJe.DataPropertyName = "mVIPSpareJe";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.mVIPSpareJe.DefaultCellStyle = dataGridViewCellStyle7;
            this.mVIPSpareJe.HeaderText = "充值金额";
            this.mVIPSpareJe.Name = "mVIPSpareJe";
            this.mVIPSpareJe.ReadOnly = true;
            this.mVIPSpareJe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mVIPSpareJe.Width = 90;
            // 
            // mActualAmount
            // 
            this.mActualAmount.DataPropertyName = "mActualAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.mActualAmount.DefaultCellStyle = dataGridViewCellStyle8;
            this.mActualAmount.HeaderText = "实收金额";
            this.mActualAmount.Name = "mActualAmount";
            this.mActualAmount.ReadOnly = true;
            this.mActualAmount.Width = 90;
            // 
            // mDate
            // 
            this.mDate.DataPropertyName = "mDate";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Format = "F";
            dataGridViewCellStyle9.NullValue = null;
            this.mDate.DefaultCellStyle = dataGridViewCellStyle9;
            this.mDate.HeaderText = "充值日期";
            this.mDate.Name = "mDate";
            this.mDate.ReadOnly = true;
            this.mDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mDate.Width = 190;
            // 
            // POS_Trace
            // 
            this.POS_Trace.DataPropertyName = "POS_Trace";
            this.POS_Trace.HeaderText = "支付单号";
            this.POS_Trace.Name = "POS_Trace";
            this.POS_Trace.ReadOnly = true;
            this.POS_Trace.Width = 120;
            // 
            // frmSelVipDepositReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(947, 537);
            this.Controls.Add(this.pnl_Main);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSelVipDepositReturn";
            this.ShowInTaskbar = false;
            this.Title = "会员充值退款";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmSelVipUser_Load);
            this.Shown += new System.EventHandler(this.frmSelVipUser_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelVipUser_KeyDown);
            this.Controls.SetChildIndex(this.pnl_Main, 0);
            this.gbxSpareJe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.pnl_Main.ResumeLayout(false);
            this.pnl_Main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
