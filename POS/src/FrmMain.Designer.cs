namespace POS
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.gridPos = new System.Windows.Forms.DataGridView();
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FGoodsImg = new System.Windows.Forms.DataGridViewImageColumn();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ggxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpentTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFActualAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.pnl_cmd = new ControlLib.NewPanel(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lbQty = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ucBtn_Cash = new HZH_Controls.Controls.UCBtnExt();
            this.lblAmount = new System.Windows.Forms.Label();
            this.ucBtn_InputCode = new HZH_Controls.Controls.UCBtnExt();
            this.txtSendKey = new ControlLib.WaterTextBox();
            this.pnl_show = new ControlLib.NewPanel(this.components);
            this.pic_show = new System.Windows.Forms.PictureBox();
            this.newPanel2 = new ControlLib.NewPanel(this.components);
            this.lbl_Member = new System.Windows.Forms.Label();
            this.btn_Member = new System.Windows.Forms.Button();
            this.btn_CencelBill = new System.Windows.Forms.Button();
            this.binMaster = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.pnl_cmd.SuspendLayout();
            this.pnl_show.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_show)).BeginInit();
            this.newPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPos
            // 
            this.gridPos.AllowUserToAddRows = false;
            this.gridPos.AllowUserToDeleteRows = false;
            this.gridPos.AllowUserToResizeRows = false;
            this.gridPos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPos.AutoGenerateColumns = false;
            this.gridPos.BackgroundColor = System.Drawing.Color.White;
            this.gridPos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridPos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(127)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPos.ColumnHeadersHeight = 55;
            this.gridPos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.序号,
            this.FGoodsImg,
            this.Message,
            this.mFName,
            this.mFCode,
            this.ggxh,
            this.SpentTime,
            this.mFActualAmount,
            this.mUnitName,
            this.Column1});
            this.gridPos.DataSource = this.binDetail;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            dataGridViewCellStyle2.FormatProvider = new System.Globalization.CultureInfo("en-US");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridPos.EnableHeadersVisualStyles = false;
            this.gridPos.GridColor = System.Drawing.SystemColors.Control;
            this.gridPos.Location = new System.Drawing.Point(6, 67);
            this.gridPos.Margin = new System.Windows.Forms.Padding(0);
            this.gridPos.Name = "gridPos";
            this.gridPos.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridPos.RowHeadersVisible = false;
            this.gridPos.RowHeadersWidth = 60;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.gridPos.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gridPos.RowTemplate.Height = 70;
            this.gridPos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPos.Size = new System.Drawing.Size(1442, 266);
            this.gridPos.TabIndex = 18;
            this.gridPos.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSteps_CellPainting);
            this.gridPos.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSteps_DataBindingComplete);
            this.gridPos.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvSteps_RowPostPaint);
            this.gridPos.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvSteps_Paint);
            // 
            // 序号
            // 
            this.序号.DataPropertyName = "mEntryNO";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.序号.DefaultCellStyle = dataGridViewCellStyle5;
            this.序号.HeaderText = "序号";
            this.序号.Name = "序号";
            this.序号.ReadOnly = true;
            this.序号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.序号.Width = 70;
            // 
            // FGoodsImg
            // 
            this.FGoodsImg.DataPropertyName = "FGoodsImg";
            this.FGoodsImg.HeaderText = "图片";
            this.FGoodsImg.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.FGoodsImg.Name = "FGoodsImg";
            this.FGoodsImg.ReadOnly = true;
            this.FGoodsImg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FGoodsImg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.FGoodsImg.Visible = false;
            this.FGoodsImg.Width = 55;
            // 
            // Message
            // 
            this.Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Message.DataPropertyName = "mFNameEx";
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.Message.DefaultCellStyle = dataGridViewCellStyle6;
            this.Message.HeaderText = "商品详情";
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "mFName";
            this.mFName.HeaderText = "mFName";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Visible = false;
            // 
            // mFCode
            // 
            this.mFCode.DataPropertyName = "mFCode";
            this.mFCode.HeaderText = "mFCode";
            this.mFCode.Name = "mFCode";
            this.mFCode.ReadOnly = true;
            this.mFCode.Visible = false;
            // 
            // ggxh
            // 
            this.ggxh.DataPropertyName = "ggxh";
            this.ggxh.HeaderText = "ggxh";
            this.ggxh.Name = "ggxh";
            this.ggxh.ReadOnly = true;
            this.ggxh.Visible = false;
            // 
            // SpentTime
            // 
            this.SpentTime.DataPropertyName = "mFQty";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(2, 2, 4, 2);
            this.SpentTime.DefaultCellStyle = dataGridViewCellStyle7;
            this.SpentTime.HeaderText = "数量";
            this.SpentTime.Name = "SpentTime";
            this.SpentTime.ReadOnly = true;
            this.SpentTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SpentTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SpentTime.Width = 80;
            // 
            // mFActualAmount
            // 
            this.mFActualAmount.DataPropertyName = "mFActualAmount";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            this.mFActualAmount.DefaultCellStyle = dataGridViewCellStyle8;
            this.mFActualAmount.HeaderText = "小计";
            this.mFActualAmount.Name = "mFActualAmount";
            this.mFActualAmount.ReadOnly = true;
            this.mFActualAmount.Width = 210;
            // 
            // mUnitName
            // 
            this.mUnitName.DataPropertyName = "mUnitName";
            this.mUnitName.HeaderText = "mUnitName";
            this.mUnitName.Name = "mUnitName";
            this.mUnitName.ReadOnly = true;
            this.mUnitName.Visible = false;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 40;
            // 
            // binDetail
            // 
            this.binDetail.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.binDetail_ListChanged);
            // 
            // pnl_cmd
            // 
            this.pnl_cmd.BackColor = System.Drawing.Color.White;
            this.pnl_cmd.Controls.Add(this.label1);
            this.pnl_cmd.Controls.Add(this.lbQty);
            this.pnl_cmd.Controls.Add(this.label8);
            this.pnl_cmd.Controls.Add(this.label10);
            this.pnl_cmd.Controls.Add(this.ucBtn_Cash);
            this.pnl_cmd.Controls.Add(this.lblAmount);
            this.pnl_cmd.Controls.Add(this.ucBtn_InputCode);
            this.pnl_cmd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_cmd.Location = new System.Drawing.Point(0, 341);
            this.pnl_cmd.Name = "pnl_cmd";
            this.pnl_cmd.Size = new System.Drawing.Size(1455, 159);
            this.pnl_cmd.TabIndex = 21;
            this.pnl_cmd.Text = "NewPanel";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label1.Location = new System.Drawing.Point(1167, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 34);
            this.label1.TabIndex = 27;
            this.label1.Text = "¥";
            // 
            // lbQty
            // 
            this.lbQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbQty.AutoSize = true;
            this.lbQty.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(139)))), ((int)(((byte)(109)))));
            this.lbQty.Location = new System.Drawing.Point(102, 32);
            this.lbQty.Name = "lbQty";
            this.lbQty.Size = new System.Drawing.Size(57, 27);
            this.lbQty.TabIndex = 22;
            this.lbQty.Text = "125";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Gray;
            this.label8.Location = new System.Drawing.Point(1085, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 30);
            this.label8.TabIndex = 25;
            this.label8.Text = "应付:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(11, 34);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 22);
            this.label10.TabIndex = 24;
            this.label10.Text = "总件数:";
            // 
            // ucBtn_Cash
            // 
            this.ucBtn_Cash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucBtn_Cash.BackColor = System.Drawing.Color.Transparent;
            this.ucBtn_Cash.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucBtn_Cash.BtnFont = new System.Drawing.Font("微软雅黑", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucBtn_Cash.BtnForeColor = System.Drawing.Color.White;
            this.ucBtn_Cash.BtnText = "结算订单";
            this.ucBtn_Cash.ConerRadius = 10;
            this.ucBtn_Cash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtn_Cash.EnabledMouseEffect = true;
            this.ucBtn_Cash.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.ucBtn_Cash.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucBtn_Cash.ForeColor = System.Drawing.Color.White;
            this.ucBtn_Cash.IsRadius = true;
            this.ucBtn_Cash.IsShowRect = false;
            this.ucBtn_Cash.IsShowTips = false;
            this.ucBtn_Cash.Location = new System.Drawing.Point(1084, 74);
            this.ucBtn_Cash.Margin = new System.Windows.Forms.Padding(0);
            this.ucBtn_Cash.Name = "ucBtn_Cash";
            this.ucBtn_Cash.RectColor = System.Drawing.Color.Gainsboro;
            this.ucBtn_Cash.RectWidth = 1;
            this.ucBtn_Cash.Size = new System.Drawing.Size(361, 74);
            this.ucBtn_Cash.TabIndex = 16;
            this.ucBtn_Cash.TabStop = false;
            this.ucBtn_Cash.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucBtn_Cash.TipsText = "";
            this.ucBtn_Cash.BtnClick += new System.EventHandler(this.ucBtn_Cash_BtnClick);
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("Times New Roman", 40F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblAmount.Location = new System.Drawing.Point(1192, 11);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(176, 62);
            this.lblAmount.TabIndex = 23;
            this.lblAmount.Text = "881.25";
            // 
            // ucBtn_InputCode
            // 
            this.ucBtn_InputCode.BackColor = System.Drawing.Color.Transparent;
            this.ucBtn_InputCode.BtnBackColor = System.Drawing.Color.Transparent;
            this.ucBtn_InputCode.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucBtn_InputCode.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(127)))));
            this.ucBtn_InputCode.BtnText = "手输条码";
            this.ucBtn_InputCode.ConerRadius = 8;
            this.ucBtn_InputCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucBtn_InputCode.EnabledMouseEffect = true;
            this.ucBtn_InputCode.FillColor = System.Drawing.Color.White;
            this.ucBtn_InputCode.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucBtn_InputCode.ForeColor = System.Drawing.Color.White;
            this.ucBtn_InputCode.IsRadius = true;
            this.ucBtn_InputCode.IsShowRect = true;
            this.ucBtn_InputCode.IsShowTips = false;
            this.ucBtn_InputCode.Location = new System.Drawing.Point(9, 68);
            this.ucBtn_InputCode.Margin = new System.Windows.Forms.Padding(0);
            this.ucBtn_InputCode.Name = "ucBtn_InputCode";
            this.ucBtn_InputCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(127)))));
            this.ucBtn_InputCode.RectWidth = 1;
            this.ucBtn_InputCode.Size = new System.Drawing.Size(192, 61);
            this.ucBtn_InputCode.TabIndex = 19;
            this.ucBtn_InputCode.TabStop = false;
            this.ucBtn_InputCode.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucBtn_InputCode.TipsText = "";
            this.ucBtn_InputCode.BtnClick += new System.EventHandler(this.ucBtn_InputCode_BtnClick);
            // 
            // txtSendKey
            // 
            this.txtSendKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSendKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSendKey.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(1338, 188);
            this.txtSendKey.MaxLength = 30;
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new System.Drawing.Size(114, 31);
            this.txtSendKey.TabIndex = 26;
            this.txtSendKey.WaterText = "";
            this.txtSendKey.WaterTextFontSize = 11F;
            this.txtSendKey.WaterTextMaginLeft = 5;
            this.txtSendKey.WaterTextMaginTop = 8;
            this.txtSendKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSendKey_KeyDown);
            this.txtSendKey.Leave += new System.EventHandler(this.txtSendKey_Leave);
            // 
            // pnl_show
            // 
            this.pnl_show.Controls.Add(this.pic_show);
            this.pnl_show.Controls.Add(this.txtSendKey);
            this.pnl_show.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_show.Location = new System.Drawing.Point(0, 500);
            this.pnl_show.Name = "pnl_show";
            this.pnl_show.Size = new System.Drawing.Size(1455, 400);
            this.pnl_show.TabIndex = 17;
            this.pnl_show.Text = "NewPanel";
            // 
            // pic_show
            // 
            this.pic_show.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_show.Image = ((System.Drawing.Image)(resources.GetObject("pic_show.Image")));
            this.pic_show.Location = new System.Drawing.Point(0, 0);
            this.pic_show.Name = "pic_show";
            this.pic_show.Size = new System.Drawing.Size(1455, 400);
            this.pic_show.TabIndex = 0;
            this.pic_show.TabStop = false;
            // 
            // newPanel2
            // 
            this.newPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(127)))));
            this.newPanel2.BackgroundImage = global::POS.Properties.Resources.TopBg;
            this.newPanel2.Controls.Add(this.lbl_Member);
            this.newPanel2.Controls.Add(this.btn_Member);
            this.newPanel2.Controls.Add(this.btn_CencelBill);
            this.newPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.newPanel2.Location = new System.Drawing.Point(0, 0);
            this.newPanel2.Name = "newPanel2";
            this.newPanel2.Size = new System.Drawing.Size(1455, 60);
            this.newPanel2.TabIndex = 20;
            this.newPanel2.Text = "NewPanel";
            // 
            // lbl_Member
            // 
            this.lbl_Member.AutoSize = true;
            this.lbl_Member.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Member.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Member.ForeColor = System.Drawing.Color.White;
            this.lbl_Member.Location = new System.Drawing.Point(160, 15);
            this.lbl_Member.Name = "lbl_Member";
            this.lbl_Member.Size = new System.Drawing.Size(57, 30);
            this.lbl_Member.TabIndex = 27;
            this.lbl_Member.Text = "客户";
            // 
            // btn_Member
            // 
            this.btn_Member.BackColor = System.Drawing.Color.Transparent;
            this.btn_Member.BackgroundImage = global::POS.Properties.Resources.TopBg;
            this.btn_Member.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Member.FlatAppearance.BorderSize = 0;
            this.btn_Member.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Member.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Member.ForeColor = System.Drawing.Color.White;
            this.btn_Member.Image = global::POS.Properties.Resources._02;
            this.btn_Member.Location = new System.Drawing.Point(3, -6);
            this.btn_Member.Name = "btn_Member";
            this.btn_Member.Size = new System.Drawing.Size(152, 71);
            this.btn_Member.TabIndex = 25;
            this.btn_Member.Text = "会员登录";
            this.btn_Member.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_Member.UseVisualStyleBackColor = false;
            this.btn_Member.Click += new System.EventHandler(this.btn_Member_Click);
            // 
            // btn_CencelBill
            // 
            this.btn_CencelBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CencelBill.BackColor = System.Drawing.Color.Transparent;
            this.btn_CencelBill.BackgroundImage = global::POS.Properties.Resources.TopBg;
            this.btn_CencelBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CencelBill.FlatAppearance.BorderSize = 0;
            this.btn_CencelBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CencelBill.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_CencelBill.ForeColor = System.Drawing.Color.White;
            this.btn_CencelBill.Image = global::POS.Properties.Resources._06;
            this.btn_CencelBill.Location = new System.Drawing.Point(1286, -6);
            this.btn_CencelBill.Name = "btn_CencelBill";
            this.btn_CencelBill.Size = new System.Drawing.Size(166, 72);
            this.btn_CencelBill.TabIndex = 26;
            this.btn_CencelBill.Text = "取消交易";
            this.btn_CencelBill.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_CencelBill.UseVisualStyleBackColor = false;
            this.btn_CencelBill.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1455, 900);
            this.Controls.Add(this.pnl_cmd);
            this.Controls.Add(this.newPanel2);
            this.Controls.Add(this.gridPos);
            this.Controls.Add(this.pnl_show);
            this.Name = "FrmMain";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.pnl_cmd.ResumeLayout(false);
            this.pnl_cmd.PerformLayout();
            this.pnl_show.ResumeLayout(false);
            this.pnl_show.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_show)).EndInit();
            this.newPanel2.ResumeLayout(false);
            this.newPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.binMaster)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private HZH_Controls.Controls.UCBtnExt ucBtn_Cash;
        private ControlLib.NewPanel pnl_show;
        private System.Windows.Forms.PictureBox pic_show;
        private HZH_Controls.Controls.UCBtnExt ucBtn_InputCode;
        private System.Windows.Forms.DataGridView gridPos;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lbQty;
        private ControlLib.NewPanel newPanel2;
        private System.Windows.Forms.Button btn_Member;
        private System.Windows.Forms.Button btn_CencelBill;
        private ControlLib.NewPanel pnl_cmd;
        private System.Windows.Forms.Label label1;
        private ControlLib.WaterTextBox txtSendKey;
        public System.Windows.Forms.BindingSource binDetail;
        private System.Windows.Forms.BindingSource binMaster;
        private System.Windows.Forms.Label lbl_Member;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        private System.Windows.Forms.DataGridViewImageColumn FGoodsImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Message;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ggxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn SpentTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFActualAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn mUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
