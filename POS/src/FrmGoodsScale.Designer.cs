namespace POS
{
    partial class frmGoodsScale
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGoodsScale));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.btn_SaveObj = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.chk_SelectAll = new System.Windows.Forms.CheckBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.IsStorage = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isuse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mEntryNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipdj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mFCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaveCyc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.pnlTree = new System.Windows.Forms.Panel();
            this.tbcObject = new System.Windows.Forms.TabControl();
            this.tbg_Class = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tbg_Object = new System.Windows.Forms.TabPage();
            this.gridObj = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjFItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binObject = new System.Windows.Forms.BindingSource(this.components);
            this.pnl_SaveObj = new System.Windows.Forms.Panel();
            this.btn_DelObj = new System.Windows.Forms.Button();
            this.pnlTool.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.pnlTree.SuspendLayout();
            this.tbcObject.SuspendLayout();
            this.tbg_Class.SuspendLayout();
            this.tbg_Object.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binObject)).BeginInit();
            this.pnl_SaveObj.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btn_SaveObj);
            this.pnlTool.Controls.Add(this.btnDelete);
            this.pnlTool.Controls.Add(this.chk_SelectAll);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Controls.Add(this.cboType);
            this.pnlTool.Controls.Add(this.btnSend);
            this.pnlTool.Controls.Add(this.label2);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.btnOK);
            this.pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTool.Location = new System.Drawing.Point(0, 0);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(984, 48);
            this.pnlTool.TabIndex = 0;
            // 
            // btn_SaveObj
            // 
            this.btn_SaveObj.Location = new System.Drawing.Point(776, 6);
            this.btn_SaveObj.Name = "btn_SaveObj";
            this.btn_SaveObj.Size = new System.Drawing.Size(84, 32);
            this.btn_SaveObj.TabIndex = 21;
            this.btn_SaveObj.Text = "保存为方案";
            this.btn_SaveObj.UseVisualStyleBackColor = true;
            this.btn_SaveObj.Click += new System.EventHandler(this.btn_SaveObj_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(688, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(82, 32);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "删除(&D)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chk_SelectAll
            // 
            this.chk_SelectAll.AutoSize = true;
            this.chk_SelectAll.Checked = true;
            this.chk_SelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_SelectAll.Location = new System.Drawing.Point(401, 15);
            this.chk_SelectAll.Name = "chk_SelectAll";
            this.chk_SelectAll.Size = new System.Drawing.Size(72, 16);
            this.chk_SelectAll.TabIndex = 18;
            this.chk_SelectAll.Text = "全部选择";
            this.chk_SelectAll.UseVisualStyleBackColor = true;
            this.chk_SelectAll.CheckedChanged += new System.EventHandler(this.chk_SelectAll_CheckedChanged);
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(248, 11);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(137, 21);
            this.txtKey.TabIndex = 14;
            this.txtKey.TextChanged += new System.EventHandler(this.txtKey_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(209, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 15;
            this.label1.Text = "搜索:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Font = new System.Drawing.Font("宋体", 10F);
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "无连接",
            "上海友声系列(2400)",
            "金商家DH.ACS-A系列",
            "金商家YH.ACS-A系列",
            "大华",
            "寺岗",
            "顶尖"});
            this.cboType.Location = new System.Drawing.Point(80, 11);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(120, 21);
            this.cboType.TabIndex = 13;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(583, 6);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(82, 32);
            this.btnSend.TabIndex = 12;
            this.btnSend.Text = "下传(&S)";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "电子秤类型:";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(879, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "退出(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(495, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(82, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "导出(&E)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gridList);
            this.pnlMain.Controls.Add(this.pnlTree);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 48);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(984, 564);
            this.pnlMain.TabIndex = 7;
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = System.Drawing.Color.White;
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
            this.IsStorage,
            this.isuse,
            this.mEntryNO,
            this.mFName,
            this.dataGridViewTextBoxColumn1,
            this.mUnitName,
            this.mFPrice,
            this.vipdj,
            this.mFCode,
            this.FItemID,
            this.SaveCyc});
            this.gridList.DataSource = this.binDetail;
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
            this.gridList.Location = new System.Drawing.Point(230, 0);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(754, 564);
            this.gridList.TabIndex = 18;
            this.gridList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridList_KeyDown);
            // 
            // IsStorage
            // 
            this.IsStorage.DataPropertyName = "IsStorage";
            this.IsStorage.HeaderText = "选择";
            this.IsStorage.Name = "IsStorage";
            this.IsStorage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.IsStorage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsStorage.Width = 50;
            // 
            // isuse
            // 
            this.isuse.DataPropertyName = "isuse";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.isuse.DefaultCellStyle = dataGridViewCellStyle4;
            this.isuse.HeaderText = "PLU";
            this.isuse.Name = "isuse";
            this.isuse.Width = 50;
            // 
            // mEntryNO
            // 
            this.mEntryNO.DataPropertyName = "FNumber";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mEntryNO.DefaultCellStyle = dataGridViewCellStyle5;
            this.mEntryNO.HeaderText = "商品编码";
            this.mEntryNO.Name = "mEntryNO";
            this.mEntryNO.ReadOnly = true;
            this.mEntryNO.Width = 80;
            // 
            // mFName
            // 
            this.mFName.DataPropertyName = "prmc";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mFName.DefaultCellStyle = dataGridViewCellStyle6;
            this.mFName.HeaderText = "品名";
            this.mFName.Name = "mFName";
            this.mFName.ReadOnly = true;
            this.mFName.Width = 200;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ggxh";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.HeaderText = "规格型号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // mUnitName
            // 
            this.mUnitName.DataPropertyName = "UnitName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.mUnitName.DefaultCellStyle = dataGridViewCellStyle8;
            this.mUnitName.HeaderText = "单位";
            this.mUnitName.Name = "mUnitName";
            this.mUnitName.ReadOnly = true;
            this.mUnitName.Width = 50;
            // 
            // mFPrice
            // 
            this.mFPrice.DataPropertyName = "lsj";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "#0.00##";
            dataGridViewCellStyle9.NullValue = null;
            this.mFPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.mFPrice.HeaderText = "零售价";
            this.mFPrice.Name = "mFPrice";
            this.mFPrice.Width = 80;
            // 
            // vipdj
            // 
            this.vipdj.DataPropertyName = "vipdj";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "#0.00##";
            dataGridViewCellStyle10.NullValue = null;
            this.vipdj.DefaultCellStyle = dataGridViewCellStyle10;
            this.vipdj.HeaderText = "会员价";
            this.vipdj.Name = "vipdj";
            this.vipdj.Width = 80;
            // 
            // mFCode
            // 
            this.mFCode.DataPropertyName = "prtm";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.mFCode.DefaultCellStyle = dataGridViewCellStyle11;
            this.mFCode.HeaderText = "条码";
            this.mFCode.Name = "mFCode";
            this.mFCode.ReadOnly = true;
            this.mFCode.Width = 120;
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "ID号";
            this.FItemID.Name = "FItemID";
            this.FItemID.Visible = false;
            // 
            // SaveCyc
            // 
            this.SaveCyc.DataPropertyName = "SaveCyc";
            this.SaveCyc.HeaderText = "有效天数";
            this.SaveCyc.Name = "SaveCyc";
            this.SaveCyc.Width = 80;
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.Add(this.tbcObject);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTree.Location = new System.Drawing.Point(0, 0);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(230, 564);
            this.pnlTree.TabIndex = 5;
            // 
            // tbcObject
            // 
            this.tbcObject.Controls.Add(this.tbg_Class);
            this.tbcObject.Controls.Add(this.tbg_Object);
            this.tbcObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcObject.Location = new System.Drawing.Point(0, 0);
            this.tbcObject.Name = "tbcObject";
            this.tbcObject.SelectedIndex = 0;
            this.tbcObject.Size = new System.Drawing.Size(230, 564);
            this.tbcObject.TabIndex = 19;
            this.tbcObject.SelectedIndexChanged += new System.EventHandler(this.tbcObject_SelectedIndexChanged);
            // 
            // tbg_Class
            // 
            this.tbg_Class.Controls.Add(this.treeView1);
            this.tbg_Class.Location = new System.Drawing.Point(4, 22);
            this.tbg_Class.Name = "tbg_Class";
            this.tbg_Class.Padding = new System.Windows.Forms.Padding(3);
            this.tbg_Class.Size = new System.Drawing.Size(222, 538);
            this.tbg_Class.TabIndex = 0;
            this.tbg_Class.Text = "商品分类";
            this.tbg_Class.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(216, 532);
            this.treeView1.TabIndex = 4;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree01.png");
            this.imageList1.Images.SetKeyName(1, "tree02.png");
            // 
            // tbg_Object
            // 
            this.tbg_Object.Controls.Add(this.gridObj);
            this.tbg_Object.Controls.Add(this.pnl_SaveObj);
            this.tbg_Object.Location = new System.Drawing.Point(4, 22);
            this.tbg_Object.Name = "tbg_Object";
            this.tbg_Object.Padding = new System.Windows.Forms.Padding(3);
            this.tbg_Object.Size = new System.Drawing.Size(222, 538);
            this.tbg_Object.TabIndex = 1;
            this.tbg_Object.Text = "生鲜方案";
            this.tbg_Object.UseVisualStyleBackColor = true;
            // 
            // gridObj
            // 
            this.gridObj.AllowUserToAddRows = false;
            this.gridObj.AllowUserToResizeRows = false;
            this.gridObj.AutoGenerateColumns = false;
            this.gridObj.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridObj.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridObj.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridObj.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.gridObj.ColumnHeadersHeight = 30;
            this.gridObj.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.ObjFItemID});
            this.gridObj.DataSource = this.binObject;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridObj.DefaultCellStyle = dataGridViewCellStyle13;
            this.gridObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridObj.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridObj.Location = new System.Drawing.Point(3, 47);
            this.gridObj.MultiSelect = false;
            this.gridObj.Name = "gridObj";
            this.gridObj.ReadOnly = true;
            this.gridObj.RowHeadersVisible = false;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridObj.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.gridObj.RowTemplate.Height = 23;
            this.gridObj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridObj.Size = new System.Drawing.Size(216, 488);
            this.gridObj.TabIndex = 20;
            this.gridObj.SelectionChanged += new System.EventHandler(this.gridObj_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "FName";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn4.HeaderText = "方案名";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 200;
            // 
            // ObjFItemID
            // 
            this.ObjFItemID.DataPropertyName = "FItemID";
            this.ObjFItemID.HeaderText = "Column1";
            this.ObjFItemID.Name = "ObjFItemID";
            this.ObjFItemID.ReadOnly = true;
            this.ObjFItemID.Visible = false;
            // 
            // pnl_SaveObj
            // 
            this.pnl_SaveObj.Controls.Add(this.btn_DelObj);
            this.pnl_SaveObj.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SaveObj.Location = new System.Drawing.Point(3, 3);
            this.pnl_SaveObj.Name = "pnl_SaveObj";
            this.pnl_SaveObj.Size = new System.Drawing.Size(216, 44);
            this.pnl_SaveObj.TabIndex = 19;
            // 
            // btn_DelObj
            // 
            this.btn_DelObj.Location = new System.Drawing.Point(6, 6);
            this.btn_DelObj.Name = "btn_DelObj";
            this.btn_DelObj.Size = new System.Drawing.Size(206, 32);
            this.btn_DelObj.TabIndex = 20;
            this.btn_DelObj.Text = "删除方案";
            this.btn_DelObj.UseVisualStyleBackColor = true;
            this.btn_DelObj.Click += new System.EventHandler(this.btn_DelObj_Click);
            // 
            // frmGoodsScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(984, 612);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTool);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGoodsScale";
            this.ShowInTaskbar = false;
            this.Text = "生鲜管理";
            this.Load += new System.EventHandler(this.frmGoodsScale_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGoodsScale_KeyDown);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.pnlTree.ResumeLayout(false);
            this.tbcObject.ResumeLayout(false);
            this.tbg_Class.ResumeLayout(false);
            this.tbg_Object.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binObject)).EndInit();
            this.pnl_SaveObj.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.BindingSource binDetail;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ComboBox cboType;
        public System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tbcObject;
        private System.Windows.Forms.TabPage tbg_Class;
        private System.Windows.Forms.CheckBox chk_SelectAll;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btn_SaveObj;
        private System.Windows.Forms.BindingSource binObject;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsStorage;
        private System.Windows.Forms.DataGridViewTextBoxColumn isuse;
        private System.Windows.Forms.DataGridViewTextBoxColumn mEntryNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn mUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn vipdj;
        private System.Windows.Forms.DataGridViewTextBoxColumn mFCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaveCyc;
        private System.Windows.Forms.TabPage tbg_Object;
        private System.Windows.Forms.DataGridView gridObj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ObjFItemID;
        private System.Windows.Forms.Panel pnl_SaveObj;
        private System.Windows.Forms.Button btn_DelObj;
    }
}
