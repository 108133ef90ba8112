namespace POS
{
    partial class frmCustomerDisplay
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlData = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.gridPos = new System.Windows.Forms.DataGridView();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlDataFooter = new System.Windows.Forms.Panel();
            this.cbo_rate = new System.Windows.Forms.ComboBox();
            this.cbo_camera = new System.Windows.Forms.ComboBox();
            this.pnl_MemberAmt = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_MemberInt = new System.Windows.Forms.Label();
            this.lbl_MemberAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_MemberName = new System.Windows.Forms.Label();
            this.pnlDataSum = new System.Windows.Forms.Panel();
            this.lblDataSum = new System.Windows.Forms.Label();
            this.lblDataSumt = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lbQty = new System.Windows.Forms.Label();
            this.pnl_AdvUrl = new System.Windows.Forms.Panel();
            this.rgbVideoSource = new AForge.Controls.VideoSourcePlayer();
            this.pic_GoodImg = new System.Windows.Forms.PictureBox();
            this.pnlData.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).BeginInit();
            this.pnlDataFooter.SuspendLayout();
            this.pnl_MemberAmt.SuspendLayout();
            this.pnlDataSum.SuspendLayout();
            this.pnl_AdvUrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_GoodImg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.pnlGrid);
            this.pnlData.Controls.Add(this.pnlDataFooter);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlData.Location = new System.Drawing.Point(0, 0);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(410, 449);
            this.pnlData.TabIndex = 0;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.gridPos);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 210);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(410, 239);
            this.pnlGrid.TabIndex = 19;
            // 
            // gridPos
            // 
            this.gridPos.AllowUserToAddRows = false;
            this.gridPos.AllowUserToDeleteRows = false;
            this.gridPos.AllowUserToResizeRows = false;
            this.gridPos.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridPos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.gridPos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(46)))), ((int)(((byte)(75)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridPos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPos.ColumnHeadersHeight = 30;
            this.gridPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mFName,
            this.mFActualPrice,
            this.mFQty,
            this.mFActualAmount});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridPos.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPos.EnableHeadersVisualStyles = false;
            this.gridPos.GridColor = System.Drawing.Color.White;
            this.gridPos.Location = new System.Drawing.Point(0, 0);
            this.gridPos.Name = "gridPos";
            this.gridPos.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridPos.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridPos.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gridPos.RowTemplate.Height = 40;
            this.gridPos.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridPos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPos.Size = new System.Drawing.Size(410, 239);
            this.gridPos.TabIndex = 18;
            this.gridPos.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridPos_CellPainting);
            this.gridPos.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.gridPos_RowPostPaint);
            this.gridPos.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.gridPos_RowsRemoved);
            this.gridPos.SelectionChanged += new System.EventHandler(this.gridPos_SelectionChanged);
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "mFName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mFName.DefaultCellStyle = dataGridViewCellStyle5;
            this.mFName.HeaderText = "品名";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Width = 165;
            // 
            // mFActualPrice
            // 
            this.mFActualPrice.DataPropertyName = "mFActualPrice";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.mFActualPrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.mFActualPrice.HeaderText = "单价";
            this.mFActualPrice.Name = "mFActualPrice";
            this.mFActualPrice.ReadOnly = true;
            this.mFActualPrice.Width = 70;
            // 
            // mFQty
            // 
            this.mFQty.DataPropertyName = "mFQty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mFQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.mFQty.HeaderText = "数量";
            this.mFQty.Name = "mFQty";
            this.mFQty.ReadOnly = true;
            this.mFQty.Width = 70;
            // 
            // mFActualAmount
            // 
            this.mFActualAmount.DataPropertyName = "mFActualAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "#0.00##";
            this.mFActualAmount.DefaultCellStyle = dataGridViewCellStyle8;
            this.mFActualAmount.HeaderText = "小计";
            this.mFActualAmount.Name = "mFActualAmount";
            this.mFActualAmount.ReadOnly = true;
            this.mFActualAmount.Width = 101;
            // 
            // pnlDataFooter
            // 
            this.pnlDataFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(54)))), ((int)(((byte)(114)))));
            this.pnlDataFooter.Controls.Add(this.cbo_rate);
            this.pnlDataFooter.Controls.Add(this.cbo_camera);
            this.pnlDataFooter.Controls.Add(this.pnl_MemberAmt);
            this.pnlDataFooter.Controls.Add(this.lbl_MemberName);
            this.pnlDataFooter.Controls.Add(this.pnlDataSum);
            this.pnlDataFooter.Controls.Add(this.lblAmount);
            this.pnlDataFooter.Controls.Add(this.lbQty);
            this.pnlDataFooter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataFooter.Location = new System.Drawing.Point(0, 0);
            this.pnlDataFooter.Name = "pnlDataFooter";
            this.pnlDataFooter.Size = new System.Drawing.Size(410, 210);
            this.pnlDataFooter.TabIndex = 18;
            // 
            // cbo_rate
            // 
            this.cbo_rate.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_rate.FormattingEnabled = true;
            this.cbo_rate.Location = new System.Drawing.Point(149, 77);
            this.cbo_rate.Name = "cbo_rate";
            this.cbo_rate.Size = new System.Drawing.Size(111, 23);
            this.cbo_rate.TabIndex = 66;
            this.cbo_rate.Visible = false;
            // 
            // cbo_camera
            // 
            this.cbo_camera.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbo_camera.FormattingEnabled = true;
            this.cbo_camera.Location = new System.Drawing.Point(149, 106);
            this.cbo_camera.Name = "cbo_camera";
            this.cbo_camera.Size = new System.Drawing.Size(113, 27);
            this.cbo_camera.TabIndex = 65;
            this.cbo_camera.Visible = false;
            this.cbo_camera.SelectedIndexChanged += new System.EventHandler(this.cbo_camera_SelectedIndexChanged);
            // 
            // pnl_MemberAmt
            // 
            this.pnl_MemberAmt.Controls.Add(this.panel2);
            this.pnl_MemberAmt.Controls.Add(this.panel1);
            this.pnl_MemberAmt.Controls.Add(this.lbl_MemberInt);
            this.pnl_MemberAmt.Controls.Add(this.lbl_MemberAmt);
            this.pnl_MemberAmt.Controls.Add(this.label2);
            this.pnl_MemberAmt.Controls.Add(this.label1);
            this.pnl_MemberAmt.Location = new System.Drawing.Point(0, 58);
            this.pnl_MemberAmt.Name = "pnl_MemberAmt";
            this.pnl_MemberAmt.Size = new System.Drawing.Size(409, 98);
            this.pnl_MemberAmt.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(202, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 70);
            this.panel2.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(59, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 1);
            this.panel1.TabIndex = 4;
            // 
            // lbl_MemberInt
            // 
            this.lbl_MemberInt.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MemberInt.ForeColor = System.Drawing.Color.White;
            this.lbl_MemberInt.Location = new System.Drawing.Point(234, 52);
            this.lbl_MemberInt.Name = "lbl_MemberInt";
            this.lbl_MemberInt.Size = new System.Drawing.Size(139, 24);
            this.lbl_MemberInt.TabIndex = 3;
            this.lbl_MemberInt.Text = "0";
            this.lbl_MemberInt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_MemberAmt
            // 
            this.lbl_MemberAmt.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MemberAmt.ForeColor = System.Drawing.Color.White;
            this.lbl_MemberAmt.Location = new System.Drawing.Point(27, 49);
            this.lbl_MemberAmt.Name = "lbl_MemberAmt";
            this.lbl_MemberAmt.Size = new System.Drawing.Size(156, 30);
            this.lbl_MemberAmt.TabIndex = 2;
            this.lbl_MemberAmt.Text = "15";
            this.lbl_MemberAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label2.Location = new System.Drawing.Point(278, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "积分";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label1.Location = new System.Drawing.Point(80, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "余额";
            // 
            // lbl_MemberName
            // 
            this.lbl_MemberName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_MemberName.Font = new System.Drawing.Font("黑体", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MemberName.ForeColor = System.Drawing.Color.White;
            this.lbl_MemberName.Location = new System.Drawing.Point(0, 0);
            this.lbl_MemberName.Name = "lbl_MemberName";
            this.lbl_MemberName.Size = new System.Drawing.Size(410, 58);
            this.lbl_MemberName.TabIndex = 22;
            this.lbl_MemberName.Text = "您好!欢迎光临.";
            this.lbl_MemberName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlDataSum
            // 
            this.pnlDataSum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnlDataSum.Controls.Add(this.lblDataSum);
            this.pnlDataSum.Controls.Add(this.lblDataSumt);
            this.pnlDataSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDataSum.Location = new System.Drawing.Point(0, 156);
            this.pnlDataSum.Name = "pnlDataSum";
            this.pnlDataSum.Size = new System.Drawing.Size(410, 54);
            this.pnlDataSum.TabIndex = 20;
            // 
            // lblDataSum
            // 
            this.lblDataSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataSum.Font = new System.Drawing.Font("Times New Roman", 35.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataSum.ForeColor = System.Drawing.Color.Yellow;
            this.lblDataSum.Location = new System.Drawing.Point(86, 0);
            this.lblDataSum.Name = "lblDataSum";
            this.lblDataSum.Size = new System.Drawing.Size(324, 54);
            this.lblDataSum.TabIndex = 1;
            this.lblDataSum.Text = "0.0";
            this.lblDataSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDataSumt
            // 
            this.lblDataSumt.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDataSumt.Font = new System.Drawing.Font("黑体", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDataSumt.ForeColor = System.Drawing.Color.White;
            this.lblDataSumt.Location = new System.Drawing.Point(0, 0);
            this.lblDataSumt.Name = "lblDataSumt";
            this.lblDataSumt.Size = new System.Drawing.Size(86, 54);
            this.lblDataSumt.TabIndex = 0;
            this.lblDataSumt.Text = "总计:";
            this.lblDataSumt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.Location = new System.Drawing.Point(-108, 169);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(85, 16);
            this.lblAmount.TabIndex = 19;
            this.lblAmount.Text = "应收金额:";
            // 
            // lbQty
            // 
            this.lbQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbQty.AutoSize = true;
            this.lbQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbQty.Location = new System.Drawing.Point(-274, 169);
            this.lbQty.Name = "lbQty";
            this.lbQty.Size = new System.Drawing.Size(85, 16);
            this.lbQty.TabIndex = 17;
            this.lbQty.Text = "合计数量:";
            // 
            // pnl_AdvUrl
            // 
            this.pnl_AdvUrl.Controls.Add(this.rgbVideoSource);
            this.pnl_AdvUrl.Controls.Add(this.pic_GoodImg);
            this.pnl_AdvUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_AdvUrl.Location = new System.Drawing.Point(410, 0);
            this.pnl_AdvUrl.Name = "pnl_AdvUrl";
            this.pnl_AdvUrl.Size = new System.Drawing.Size(635, 449);
            this.pnl_AdvUrl.TabIndex = 2;
            // 
            // rgbVideoSource
            // 
            this.rgbVideoSource.Location = new System.Drawing.Point(70, 43);
            this.rgbVideoSource.Name = "rgbVideoSource";
            this.rgbVideoSource.Size = new System.Drawing.Size(494, 362);
            this.rgbVideoSource.TabIndex = 63;
            this.rgbVideoSource.Text = "videoSource";
            this.rgbVideoSource.VideoSource = null;
            // 
            // pic_GoodImg
            // 
            this.pic_GoodImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_GoodImg.Location = new System.Drawing.Point(0, 0);
            this.pic_GoodImg.Name = "pic_GoodImg";
            this.pic_GoodImg.Size = new System.Drawing.Size(635, 449);
            this.pic_GoodImg.TabIndex = 0;
            this.pic_GoodImg.TabStop = false;
            // 
            // frmCustomerDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1045, 449);
            this.Controls.Add(this.pnl_AdvUrl);
            this.Controls.Add(this.pnlData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomerDisplay";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmCustomerDisplay";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCustomerDisplay_FormClosed);
            this.Load += new System.EventHandler(this.frmCustomerDisplay_Load);
            this.Shown += new System.EventHandler(this.frmCustomerDisplay_Shown);
            this.pnlData.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).EndInit();
            this.pnlDataFooter.ResumeLayout(false);
            this.pnlDataFooter.PerformLayout();
            this.pnl_MemberAmt.ResumeLayout(false);
            this.pnl_MemberAmt.PerformLayout();
            this.pnlDataSum.ResumeLayout(false);
            this.pnl_AdvUrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_GoodImg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.Panel pnlDataFooter;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.DataGridView gridPos;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lbQty;
        private System.Windows.Forms.Panel pnlDataSum;
        private System.Windows.Forms.Label lblDataSum;
        private System.Windows.Forms.Label lblDataSumt;
        private System.Windows.Forms.Panel pnl_AdvUrl;
        private System.Windows.Forms.Label lbl_MemberName;
        private System.Windows.Forms.Panel pnl_MemberAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_MemberInt;
        private System.Windows.Forms.Label lbl_MemberAmt;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pic_GoodImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFActualPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFActualAmount;
        public AForge.Controls.VideoSourcePlayer rgbVideoSource;
        public System.Windows.Forms.ComboBox cbo_rate;
        public System.Windows.Forms.ComboBox cbo_camera;
    }
}
