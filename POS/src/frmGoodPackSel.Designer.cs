namespace POS
{
    using BaseForm;
    using ControlLib;
    using POS.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmGoodPackSel : global::BaseForm.BaseForm
    {
        private Panel pnlTool;
        private Button btnOK;
        public TextBox txtKey;
        private Label label1;
        private Button btnCancel;
        private ImageList imageList1;
        private BindingSource binDetail;
        private DataGridView gridList;
        private Button btn_RedQty;
        private Button btn_AddQty;
        public NumericUpDown nud_FSendQty;
        private Label label2;
        private Label label3;
        private NumericUpDown nud_FGetQty;
        public System.Data.DataTable dtGoods = null;
        private DataGridViewCheckBoxColumn FSendFlag;
        private DataGridViewTextBoxColumn FNumber;
        private DataGridViewTextBoxColumn FName;
        private DataGridViewTextBoxColumn FSpec;
        private DataGridViewTextBoxColumn FUnitName;
        private DataGridViewTextBoxColumn FSendQty;
        private DataGridViewTextBoxColumn FPosPrice;
        private DataGridViewTextBoxColumn FCode;
        private DataGridViewTextBoxColumn FItemID;
        private IContainer components = null;

        public frmGoodPackSel()
        {
            this.InitializeComponent();
            gridList.AutoGenerateColumns = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void frmGoods_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 0x74:
                    this.btnOK_Click(null, null);
                    break;

                case 0x72:
                    this.txtKey.Focus();
                    break;

                case 0x1b:
                    base.Close();
                    break;

                case 0x75:
                    this.btn_AddQty_Click(null, null);
                    break;

                case 0x76:
                    this.btn_RedQty_Click(null, null);
                    break;
            }
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    if (this.txtKey.Text != "")
                    {
                        this.GetFromScan();
                    }
                    else
                    {
                        btnOK_Click(null, null);
                    }
                    break;

                case 40:
                    this.binDetail.MoveNext();
                    break;

                case 0x26:
                    this.binDetail.MovePrevious();
                    break;
            }
        }

        private void setChangeQty(int mQty)
        {
            if (this.gridList.Rows.Count == 0)
            {
                MessageBox.Show("没有可选择的记录！");
            }
            else
            {
                System.Data.DataRow row = ((System.Data.DataRowView)binDetail.Current).Row;
                if (this.nud_FSendQty.Value < (this.nud_FGetQty.Value + mQty))
                {
                    MessageBox.Show("已选数量不能大于任选数量！");
                }
                else
                {
                    row.BeginEdit();
                    row["FSendFlag"] = 1;
                    row["FSendQty"] = CommFunc.ConvertDBNullToDecimal(row["FSendQty"]) + mQty;
                    if (((CommFunc.ConvertDBNullToDecimal(row["FSendQty"]) == new decimal(0)) || (CommFunc.ConvertDBNullToDecimal(row["FSendQty"]) < new decimal(0))))
                    {
                        row["FSendFlag"] = 0;
                        row["FSendQty"] = 0;
                    }
                    row.EndEdit();
                    dtGoods = (System.Data.DataTable)this.binDetail.DataSource;
                    this.A_CalTotal();
                }
            }
        }

        private void GetFromScan()
        {
            if (this.nud_FSendQty.Value < (this.nud_FGetQty.Value + 1))
            {
                MessageBox.Show("已选数量不能大于任选数量！");
            }
            else
            {
                string key = this.txtKey.Text.Replace("'", "''");
                System.Data.DataRow[] rowArray = dtGoods.Select("FNumber = '" + key + "' or prtm = '" + key + "'");
                if (rowArray.Length > 0)
                {
                    System.Data.DataRow row = rowArray[0];
                    row.BeginEdit();
                    row["FSendFlag"] = 1;
                    row["FSendQty"] = CommFunc.ConvertDBNullToDecimal(row["FSendQty"]) + 1;
                    row.EndEdit();
                    dtGoods = (System.Data.DataTable)this.binDetail.DataSource;
                    this.A_CalTotal();
                    this.txtKey.Text = "";
                    this.txtKey.Focus();
                }
            }
        }

        private void gridStore_DoubleClick(object sender, EventArgs e)
        {
            this.setChangeQty(1);
        }

        private void btnOK_Click(object sender, EventArgs e)
      {  
            if ((this.gridList.Rows.Count == 0) || (this.nud_FGetQty.Value == 0M))
            {
                MessageBox.Show("没有可选择的记录！");
            }
            else if (this.nud_FSendQty.Value != this.nud_FGetQty.Value)
            {
                MessageBox.Show("没有选择正确认的商品数量！");
            }
            else
            {
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return   )
            {
                e.Handled = true;
                if (this.dtGoods.Rows.Count >= 1)
                {
                    this.btnOK.Focus();
                }
            }
        }

        private void frmGetMemberGood_Shown(object sender, EventArgs e)
        {
            binDetail.DataSource = dtGoods;
        }

        private void btn_AddQty_Click(object sender, EventArgs e)
        {
            this.setChangeQty(1);
        }
        

        private void btn_RedQty_Click(object sender, EventArgs e)
        {
            this.setChangeQty(-1);
        }

        private void A_CalTotal()
        {
            System.Data.DataTable dataSource = (System.Data.DataTable)this.binDetail.DataSource;
            decimal num1 = CommFunc.ConvertDBNullToDecimal(dataSource.Compute("sum(FSendQty)", ""));
            this.nud_FGetQty.Value = num1;
        }

        private void gridList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void gridList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex == 0) && (e.RowIndex != -1))
            {
                decimal qty = CommFunc.ConvertDBNullToDecimal(this.gridList.Rows[e.RowIndex].Cells[5]);
                bool none = CommFunc.ConvertDBNullToBooten(this.gridList.Rows[e.RowIndex].Cells[0].EditedFormattedValue);
                System.Data.DataRow current = ((System.Data.DataRowView)this.binDetail.Current).Row;
                if (none)
                {
                    if (this.nud_FSendQty.Value == this.nud_FGetQty.Value)
                    {
                        MessageBox.Show("已选数量不能大于任选数量！");
                        current.BeginEdit();
                        current["FSendFlag"] = 0;
                        current["FSendQty"] = 0;
                        current.EndEdit();
                        return;
                    }
                    else
                    {
                        current.BeginEdit();
                        current["FSendFlag"] = 1;
                        current["FSendQty"] = 1;
                        current.EndEdit();
                    }
                }
                else
                {
                    current.BeginEdit();
                    current["FSendFlag"] = 0;
                    current["FSendQty"] = 0;
                    current.EndEdit();
                }
                this.dtGoods = (System.Data.DataTable)this.binDetail.DataSource;
                this.A_CalTotal();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(frmGoodPackSel));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            this.pnlTool = new Panel();
            this.btn_RedQty = new Button();
            this.btn_AddQty = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.txtKey = new TextBox();
            this.label1 = new Label();
            this.gridList = new DataGridView();
            this.FSendFlag = new DataGridViewCheckBoxColumn();
            this.FNumber = new DataGridViewTextBoxColumn();
            this.FName = new DataGridViewTextBoxColumn();
            this.FSpec = new DataGridViewTextBoxColumn();
            this.FUnitName = new DataGridViewTextBoxColumn();
            this.FSendQty = new DataGridViewTextBoxColumn();
            this.FPosPrice = new DataGridViewTextBoxColumn();
            this.FCode = new DataGridViewTextBoxColumn();
            this.FItemID = new DataGridViewTextBoxColumn();
            this.binDetail = new BindingSource(this.components);
            this.imageList1 = new ImageList(this.components);
            this.nud_FSendQty = new NumericUpDown();
            this.label2 = new Label();
            this.label3 = new Label();
            this.nud_FGetQty = new NumericUpDown();
            this.pnlTool.SuspendLayout();
            ((ISupportInitialize)this.gridList).BeginInit();
            ((ISupportInitialize)this.binDetail).BeginInit();
            ((ISupportInitialize)this.nud_FSendQty).BeginInit();
            ((ISupportInitialize)this.nud_FGetQty).BeginInit();
            base.SuspendLayout();
            this.pnlTool.Controls.Add(this.btn_RedQty);
            this.pnlTool.Controls.Add(this.btn_AddQty);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.btnOK);
            this.pnlTool.Controls.Add(this.txtKey);
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Location = new Point(4, 0x2e);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new Size(834, 0x30);
            this.pnlTool.TabIndex = 0;
            this.btn_RedQty.BackgroundImage = ((Image)manager.GetObject("btn_RedQty.BackgroundImage"));
            this.btn_RedQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_RedQty.FlatAppearance.BorderSize = 0;
            this.btn_RedQty.FlatStyle = FlatStyle.Flat;
            this.btn_RedQty.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.btn_RedQty.ForeColor = Color.White;
            this.btn_RedQty.Location = new Point(0x229, 6);
            this.btn_RedQty.Name = "btn_RedQty";
            this.btn_RedQty.Size = new Size(0x6f, 0x24);
            this.btn_RedQty.TabIndex = 9;
            this.btn_RedQty.Text = "数量减(F7)";
            this.btn_RedQty.UseVisualStyleBackColor = true;
            this.btn_RedQty.Click += new EventHandler(btn_RedQty_Click);
            this.btn_AddQty.BackgroundImage = ((Image)manager.GetObject("btn_AddQty.BackgroundImage"));
            this.btn_AddQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_AddQty.FlatAppearance.BorderSize = 0;
            this.btn_AddQty.FlatStyle = FlatStyle.Flat;
            this.btn_AddQty.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.btn_AddQty.ForeColor = Color.White;
            this.btn_AddQty.Location = new Point(0x1a5, 6);
            this.btn_AddQty.Name = "btn_AddQty";
            this.btn_AddQty.Size = new Size(0x72, 0x24);
            this.btn_AddQty.TabIndex = 8;
            this.btn_AddQty.Text = "数量加(F6)";
            this.btn_AddQty.UseVisualStyleBackColor = true;
            this.btn_AddQty.Click += new EventHandler(btn_AddQty_Click);
            this.btnCancel.BackgroundImage = Resources.btn_cmd_green1;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(0x2aa, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x66, 0x24);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
            this.btnOK.BackgroundImage = Resources.btn_cmd_red;
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(0x11e, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(110, 0x24);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "选择(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.txtKey.Font = new Font("宋体", 15f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtKey.Location = new Point(0x70, 9);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(0xa8, 30);
            this.txtKey.TabIndex = 0;
            this.txtKey.KeyDown += new KeyEventHandler(txtKey_KeyDown);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 15f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x63, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "输入(F3):";
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = Color.FromArgb(0xf3, 0xfb, 0xe3);
            this.gridList.BorderStyle = BorderStyle.Fixed3D;
            this.gridList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.FromArgb(0xc9, 240, 0xaf);
            style.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = style;
            this.gridList.ColumnHeadersHeight = 0x23;
            this.gridList.Columns.AddRange(new DataGridViewColumn[] { this.FSendFlag, this.FNumber, this.FName, this.FSpec, this.FUnitName, this.FSendQty, this.FPosPrice, this.FCode, this.FItemID });
            this.gridList.DataSource = this.binDetail;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("宋体", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            style2.ForeColor = Color.Black;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = style2;
            this.gridList.Location = new Point(7, 100);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.RowHeadersVisible = false;
            style3.Font = new Font("宋体", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.gridList.RowsDefaultCellStyle = style3;
            this.gridList.RowTemplate.Height = 0x23;
            this.gridList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new Size(837, 0x16e);
            this.gridList.TabIndex = 0x13;
            this.gridList.CellContentClick += new DataGridViewCellEventHandler(gridList_CellContentClick);
            this.gridList.CellEndEdit += new DataGridViewCellEventHandler(gridList_CellEndEdit);
            this.gridList.DoubleClick += new EventHandler(gridStore_DoubleClick);
            this.gridList.KeyDown += new KeyEventHandler(gridList_KeyDown);
            this.FSendFlag.DataPropertyName = "FSendFlag";
            this.FSendFlag.HeaderText = "选择";
            this.FSendFlag.Name = "FSendFlag";
            this.FSendFlag.Resizable = DataGridViewTriState.True;
            this.FSendFlag.SortMode = DataGridViewColumnSortMode.Automatic;
            this.FSendFlag.Width = 60;
            this.FNumber.DataPropertyName = "FNumber";
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.FNumber.DefaultCellStyle = style4;
            this.FNumber.HeaderText = "商品编码";
            this.FNumber.Name = "FNumber";
            this.FNumber.ReadOnly = true;
            this.FNumber.Width = 130;
            this.FName.DataPropertyName = "prmc";
            style5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.FName.DefaultCellStyle = style5;
            this.FName.HeaderText = "商品名称";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.Width = 220;
            this.FSpec.DataPropertyName = "ggxh";
            this.FSpec.HeaderText = "规格型号";
            this.FSpec.Name = "FSpec";
            this.FSpec.ReadOnly = true;
            this.FSpec.Width = 120;
            this.FUnitName.DataPropertyName = "UnitName";
            style6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.FUnitName.DefaultCellStyle = style6;
            this.FUnitName.HeaderText = "单位";
            this.FUnitName.Name = "FUnitName";
            this.FUnitName.ReadOnly = true;
            this.FUnitName.Width = 50;
            this.FSendQty.DataPropertyName = "FSendQty";
            style7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.FSendQty.DefaultCellStyle = style7;
            this.FSendQty.HeaderText = "数量";
            this.FSendQty.Name = "FSendQty";
            this.FSendQty.ReadOnly = true;
            this.FSendQty.Width = 50;
            this.FPosPrice.DataPropertyName = "lsj";
            style8.Alignment = DataGridViewContentAlignment.MiddleRight;
            style8.Format = "N2";
            style8.NullValue = null;
            this.FPosPrice.DefaultCellStyle = style8;
            this.FPosPrice.HeaderText = "原价";
            this.FPosPrice.Name = "FPosPrice";
            this.FPosPrice.ReadOnly = true;
            this.FPosPrice.Width = 70;
            this.FCode.DataPropertyName = "prtm";
            this.FCode.HeaderText = "条码";
            this.FCode.Name = "FCode";
            this.FCode.ReadOnly = true;
            this.FCode.Width = 130;
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "ID号";
            this.FItemID.Name = "FItemID";
            this.FItemID.Visible = false;
            this.imageList1.ImageStream = (ImageListStreamer)manager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree01.png");
            this.imageList1.Images.SetKeyName(1, "tree02.png");
            this.nud_FSendQty.Font = new Font("宋体", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.nud_FSendQty.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.nud_FSendQty.Location = new Point(120, 0x1de);
            this.nud_FSendQty.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nud_FSendQty.Name = "nud_FSendQty";
            this.nud_FSendQty.ReadOnly = true;
            this.nud_FSendQty.Size = new Size(0x55, 0x1b);
            this.nud_FSendQty.TabIndex = 20;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 15f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.Location = new Point(0x10, 0x1e1);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x63, 20);
            this.label2.TabIndex = 0x15;
            this.label2.Text = "任选数量:";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 15f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.Location = new Point(0xde, 0x1e1);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x63, 20);
            this.label3.TabIndex = 0x17;
            this.label3.Text = "已选数量:";
            this.nud_FGetQty.Font = new Font("宋体", 12.75f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.nud_FGetQty.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            this.nud_FGetQty.Location = new Point(0x146, 0x1de);
            this.nud_FGetQty.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nud_FGetQty.Name = "nud_FGetQty";
            this.nud_FGetQty.ReadOnly = true;
            this.nud_FGetQty.Size = new Size(0x55, 0x1b);
            this.nud_FGetQty.TabIndex = 0x16;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.ClientSize = new Size(850, 520);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.nud_FGetQty);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.nud_FSendQty);
            base.Controls.Add(this.gridList);
            base.Controls.Add(this.pnlTool);
            base.KeyPreview = true;
            base.MinimizeBox = false;
            base.Name = "frmGoodPackSel";
            base.ShowInTaskbar = false;
            base.Title = "选择组合商品明细";
            base.TitleColor = Color.White;
            base.TitleFont = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            base.Shown += new EventHandler(this.frmGetMemberGood_Shown);
            base.KeyDown += new KeyEventHandler(this.frmGoods_KeyDown);
            base.Controls.SetChildIndex(this.pnlTool, 0);
            base.Controls.SetChildIndex(this.gridList, 0);
            base.Controls.SetChildIndex(this.nud_FSendQty, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.nud_FGetQty, 0);
            base.Controls.SetChildIndex(this.label3, 0);
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((ISupportInitialize)this.gridList).EndInit();
            ((ISupportInitialize)this.binDetail).EndInit();
            ((ISupportInitialize)this.nud_FSendQty).EndInit();
            ((ISupportInitialize)this.nud_FGetQty).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
