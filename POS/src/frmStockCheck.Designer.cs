namespace POS
{
    partial class frmStockCheck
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStockCheck));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnl_Look = new System.Windows.Forms.Panel();
            this.chb_PADFlag = new System.Windows.Forms.CheckBox();
            this.txtAuthCode = new System.Windows.Forms.TextBox();
            this.grb_Qty = new System.Windows.Forms.GroupBox();
            this.rdb_QtyReplace = new System.Windows.Forms.RadioButton();
            this.rdb_QtyAdd = new System.Windows.Forms.RadioButton();
            this.chk_filer = new System.Windows.Forms.CheckBox();
            this.chk_Qty = new System.Windows.Forms.CheckBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_Command = new System.Windows.Forms.Panel();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_Opration = new System.Windows.Forms.Button();
            this.btnBegin = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl_Grid = new System.Windows.Forms.Panel();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.MEntryID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldMC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prtm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ggxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FStQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FDiffQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSendFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ItemChanged = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pnl_Left = new System.Windows.Forms.Panel();
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.tv_goodclass = new System.Windows.Forms.TreeView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.met_Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_SetNetStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tmi_orderlist = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_DataList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_DataListAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_DataListYes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_DataListNot = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_Look.SuspendLayout();
            this.grb_Qty.SuspendLayout();
            this.pnl_Command.SuspendLayout();
            this.pnl_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.Pnl_Left.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.met_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Look
            // 
            this.pnl_Look.Controls.Add(this.chb_PADFlag);
            this.pnl_Look.Controls.Add(this.txtAuthCode);
            this.pnl_Look.Controls.Add(this.grb_Qty);
            this.pnl_Look.Controls.Add(this.chk_filer);
            this.pnl_Look.Controls.Add(this.chk_Qty);
            this.pnl_Look.Controls.Add(this.txtQty);
            this.pnl_Look.Controls.Add(this.label1);
            this.pnl_Look.Controls.Add(this.pnl_Command);
            this.pnl_Look.Controls.Add(this.label2);
            this.pnl_Look.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Look.Location = new System.Drawing.Point(0, 0);
            this.pnl_Look.Name = "pnl_Look";
            this.pnl_Look.Size = new System.Drawing.Size(998, 95);
            this.pnl_Look.TabIndex = 27;
            // 
            // chb_PADFlag
            // 
            this.chb_PADFlag.AutoSize = true;
            this.chb_PADFlag.Location = new System.Drawing.Point(554, 64);
            this.chb_PADFlag.Name = "chb_PADFlag";
            this.chb_PADFlag.Size = new System.Drawing.Size(72, 16);
            this.chb_PADFlag.TabIndex = 37;
            this.chb_PADFlag.Text = "无线扫描";
            this.chb_PADFlag.UseVisualStyleBackColor = true;
            this.chb_PADFlag.Click += new System.EventHandler(this.chb_PADFlag_Click);
            // 
            // txtAuthCode
            // 
            this.txtAuthCode.BackColor = System.Drawing.Color.White;
            this.txtAuthCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAuthCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAuthCode.Location = new System.Drawing.Point(54, 59);
            this.txtAuthCode.MaxLength = 30;
            this.txtAuthCode.Name = "txtAuthCode";
            this.txtAuthCode.Size = new System.Drawing.Size(183, 26);
            this.txtAuthCode.TabIndex = 3;
            this.txtAuthCode.TextChanged += new System.EventHandler(this.txtAuthCode_TextChanged);
            this.txtAuthCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAuthCode_KeyPress);
            // 
            // grb_Qty
            // 
            this.grb_Qty.Controls.Add(this.rdb_QtyReplace);
            this.grb_Qty.Controls.Add(this.rdb_QtyAdd);
            this.grb_Qty.Location = new System.Drawing.Point(629, 48);
            this.grb_Qty.Name = "grb_Qty";
            this.grb_Qty.Size = new System.Drawing.Size(181, 38);
            this.grb_Qty.TabIndex = 36;
            this.grb_Qty.TabStop = false;
            // 
            // rdb_QtyReplace
            // 
            this.rdb_QtyReplace.AutoSize = true;
            this.rdb_QtyReplace.Checked = true;
            this.rdb_QtyReplace.Location = new System.Drawing.Point(99, 16);
            this.rdb_QtyReplace.Name = "rdb_QtyReplace";
            this.rdb_QtyReplace.Size = new System.Drawing.Size(71, 16);
            this.rdb_QtyReplace.TabIndex = 1;
            this.rdb_QtyReplace.TabStop = true;
            this.rdb_QtyReplace.Text = "数量替换";
            this.rdb_QtyReplace.UseVisualStyleBackColor = true;
            // 
            // rdb_QtyAdd
            // 
            this.rdb_QtyAdd.AutoSize = true;
            this.rdb_QtyAdd.Location = new System.Drawing.Point(16, 16);
            this.rdb_QtyAdd.Name = "rdb_QtyAdd";
            this.rdb_QtyAdd.Size = new System.Drawing.Size(71, 16);
            this.rdb_QtyAdd.TabIndex = 0;
            this.rdb_QtyAdd.Text = "数量累加";
            this.rdb_QtyAdd.UseVisualStyleBackColor = true;
            // 
            // chk_filer
            // 
            this.chk_filer.AutoSize = true;
            this.chk_filer.Location = new System.Drawing.Point(470, 64);
            this.chk_filer.Name = "chk_filer";
            this.chk_filer.Size = new System.Drawing.Size(72, 16);
            this.chk_filer.TabIndex = 35;
            this.chk_filer.Text = "数据过滤";
            this.chk_filer.UseVisualStyleBackColor = true;
            this.chk_filer.CheckedChanged += new System.EventHandler(this.chk_filer_CheckedChanged);
            // 
            // chk_Qty
            // 
            this.chk_Qty.AutoSize = true;
            this.chk_Qty.Location = new System.Drawing.Point(379, 64);
            this.chk_Qty.Name = "chk_Qty";
            this.chk_Qty.Size = new System.Drawing.Size(72, 16);
            this.chk_Qty.TabIndex = 34;
            this.chk_Qty.Text = "默认数量";
            this.chk_Qty.UseVisualStyleBackColor = true;
            this.chk_Qty.CheckedChanged += new System.EventHandler(this.chk_Qty_CheckedChanged);
            // 
            // txtQty
            // 
            this.txtQty.BackColor = System.Drawing.Color.White;
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Location = new System.Drawing.Point(299, 58);
            this.txtQty.MaxLength = 30;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(75, 26);
            this.txtQty.TabIndex = 32;
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(234, 60);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(66, 23);
            this.label1.TabIndex = 33;
            this.label1.Text = "数量:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_Command
            // 
            this.pnl_Command.Controls.Add(this.btn_cancel);
            this.pnl_Command.Controls.Add(this.btn_Opration);
            this.pnl_Command.Controls.Add(this.btnBegin);
            this.pnl_Command.Controls.Add(this.btnSend);
            this.pnl_Command.Controls.Add(this.btnSave);
            this.pnl_Command.Controls.Add(this.button3);
            this.pnl_Command.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Command.Location = new System.Drawing.Point(0, 0);
            this.pnl_Command.Name = "pnl_Command";
            this.pnl_Command.Size = new System.Drawing.Size(998, 47);
            this.pnl_Command.TabIndex = 31;
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackgroundImage = global::POS.Properties.Resources.btn_cmd_gray;
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_cancel.FlatAppearance.BorderSize = 0;
            this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.Location = new System.Drawing.Point(367, 5);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(108, 35);
            this.btn_cancel.TabIndex = 23;
            this.btn_cancel.Text = "3.取消盘点";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_Opration
            // 
            this.btn_Opration.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btn_Opration.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Opration.FlatAppearance.BorderSize = 0;
            this.btn_Opration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Opration.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Opration.ForeColor = System.Drawing.Color.White;
            this.btn_Opration.Location = new System.Drawing.Point(129, 5);
            this.btn_Opration.Name = "btn_Opration";
            this.btn_Opration.Size = new System.Drawing.Size(108, 35);
            this.btn_Opration.TabIndex = 22;
            this.btn_Opration.Text = "2.更多操作";
            this.btn_Opration.UseVisualStyleBackColor = true;
            this.btn_Opration.Click += new System.EventHandler(this.btn_Opration_Click);
            // 
            // btnBegin
            // 
            this.btnBegin.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btnBegin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBegin.FlatAppearance.BorderSize = 0;
            this.btnBegin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBegin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBegin.ForeColor = System.Drawing.Color.White;
            this.btnBegin.Location = new System.Drawing.Point(12, 5);
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Size = new System.Drawing.Size(108, 35);
            this.btnBegin.TabIndex = 6;
            this.btnBegin.Text = "1.初始化";
            this.btnBegin.UseVisualStyleBackColor = true;
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSend.BackgroundImage")));
            this.btnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSend.FlatAppearance.BorderSize = 0;
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.ForeColor = System.Drawing.Color.White;
            this.btnSend.Location = new System.Drawing.Point(481, 5);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(108, 35);
            this.btnSend.TabIndex = 5;
            this.btnSend.Text = "3.盘点完成";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.Enabled = false;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(253, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(108, 35);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "2.保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(599, 7);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(108, 35);
            this.button3.TabIndex = 4;
            this.button3.Text = "退出";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(-2, 60);
            this.label2.Margin = new System.Windows.Forms.Padding(5);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(3);
            this.label2.Size = new System.Drawing.Size(65, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "输入：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_Grid
            // 
            this.pnl_Grid.Controls.Add(this.gridList);
            this.pnl_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Grid.Location = new System.Drawing.Point(175, 0);
            this.pnl_Grid.Name = "pnl_Grid";
            this.pnl_Grid.Size = new System.Drawing.Size(823, 511);
            this.pnl_Grid.TabIndex = 22;
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridList.ColumnHeadersHeight = 30;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MEntryID,
            this.FieldMC,
            this.prtm,
            this.prmc,
            this.ggxh,
            this.unitname,
            this.FStQty,
            this.FQty,
            this.FDiffQty,
            this.FNumber,
            this.FSendFlag,
            this.ItemChanged});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridList.Location = new System.Drawing.Point(0, 0);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(823, 511);
            this.gridList.TabIndex = 21;
            this.gridList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridList_CellValidating);
            this.gridList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridList_EditingControlShowing);
            // 
            // MEntryID
            // 
            this.MEntryID.DataPropertyName = "MEntryID";
            this.MEntryID.HeaderText = "MEntryID";
            this.MEntryID.Name = "MEntryID";
            this.MEntryID.Visible = false;
            // 
            // FieldMC
            // 
            this.FieldMC.DataPropertyName = "FItemID";
            this.FieldMC.HeaderText = "FItemID";
            this.FieldMC.Name = "FieldMC";
            this.FieldMC.Visible = false;
            // 
            // prtm
            // 
            this.prtm.DataPropertyName = "prtm";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Wheat;
            this.prtm.DefaultCellStyle = dataGridViewCellStyle4;
            this.prtm.HeaderText = "条码";
            this.prtm.Name = "prtm";
            this.prtm.ReadOnly = true;
            this.prtm.Width = 130;
            // 
            // prmc
            // 
            this.prmc.DataPropertyName = "prmc";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Wheat;
            this.prmc.DefaultCellStyle = dataGridViewCellStyle5;
            this.prmc.HeaderText = "名称";
            this.prmc.Name = "prmc";
            this.prmc.ReadOnly = true;
            this.prmc.Width = 200;
            // 
            // ggxh
            // 
            this.ggxh.DataPropertyName = "ggxh";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Wheat;
            this.ggxh.DefaultCellStyle = dataGridViewCellStyle6;
            this.ggxh.HeaderText = "规格型号";
            this.ggxh.Name = "ggxh";
            this.ggxh.ReadOnly = true;
            this.ggxh.Width = 110;
            // 
            // unitname
            // 
            this.unitname.DataPropertyName = "unitname";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Wheat;
            this.unitname.DefaultCellStyle = dataGridViewCellStyle7;
            this.unitname.HeaderText = "单位";
            this.unitname.Name = "unitname";
            this.unitname.ReadOnly = true;
            this.unitname.Width = 60;
            // 
            // FStQty
            // 
            this.FStQty.DataPropertyName = "FStQty";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Wheat;
            this.FStQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.FStQty.HeaderText = "库存数量";
            this.FStQty.Name = "FStQty";
            this.FStQty.ReadOnly = true;
            this.FStQty.Width = 80;
            // 
            // FQty
            // 
            this.FQty.DataPropertyName = "FQty";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "#0.####";
            this.FQty.DefaultCellStyle = dataGridViewCellStyle9;
            this.FQty.HeaderText = "盘存数量";
            this.FQty.Name = "FQty";
            this.FQty.Width = 80;
            // 
            // FDiffQty
            // 
            this.FDiffQty.DataPropertyName = "FDiffQty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Wheat;
            this.FDiffQty.DefaultCellStyle = dataGridViewCellStyle10;
            this.FDiffQty.HeaderText = "盈亏数量";
            this.FDiffQty.Name = "FDiffQty";
            this.FDiffQty.ReadOnly = true;
            this.FDiffQty.Width = 80;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.Wheat;
            dataGridViewCellStyle11.NullValue = null;
            this.FNumber.DefaultCellStyle = dataGridViewCellStyle11;
            this.FNumber.HeaderText = "编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 110;
            // 
            // FSendFlag
            // 
            this.FSendFlag.DataPropertyName = "FSendFlag";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.Wheat;
            dataGridViewCellStyle12.NullValue = false;
            this.FSendFlag.DefaultCellStyle = dataGridViewCellStyle12;
            this.FSendFlag.FalseValue = "0";
            this.FSendFlag.HeaderText = "已盘";
            this.FSendFlag.Name = "FSendFlag";
            this.FSendFlag.ReadOnly = true;
            this.FSendFlag.TrueValue = "1";
            this.FSendFlag.Width = 50;
            // 
            // ItemChanged
            // 
            this.ItemChanged.DataPropertyName = "ItemChanged";
            this.ItemChanged.HeaderText = "ItemChanged";
            this.ItemChanged.Name = "ItemChanged";
            this.ItemChanged.Visible = false;
            // 
            // Pnl_Left
            // 
            this.Pnl_Left.Controls.Add(this.rtb_log);
            this.Pnl_Left.Controls.Add(this.tv_goodclass);
            this.Pnl_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.Pnl_Left.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Left.Name = "Pnl_Left";
            this.Pnl_Left.Size = new System.Drawing.Size(175, 511);
            this.Pnl_Left.TabIndex = 21;
            // 
            // rtb_log
            // 
            this.rtb_log.Location = new System.Drawing.Point(0, 0);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.Size = new System.Drawing.Size(175, 511);
            this.rtb_log.TabIndex = 22;
            this.rtb_log.Text = "";
            this.rtb_log.Visible = false;
            // 
            // tv_goodclass
            // 
            this.tv_goodclass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_goodclass.Location = new System.Drawing.Point(0, 0);
            this.tv_goodclass.Name = "tv_goodclass";
            this.tv_goodclass.Size = new System.Drawing.Size(175, 511);
            this.tv_goodclass.TabIndex = 5;
            this.tv_goodclass.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.panel1);
            this.pnl_Main.Controls.Add(this.pnl_Look);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 42);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(998, 606);
            this.pnl_Main.TabIndex = 29;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnl_Grid);
            this.panel1.Controls.Add(this.Pnl_Left);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(998, 511);
            this.panel1.TabIndex = 29;
            // 
            // met_Menu
            // 
            this.met_Menu.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.met_Menu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.met_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_Refresh,
            this.tsm_SetNetStatus,
            this.toolStripMenuItem1,
            this.tmi_orderlist,
            this.toolStripMenuItem2,
            this.tsm_DataList});
            this.met_Menu.Name = "met_ChangePsd";
            this.met_Menu.Size = new System.Drawing.Size(191, 134);
            this.met_Menu.Text = "修改密码";
            // 
            // tsm_Refresh
            // 
            this.tsm_Refresh.Name = "tsm_Refresh";
            this.tsm_Refresh.Size = new System.Drawing.Size(190, 24);
            this.tsm_Refresh.Text = "未盘部分等于结存";
            this.tsm_Refresh.Click += new System.EventHandler(this.tsm_Refresh_Click);
            // 
            // tsm_SetNetStatus
            // 
            this.tsm_SetNetStatus.Name = "tsm_SetNetStatus";
            this.tsm_SetNetStatus.Size = new System.Drawing.Size(190, 24);
            this.tsm_SetNetStatus.Text = "未盘部分归零";
            this.tsm_SetNetStatus.Click += new System.EventHandler(this.tsm_SetNetStatus_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(187, 6);
            // 
            // tmi_orderlist
            // 
            this.tmi_orderlist.Name = "tmi_orderlist";
            this.tmi_orderlist.Size = new System.Drawing.Size(190, 24);
            this.tmi_orderlist.Text = "导入盘点数据";
            this.tmi_orderlist.Click += new System.EventHandler(this.tmi_orderlist_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(187, 6);
            // 
            // tsm_DataList
            // 
            this.tsm_DataList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_DataListAll,
            this.tsm_DataListYes,
            this.tsm_DataListNot});
            this.tsm_DataList.Name = "tsm_DataList";
            this.tsm_DataList.Size = new System.Drawing.Size(190, 24);
            this.tsm_DataList.Text = "数据显示";
            // 
            // tsm_DataListAll
            // 
            this.tsm_DataListAll.Name = "tsm_DataListAll";
            this.tsm_DataListAll.Size = new System.Drawing.Size(152, 24);
            this.tsm_DataListAll.Text = "全部显示";
            this.tsm_DataListAll.Click += new System.EventHandler(this.tsm_DataListAll_Click);
            // 
            // tsm_DataListYes
            // 
            this.tsm_DataListYes.Name = "tsm_DataListYes";
            this.tsm_DataListYes.Size = new System.Drawing.Size(152, 24);
            this.tsm_DataListYes.Text = "仅显示已盘";
            this.tsm_DataListYes.Click += new System.EventHandler(this.tsm_DataListYes_Click);
            // 
            // tsm_DataListNot
            // 
            this.tsm_DataListNot.Name = "tsm_DataListNot";
            this.tsm_DataListNot.Size = new System.Drawing.Size(152, 24);
            this.tsm_DataListNot.Text = "仅显示未盘";
            this.tsm_DataListNot.Click += new System.EventHandler(this.tsm_DataListNot_Click);
            // 
            // frmStockCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 648);
            this.Controls.Add(this.pnl_Main);
            this.Name = "frmStockCheck";
            this.ShowInTaskbar = false;
            this.Title = "库存盘点";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Activated += new System.EventHandler(this.frmStockCheck_Activated);
            this.Load += new System.EventHandler(this.frmSCCheckOrder_Load);
            this.Controls.SetChildIndex(this.pnl_Main, 0);
            this.pnl_Look.ResumeLayout(false);
            this.pnl_Look.PerformLayout();
            this.grb_Qty.ResumeLayout(false);
            this.grb_Qty.PerformLayout();
            this.pnl_Command.ResumeLayout(false);
            this.pnl_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.Pnl_Left.ResumeLayout(false);
            this.pnl_Main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.met_Menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
