namespace POS
{
    partial class frmMemberCredit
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
        /// 设计器支持所需的方法 - 不要修改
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
            this.txtSendKey = new System.Windows.Forms.TextBox();
            this.lbl_billno = new System.Windows.Forms.Label();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.FPosBillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txt_member = new System.Windows.Forms.TextBox();
            this.btn_KeyBoard = new System.Windows.Forms.Button();
            this.btn_key1 = new System.Windows.Forms.Button();
            this.btn_Yes = new System.Windows.Forms.Button();
            this.btnGetVipCard = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Close = new System.Windows.Forms.Button();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl_From = new ControlLib.NewPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnl_From.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSendKey
            // 
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(424, 16);
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(240, 32);
            this.txtSendKey.TabIndex = 1;
            // 
            // lbl_billno
            // 
            this.lbl_billno.BackColor = System.Drawing.Color.Transparent;
            this.lbl_billno.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_billno.Location = new System.Drawing.Point(331, 13);
            this.lbl_billno.Name = "lbl_billno";
            this.lbl_billno.Size = new System.Drawing.Size(106, 37);
            this.lbl_billno.TabIndex = 2;
            this.lbl_billno.Text = "零售单号：";
            this.lbl_billno.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.gridList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.gridList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(201, 240, 175);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridList.ColumnHeadersHeight = 36;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FPosBillNo,
            this.FAmount,
            this.FNumber,
            this.FName,
            this.FPhone,
            this.FDateTime});
            this.gridList.DataSource = this.binDetail;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridList.Location = new System.Drawing.Point(9, 124);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 11.25F);
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gridList.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.gridList.RowTemplate.Height = 36;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(863, 349);
            this.gridList.TabIndex = 22;
            // 
            // FPosBillNo
            // 
            this.FPosBillNo.DataPropertyName = "FPosBillNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.FPosBillNo.DefaultCellStyle = dataGridViewCellStyle5;
            this.FPosBillNo.HeaderText = "销售单号";
            this.FPosBillNo.Name = "FPosBillNo";
            this.FPosBillNo.ReadOnly = true;
            this.FPosBillNo.Width = 170;
            // 
            // FAmount
            // 
            this.FAmount.DataPropertyName = "FAmount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.FAmount.DefaultCellStyle = dataGridViewCellStyle6;
            this.FAmount.HeaderText = "金额";
            this.FAmount.Name = "FAmount";
            this.FAmount.ReadOnly = true;
            this.FAmount.Width = 120;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            this.FNumber.HeaderText = "会员卡号";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 120;
            // 
            // FName
            // 
            this.FName.DataPropertyName = "FName";
            this.FName.HeaderText = "会员姓名";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.Width = 90;
            // 
            // FPhone
            // 
            this.FPhone.DataPropertyName = "FPhone";
            this.FPhone.HeaderText = "联系电话";
            this.FPhone.Name = "FPhone";
            this.FPhone.ReadOnly = true;
            this.FPhone.Width = 150;
            // 
            // FDateTime
            // 
            this.FDateTime.DataPropertyName = "FDateTime";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            dataGridViewCellStyle7.Format = "F";
            dataGridViewCellStyle7.NullValue = null;
            this.FDateTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.FDateTime.HeaderText = "销售时间";
            this.FDateTime.Name = "FDateTime";
            this.FDateTime.ReadOnly = true;
            this.FDateTime.Width = 175;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 37);
            this.label1.TabIndex = 23;
            this.label1.Text = "会员查询：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_member
            // 
            this.txt_member.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_member.Location = new System.Drawing.Point(86, 15);
            this.txt_member.Name = "txt_member";
            this.txt_member.Size = new System.Drawing.Size(173, 32);
            this.txt_member.TabIndex = 0;
            this.txt_member.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_member_KeyPress);
            // 
            // btn_KeyBoard
            // 
            this.btn_KeyBoard.BackColor = System.Drawing.Color.Transparent;
            this.btn_KeyBoard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_KeyBoard.FlatAppearance.BorderSize = 0;
            this.btn_KeyBoard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_KeyBoard.ForeColor = System.Drawing.Color.White;
            this.btn_KeyBoard.Image = global::POS.Properties.Resources.KeyBoardLogo;
            this.btn_KeyBoard.Location = new System.Drawing.Point(670, 19);
            this.btn_KeyBoard.Name = "btn_KeyBoard";
            this.btn_KeyBoard.Size = new System.Drawing.Size(38, 26);
            this.btn_KeyBoard.TabIndex = 44;
            this.btn_KeyBoard.Tag = "txtSendKey";
            this.btn_KeyBoard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_KeyBoard.UseVisualStyleBackColor = false;
            this.btn_KeyBoard.Click += new System.EventHandler(this.btn_KeyBoard_Click);
            // 
            // btn_key1
            // 
            this.btn_key1.BackColor = System.Drawing.Color.Transparent;
            this.btn_key1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_key1.FlatAppearance.BorderSize = 0;
            this.btn_key1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_key1.ForeColor = System.Drawing.Color.White;
            this.btn_key1.Image = global::POS.Properties.Resources.KeyBoardLogo;
            this.btn_key1.Location = new System.Drawing.Point(265, 18);
            this.btn_key1.Name = "btn_key1";
            this.btn_key1.Size = new System.Drawing.Size(38, 26);
            this.btn_key1.TabIndex = 45;
            this.btn_key1.Tag = "txtSendKey";
            this.btn_key1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_key1.UseVisualStyleBackColor = false;
            this.btn_key1.Click += new System.EventHandler(this.btn_key1_Click);
            // 
            // btn_Yes
            // 
            this.btn_Yes.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btn_Yes.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btn_Yes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Yes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Yes.FlatAppearance.BorderSize = 0;
            this.btn_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Yes.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btn_Yes.ForeColor = System.Drawing.Color.White;
            this.btn_Yes.Location = new System.Drawing.Point(278, 8);
            this.btn_Yes.Name = "btn_Yes";
            this.btn_Yes.Size = new System.Drawing.Size(119, 45);
            this.btn_Yes.TabIndex = 47;
            this.btn_Yes.Text = "核销";
            this.btn_Yes.UseVisualStyleBackColor = false;
            this.btn_Yes.Click += new System.EventHandler(this.btn_Yes_Click);
            // 
            // btnGetVipCard
            // 
            this.btnGetVipCard.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnGetVipCard.BackgroundImage = global::POS.Properties.Resources.btn_cmd_blue;
            this.btnGetVipCard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetVipCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGetVipCard.FlatAppearance.BorderSize = 0;
            this.btnGetVipCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetVipCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btnGetVipCard.ForeColor = System.Drawing.Color.White;
            this.btnGetVipCard.Location = new System.Drawing.Point(751, 10);
            this.btnGetVipCard.Name = "btnGetVipCard";
            this.btnGetVipCard.Size = new System.Drawing.Size(102, 45);
            this.btnGetVipCard.TabIndex = 46;
            this.btnGetVipCard.Text = "查询";
            this.btnGetVipCard.UseVisualStyleBackColor = false;
            this.btnGetVipCard.Click += new System.EventHandler(this.btnGetVipCard_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_member);
            this.groupBox1.Controls.Add(this.txtSendKey);
            this.groupBox1.Controls.Add(this.btnGetVipCard);
            this.groupBox1.Controls.Add(this.lbl_billno);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_key1);
            this.groupBox1.Controls.Add(this.btn_KeyBoard);
            this.groupBox1.Location = new System.Drawing.Point(13, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(859, 59);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btn_Close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.Location = new System.Drawing.Point(403, 9);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(113, 45);
            this.btn_Close.TabIndex = 49;
            this.btn_Close.Text = "关闭(Esc)";
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboType.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(99, 17);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(173, 29);
            this.cboType.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(19, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 37);
            this.label2.TabIndex = 52;
            this.label2.Text = "付款方式：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_From
            // 
            this.pnl_From.Controls.Add(this.cboType);
            this.pnl_From.Controls.Add(this.label2);
            this.pnl_From.Controls.Add(this.gridList);
            this.pnl_From.Controls.Add(this.btn_Yes);
            this.pnl_From.Controls.Add(this.btn_Close);
            this.pnl_From.Controls.Add(this.groupBox1);
            this.pnl_From.Location = new System.Drawing.Point(3, 45);
            this.pnl_From.Name = "pnl_From";
            this.pnl_From.Size = new System.Drawing.Size(877, 478);
            this.pnl_From.TabIndex = 0;
            this.pnl_From.Text = "NewPanel";
            // 
            // frmMemberCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.FromArgb(240, 250, 230);
            this.ClientSize = new System.Drawing.Size(883, 528);
            this.Controls.Add(this.pnl_From);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "frmMemberCredit";
            this.ShowInTaskbar = false;
            this.Title = "赊账核销";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.Load += new System.EventHandler(this.frmMemberCredit_Load);
            this.Shown += new System.EventHandler(this.FormShowed);
            this.Controls.SetChildIndex(this.pnl_From, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_From.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lbl_billno;
        public System.Windows.Forms.TextBox txtSendKey;
        private System.Windows.Forms.DataGridView gridList;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txt_member;
        private System.Windows.Forms.Button btn_KeyBoard;
        private System.Windows.Forms.Button btn_key1;
        private System.Windows.Forms.Button btn_Yes;
        private System.Windows.Forms.Button btnGetVipCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPosBillNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn FAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn FName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn FDateTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.ComboBox cboType;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource binDetail;
        private ControlLib.NewPanel pnl_From;

    }
}
