namespace POS
{
    partial class frmGetMemberAnni
    {
        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTool;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.BindingSource binDetail;
        private System.Windows.Forms.DataGridView gridList;
        private System.Windows.Forms.Button btn_RedQty;
        private System.Windows.Forms.Button btn_AddQty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_FNumber;
        private System.Windows.Forms.TextBox txt_FName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn FSendFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn FCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn FName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn FUnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn FValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn FPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn FNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn FItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FSchemeID;
      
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetMemberAnni));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlTool = new System.Windows.Forms.Panel();
            this.btn_RedQty = new System.Windows.Forms.Button();
            this.btn_AddQty = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gridList = new System.Windows.Forms.DataGridView();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.txt_FNumber = new System.Windows.Forms.TextBox();
            this.txt_FName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.FSendFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FSchemeID = new System.Windows.Forms.DataGridViewTextBoxColumn();

            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btn_RedQty);
            this.pnlTool.Controls.Add(this.btn_AddQty);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.btnOK);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Location = new System.Drawing.Point(4, 46);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new System.Drawing.Size(919, 48);
            this.pnlTool.TabIndex = 0;
            // 
            // btn_RedQty
            // 
            this.btn_RedQty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_RedQty.BackgroundImage")));
            this.btn_RedQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_RedQty.FlatAppearance.BorderSize = 0;
            this.btn_RedQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RedQty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RedQty.ForeColor = System.Drawing.Color.White;
            this.btn_RedQty.Location = new System.Drawing.Point(540, 6);
            this.btn_RedQty.Name = "btn_RedQty";
            this.btn_RedQty.Size = new System.Drawing.Size(111, 36);
            this.btn_RedQty.TabIndex = 9;
            this.btn_RedQty.Text = "数量减(F7)";
            this.btn_RedQty.UseVisualStyleBackColor = true;
            this.btn_RedQty.Click += new System.EventHandler(this.btn_RedQty_Click);
            // 
            // btn_AddQty
            // 
            this.btn_AddQty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_AddQty.BackgroundImage")));
            this.btn_AddQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_AddQty.FlatAppearance.BorderSize = 0;
            this.btn_AddQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_AddQty.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_AddQty.ForeColor = System.Drawing.Color.White;
            this.btn_AddQty.Location = new System.Drawing.Point(408, 6);
            this.btn_AddQty.Name = "btn_AddQty";
            this.btn_AddQty.Size = new System.Drawing.Size(114, 36);
            this.btn_AddQty.TabIndex = 8;
            this.btn_AddQty.Text = "数量加(F6)";
            this.btn_AddQty.UseVisualStyleBackColor = true;
            this.btn_AddQty.Click += new System.EventHandler(this.btn_AddQty_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(669, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(102, 36);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = global::POS.Properties.Resources.btn_cmd_red;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Location = new System.Drawing.Point(286, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 36);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "兑换(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtKey.Location = new System.Drawing.Point(112, 9);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(168, 30);
            this.txtKey.TabIndex = 0;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "输入(F3):";
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(251)))), ((int)(((byte)(227)))));
            this.gridList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(240)))), ((int)(((byte)(175)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridList.ColumnHeadersHeight = 35;
            this.gridList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FSendFlag,
            this.FCode,
            this.FName,
            this.FSpec,
            this.FUnitName,
            this.FQty,
            this.FValue,
            this.FPrice,
            this.FNumber,
            this.FItemID,
            this.FSchemeID});

            this.gridList.DataSource = this.binDetail;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = dataGridViewCellStyle7;
            this.gridList.Location = new System.Drawing.Point(7, 100);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.gridList.RowTemplate.Height = 35;
            this.gridList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new System.Drawing.Size(916, 413);
            this.gridList.TabIndex = 19;
            this.gridList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridList_CellValueChanged);
            this.gridList.CurrentCellDirtyStateChanged += new System.EventHandler(this.gridList_CurrentCellDirtyStateChanged);
            this.gridList.DoubleClick += new System.EventHandler(this.gridStore_DoubleClick);
            this.gridList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridList_KeyDown);
            // 
            // binDetail
            // 
            this.binDetail.CurrentItemChanged += new System.EventHandler(this.binDetail_CurrentItemChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree01.png");
            this.imageList1.Images.SetKeyName(1, "tree02.png");
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(3, 526);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 20);
            this.label4.TabIndex = 24;
            this.label4.Text = "会员卡号:";
            // 
            // txt_FNumber
            // 
            this.txt_FNumber.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FNumber.Location = new System.Drawing.Point(100, 524);
            this.txt_FNumber.Name = "txt_FNumber";
            this.txt_FNumber.ReadOnly = true;
            this.txt_FNumber.Size = new System.Drawing.Size(172, 24);
            this.txt_FNumber.TabIndex = 25;
            // 
            // txt_FName
            // 
            this.txt_FName.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_FName.Location = new System.Drawing.Point(378, 524);
            this.txt_FName.Name = "txt_FName";
            this.txt_FName.ReadOnly = true;
            this.txt_FName.Size = new System.Drawing.Size(108, 24);
            this.txt_FName.TabIndex = 27;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(281, 526);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 20);
            this.label5.TabIndex = 26;
            this.label5.Text = "会员名字:";
            // 
            // FSendFlag
            // 
            this.FSendFlag.DataPropertyName = "FSendFlag";
            this.FSendFlag.HeaderText = "选择";
            this.FSendFlag.Name = "FSendFlag";
            this.FSendFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FSendFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.FSendFlag.Width = 50;
            // 
            // FCode
            // 
            this.FCode.DataPropertyName = "FCode";
            this.FCode.HeaderText = "商品条码";
            this.FCode.Name = "FCode";
            this.FCode.ReadOnly = true;
            this.FCode.Width = 130;
            // 
            // FName
            // 
            this.FName.DataPropertyName = "FName";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FName.DefaultCellStyle = dataGridViewCellStyle1;
            this.FName.HeaderText = "商品名称";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.Width = 230;
            // 
            // FSpec
            // 
            this.FSpec.DataPropertyName = "FSpec";
            this.FSpec.HeaderText = "规格型号";
            this.FSpec.Name = "FSpec";
            this.FSpec.ReadOnly = true;
            this.FSpec.Width = 110;
            // 
            // FUnitName
            // 
            this.FUnitName.DataPropertyName = "FUnitName";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FUnitName.DefaultCellStyle = dataGridViewCellStyle2;
            this.FUnitName.HeaderText = "单位";
            this.FUnitName.Name = "FUnitName";
            this.FUnitName.ReadOnly = true;
            this.FUnitName.Width = 60;
            // 
            // FQty
            // 
            this.FQty.DataPropertyName = "FQty";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.FQty.DefaultCellStyle = dataGridViewCellStyle3;
            this.FQty.HeaderText = "兑换数量";
            this.FQty.Name = "FQty";
            this.FQty.ReadOnly = true;
            this.FQty.Width = 80;
            // 
            // FValue
            // 
            this.FValue.DataPropertyName = "FValue";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.FValue.DefaultCellStyle = dataGridViewCellStyle4;
            this.FValue.HeaderText = "活动数量";
            this.FValue.Name = "FValue";
            this.FValue.Width = 80;
            // 
            // FPrice
            // 
            this.FPrice.DataPropertyName = "FPrice";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.FPrice.DefaultCellStyle = dataGridViewCellStyle5;
            this.FPrice.HeaderText = "销售单价";
            this.FPrice.Name = "FPrice";
            this.FPrice.Width = 80;
            // 
            // FNumber
            // 
            this.FNumber.DataPropertyName = "FNumber";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.FNumber.DefaultCellStyle = dataGridViewCellStyle9;
            this.FNumber.HeaderText = "商品编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 140;
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "ID号";
            this.FItemID.Name = "FItemID";
            this.FItemID.Visible = false;
            // 
            // FSchemeID
            // 
            this.FSchemeID.DataPropertyName = "FSchemeID";
            this.FSchemeID.HeaderText = "方案ID";
            this.FSchemeID.Name = "FSchemeID";
            this.FSchemeID.Visible = false;
            // 
            // frmGetMemberAnni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(933, 563);
            this.Controls.Add(this.txt_FName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_FNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.pnlTool);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmGetMemberAnni";
            this.ShowInTaskbar = false;
            this.Title = "店庆活动";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Load += new System.EventHandler(this.frmGetMemberAnni_Load);
            this.Shown += new System.EventHandler(this.frmGetMemberGood_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGoods_KeyDown);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.Controls.SetChildIndex(this.gridList, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txt_FNumber, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txt_FName, 0);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
