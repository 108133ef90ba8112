/*
 * A modal picker that fetches pages of item rows from SysWcfSevice.GetPosItemList into a grid
 * through binDetail, and returns the chosen row's FItemID and FName in sSelItemID and sSelName
 * with DialogResult OK. Load copies sPageSize into the pager, registers BindData as the pager's
 * refresh callback and fetches page 1, so sTBName and sPageSize must be set before the form is
 * shown. A search fetches the first page for the typed text and sets the pager totals from the
 * FRowCount column. Escape, F3, F4 and F5 work anywhere on the form; Enter, Up and Down also act
 * from the search box and the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Loading;

namespace POS
{
    ///<summary>
    ///商品选择窗体
    ///</summary>
    public class frmSelItemList : BaseForm.BaseForm
    {
        private Thread Run;
        private Thread Wait;
        private OpaqueCommand cmd = new OpaqueCommand();
        private sysEnum.enumRunning runState = sysEnum.enumRunning.None;
        private ImageList imageList1;
        private BindingSource binDetail;
        private Panel pnlTool;
        public TextBox txtResult;
        private Button btnFiler;
        private Button btnCancel;
        private Button btnOK;
        private Label label1;
        private Label lbl_msg;
        private List<Control> stateControls = new List<Control>();
        public string TransactionID = "";//凭证号
        private Dictionary<string, object> info = new Dictionary<string, object>();
        /// <summary>
        /// Last table fetched; the double-click and Enter handlers check it for rows before
        /// allowing a selection.
        /// </summary>
        private DataTable dtGoods = null;
        //写返回结果
        public long sSelItemID = 0;
        public string sSelName="";
        /// <summary>
        /// Read once at Load into the pager; changing it after the form has loaded does not change
        /// the page size.
        /// </summary>
        public int sPageSize = 20;
        /// <summary>
        /// Passed as the first argument of every GetPosItemList call, in both BindData and the
        /// search.
        /// </summary>
        public string sTBName = "";//表名
        private IContainer components = null;
        public frmSelItemList()
        {
            InitializeComponent();
            // With auto-generation off the grid shows only the three designer columns, so extra
            // columns such as FRowCount stay hidden.
            gridList.AutoGenerateColumns = false;
        }

        #region Buttons - Click Events 按钮处理事件
        private void btnCancel_Click(object sender, EventArgs e)// 关闭
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region 绑定数据集合
        private DataGridView gridList;
        private Panel pnl_Page;
        private ControlLib.KsDataPage ksDataPage1;
        private DataGridViewTextBoxColumn mEntryNO;
        private DataGridViewTextBoxColumn FName;
        private DataGridViewTextBoxColumn FItemID;
        private Button btn_KeyBoard;
        public ControlLib.WaterTextBox txtSendKey;

        /// <summary>
        /// 绑定数据集合
        /// </summary>
        private void BindData()
        {
            // The pager's PageIndex is 1-based and the server takes a 0-based page, so page 3 is
            // requested as 2. This path never updates Count or PageCount; only the search sets
            // them from FRowCount.
            try
            {
                // Called at load and by the pager's RefreshData callback; it asks for the rows of
                // the pager's current page with the current search text.
                dtGoods = SysWcfSevice.GetPosItemList(sTBName, txtSendKey.Text, ksDataPage1.PageSize, ksDataPage1.PageIndex - 1);
                // Unlike the search, a null result is bound here as it is, which empties the grid.
                binDetail.DataSource = dtGoods;
                gridList.Focus();
            }
            catch (Exception err)
            {
                // On failure the message is shown and the previously bound rows stay in the grid.
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// 绑定数据集合
        /// </summary>
        private void btnFiler_Click(object sender, EventArgs e)
        {
            try
            {
                btnFiler.Enabled = false;
                lbl_msg.Visible = true;
                // Refresh paints the disabled button and the "searching" label now, because the
                // server call that follows blocks the UI thread.
                this.Refresh();
                // The search text goes to the server as typed, and offset 0 always fetches the
                // first page, so the pager is reset to page 1 below.
                dtGoods = SysWcfSevice.GetPosItemList(sTBName, txtSendKey.Text, ksDataPage1.PageSize, 0);
                if (dtGoods == null)
                {
                    // A null table leaves the previous results bound; the finally block still
                    // hides the label and re-enables the button.
                    return;
                }
                // With zero rows the pager is not touched, so it keeps the totals of the previous
                // search while the grid shows nothing.
                if (dtGoods.Rows.Count > 0)
                {
                    // The server puts the total match count in column FRowCount of every row; only
                    // the first row is read, and the table holds at most one page of rows.
                    int RetCount = CommFunc.ConvertDBNullToInt32(dtGoods.Rows[0]["FRowCount"]);
                    // Page count divides by the pager's PageSize (sPageSize, 20 by default).
                    // Example: 47 rows at 20 rows per page gives 3 pages.
                    int cPageCount = CommFunc.ConvertDBNullToInt32(Math.Ceiling((float)RetCount / ksDataPage1.PageSize));
                    ksDataPage1.PageIndex = 1;
                    ksDataPage1.PageCount = cPageCount;
                    ksDataPage1.Count = RetCount;
                    ksDataPage1.isEnable();
                }
                binDetail.DataSource = dtGoods;
                gridList.Focus();
            }
            catch (Exception err)
            {
                lbl_msg.Visible = false;
                MessageBox.Show(err.Message);
                btnFiler.Enabled = true;
            }
            finally
            {
                // Runs on every path, including the early return, so the button can never stay
                // disabled.
                lbl_msg.Visible = false;
                btnFiler.Enabled = true;
            }
        }
        #endregion

        #region 快捷键绑定
        private void frmGoods_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (Int32)Keys.Escape:
                    // Closing a modal form without setting DialogResult makes ShowDialog return
                    // Cancel, as btnCancel does.
                    this.Close();
                    break;
                case (Int32)Keys.F3:
                    this.txtSendKey.Focus();
                    break;
                case (Int32)Keys.F4:
                    // KeyPreview is true, so F4 and F5 reach this handler from any child control
                    // as well as through txtSendKey_KeyDown.
                    btnFiler_Click(null, null);
                    break;
                case (Int32)Keys.F5:
                    btnOK_Click(null, null);
                    break;
            }
        }
        #endregion

        #region 选择
        private void gridStore_DoubleClick(object sender, EventArgs e)
        {
            // The double-click event also fires on the column headers, which then selects the
            // current row just as F5 does.
            if (dtGoods == null || dtGoods.Rows.Count < 1)
            {
                return;
            }
            btnOK_Click(null,null);
        }
        /// <summary>
        /// Sets Enabled on every control in stateControls; an empty list changes nothing.
        /// </summary>
        private void setStateControls(bool _Enabled)
        {
            foreach (Control c in stateControls)
            {
                c.Enabled = _Enabled;
            }
        }
        private void otherSetStateControls(bool _Enabled)
        {
            foreach (Control c in stateControls)
            {
                // 当前线程不是拥有该控件句柄的线程 跨线程引用存在异常机制！
                // 所以要使用委托
                c.Invoke(new MethodInvoker(delegate
                {
                    c.Enabled = _Enabled;
                }));
            }
        }
        #endregion
        #region 确定
        private void btnOK_Click(object sender, EventArgs e)// 确定
        {
            // Checks the grid's row count rather than dtGoods; with AllowUserToAddRows off, both
            // show the same rows.
            if (gridList.Rows.Count == 0)
            {
                MessageBox.Show("没有可选择的记录！");
                return;
            }
            // binDetail.Current is non-null here only because the grid has at least one row; the
            // grid is bound to binDetail.
            DataRow dr = ((DataRowView)binDetail.Current).Row;
            // DBNull in FItemID or FName is turned into a value by CommFunc, so a blank row still
            // yields a result.
            sSelItemID = CommFunc.ConvertDBNullToInt64(dr["FItemID"]);
            sSelName = CommFunc.ConvertDBNullToString(dr["FName"]);
            DialogResult = DialogResult.OK;
            Close();            
        }
        #endregion

        #region 窗体加载
        private void frmSelItemList_Load(object sender, EventArgs e)
        {
            ksDataPage1.PageIndex = 1;
            // PageSize is set before the first BindData so the first request uses sPageSize.
            ksDataPage1.PageSize = sPageSize;
            ksDataPage1.Count = 0;
            ksDataPage1.PageCount = 0;
            // The pager calls BindData whenever it changes pages.
            ksDataPage1.RefreshData = new ControlLib.KsDataPage.RefreshPage(BindData);
            ksDataPage1.isEnable();
            // The first fetch uses the search box's initial text; Count and PageCount stay 0 until
            // a search reads FRowCount.
            BindData();
        }
        #endregion

        private void gridList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                // Enter is handled even with no data, so the grid does not move to the next row;
                // with data it only moves focus to btnOK, and a second Enter presses it.
                if (dtGoods == null || dtGoods.Rows.Count < 1)
                {
                    return;
                }
                btnOK.Focus();
            }
        }

        private void txtSendKey_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case (int)Keys.Enter:
                    // Enter only moves focus to the search button, so a second Enter runs the
                    // search.
                    if (btnFiler.Enabled) btnFiler.Focus();
                    break;
                case (int)Keys.Up:
                    // Up and Down move the grid's current row while focus stays in the text box.
                    binDetail.MovePrevious();
                    break;
                case (int)Keys.Down:
                    binDetail.MoveNext();
                    break;
                case (int)Keys.F4:
                    btnFiler_Click(null, null);
                    break;
                case (int)Keys.F5:
                    btnOK_Click(null, null);
                    break;
                case (int)Keys.Right:
                    break;
            }
        }

        private void frmSelItemList_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown, not Load, because the control cannot take focus before the
            // form is visible.
            txtSendKey.Focus();
        }

        private void btn_KeyBoard_Click(object sender, EventArgs e)
        {
            // The text returned by the input prompt replaces whatever was typed before.
            this.txtSendKey.Text = SysFunction.GetInpurCharKey(this, "请输入", "请输入:", false);
            // The search runs at once with the text returned from the input prompt.
            btnFiler_Click(null, null);
        }

        /// <summary>
        /// Disposing components also releases binDetail and imageList1, which InitializeComponent
        /// created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid columns bind to FNumber, FName and FItemID by
        /// DataPropertyName; FItemID is hidden but btnOK_Click reads it from the bound row.
        /// KeyPreview lets frmGoods_KeyDown see keys before the focused control. Each SetChildIndex
        /// call moves its control to index 0, so the last one, lbl_msg, is drawn above the others.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSelItemList));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle numberStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle nameStyle = new DataGridViewCellStyle();
            this.binDetail = new BindingSource(this.components);
            this.imageList1 = new ImageList(this.components);
            this.pnlTool = new Panel();
            this.btn_KeyBoard = new Button();
            this.txtSendKey = new ControlLib.WaterTextBox();
            this.txtResult = new TextBox();
            this.btnFiler = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.label1 = new Label();
            this.lbl_msg = new Label();
            this.gridList = new DataGridView();
            this.mEntryNO = new DataGridViewTextBoxColumn();
            this.FName = new DataGridViewTextBoxColumn();
            this.FItemID = new DataGridViewTextBoxColumn();
            this.pnl_Page = new Panel();
            this.ksDataPage1 = new ControlLib.KsDataPage();
            ((ISupportInitialize)(this.binDetail)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((ISupportInitialize)(this.gridList)).BeginInit();
            this.pnl_Page.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tree01.png");
            this.imageList1.Images.SetKeyName(1, "tree02.png");
            // 
            // pnlTool
            // 
            this.pnlTool.Controls.Add(this.btn_KeyBoard);
            this.pnlTool.Controls.Add(this.txtSendKey);
            this.pnlTool.Controls.Add(this.txtResult);
            this.pnlTool.Controls.Add(this.btnFiler);
            this.pnlTool.Controls.Add(this.btnCancel);
            this.pnlTool.Controls.Add(this.btnOK);
            this.pnlTool.Controls.Add(this.label1);
            this.pnlTool.Location = new Point(3, 45);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new Size(808, 60);
            this.pnlTool.TabIndex = 0;
            // 
            // btn_KeyBoard
            // 
            this.btn_KeyBoard.BackColor = Color.Transparent;
            this.btn_KeyBoard.Cursor = Cursors.Hand;
            this.btn_KeyBoard.FlatAppearance.BorderSize = 0;
            this.btn_KeyBoard.FlatStyle = FlatStyle.Flat;
            this.btn_KeyBoard.ForeColor = Color.White;
            this.btn_KeyBoard.Image = global::POS.Properties.Resources.KeyBoardLogo;
            this.btn_KeyBoard.Location = new Point(344, 16);
            this.btn_KeyBoard.Name = "btn_KeyBoard";
            this.btn_KeyBoard.Size = new Size(38, 26);
            this.btn_KeyBoard.TabIndex = 45;
            this.btn_KeyBoard.Tag = "txtSendKey";
            this.btn_KeyBoard.TextAlign = ContentAlignment.BottomCenter;
            this.btn_KeyBoard.UseVisualStyleBackColor = false;
            this.btn_KeyBoard.Click += new EventHandler(this.btn_KeyBoard_Click);
            // 
            // txtSendKey
            // 
            this.txtSendKey.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new Point(103, 10);
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Size = new Size(238, 38);
            this.txtSendKey.TabIndex = 44;
            this.txtSendKey.WaterText = "请输入查询的编码或名称";
            this.txtSendKey.WaterTextFontSize = 12F;
            this.txtSendKey.WaterTextMaginLeft = 5;
            this.txtSendKey.WaterTextMaginTop = 8;
            this.txtSendKey.KeyDown += new KeyEventHandler(this.txtSendKey_KeyDown);
            // 
            // txtResult
            // 
            this.txtResult.Location = new Point(838, 15);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new Size(100, 21);
            this.txtResult.TabIndex = 9;
            this.txtResult.Visible = false;
            // 
            // btnFiler
            // 
            this.btnFiler.BackgroundImage = ((Image)(resources.GetObject("btnFiler.BackgroundImage")));
            this.btnFiler.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFiler.FlatAppearance.BorderSize = 0;
            this.btnFiler.FlatStyle = FlatStyle.Flat;
            this.btnFiler.ForeColor = Color.White;
            this.btnFiler.Location = new Point(413, 11);
            this.btnFiler.Name = "btnFiler";
            this.btnFiler.Size = new Size(92, 37);
            this.btnFiler.TabIndex = 8;
            this.btnFiler.Text = "查询(F4)";
            this.btnFiler.UseVisualStyleBackColor = true;
            this.btnFiler.Click += new EventHandler(this.btnFiler_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = global::POS.Properties.Resources.btn_cmd_green1;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(622, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(92, 37);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "关闭(Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackgroundImage = ((Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(524, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(92, 37);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "选择(F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(7, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(94, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "输入(F3):";
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Font = new Font("宋体", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_msg.Location = new Point(576, 497);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new Size(235, 19);
            this.lbl_msg.TabIndex = 10;
            this.lbl_msg.Text = "正在查询，请稍候......";
            this.lbl_msg.Visible = false;
            // 
            // gridList
            // 
            this.gridList.AllowUserToAddRows = false;
            this.gridList.AllowUserToResizeRows = false;
            this.gridList.AutoGenerateColumns = false;
            this.gridList.BackgroundColor = Color.FromArgb(243, 251, 227);
            this.gridList.BorderStyle = BorderStyle.Fixed3D;
            this.gridList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(201, 240, 175);
            headerStyle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.gridList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gridList.ColumnHeadersHeight = 30;
            this.gridList.Columns.AddRange(new DataGridViewColumn[] {
            this.mEntryNO,
            this.FName,
            this.FItemID});
            this.gridList.DataSource = this.binDetail;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.gridList.DefaultCellStyle = cellStyle;
            this.gridList.Location = new Point(4, 109);
            this.gridList.MultiSelect = false;
            this.gridList.Name = "gridList";
            this.gridList.ReadOnly = true;
            this.gridList.RowHeadersVisible = false;
            rowsStyle.Font = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.gridList.RowsDefaultCellStyle = rowsStyle;
            this.gridList.RowTemplate.Height = 23;
            this.gridList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridList.Size = new Size(807, 369);
            this.gridList.TabIndex = 18;
            this.gridList.DoubleClick += new EventHandler(this.gridStore_DoubleClick);
            this.gridList.KeyDown += new KeyEventHandler(this.gridList_KeyDown);
            // 
            // mEntryNO
            // 
            this.mEntryNO.DataPropertyName = "FNumber";
            numberStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.mEntryNO.DefaultCellStyle = numberStyle;
            this.mEntryNO.HeaderText = "编码";
            this.mEntryNO.Name = "mEntryNO";
            this.mEntryNO.ReadOnly = true;
            this.mEntryNO.Width = 230;
            // 
            // FName
            // 
            this.FName.DataPropertyName = "FName";
            nameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.FName.DefaultCellStyle = nameStyle;
            this.FName.HeaderText = "名称";
            this.FName.Name = "FName";
            this.FName.ReadOnly = true;
            this.FName.Width = 450;
            // 
            // FItemID
            // 
            this.FItemID.DataPropertyName = "FItemID";
            this.FItemID.HeaderText = "ID号";
            this.FItemID.Name = "FItemID";
            this.FItemID.ReadOnly = true;
            this.FItemID.Visible = false;
            // 
            // pnl_Page
            // 
            this.pnl_Page.Controls.Add(this.ksDataPage1);
            this.pnl_Page.Location = new Point(4, 483);
            this.pnl_Page.Name = "pnl_Page";
            this.pnl_Page.Size = new Size(566, 47);
            this.pnl_Page.TabIndex = 19;
            // 
            // ksDataPage1
            // 
            this.ksDataPage1.Count = 0;
            this.ksDataPage1.GoIndex = 0;
            this.ksDataPage1.Location = new Point(6, 9);
            this.ksDataPage1.Name = "ksDataPage1";
            this.ksDataPage1.PageCount = 0;
            this.ksDataPage1.PageIndex = 1;
            this.ksDataPage1.PageSize = 20;
            this.ksDataPage1.Size = new Size(553, 31);
            this.ksDataPage1.TabIndex = 10;
            // 
            // frmSelItemList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.ClientSize = new Size(819, 532);
            this.Controls.Add(this.lbl_msg);
            this.Controls.Add(this.pnl_Page);
            this.Controls.Add(this.gridList);
            this.Controls.Add(this.pnlTool);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSelItemList";
            this.ShowInTaskbar = false;
            this.Title = "选择项目";
            this.TitleColor = Color.White;
            this.TitleFont = new Font("宋体", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.Load += new EventHandler(this.frmSelItemList_Load);
            this.Shown += new EventHandler(this.frmSelItemList_Shown);
            this.KeyDown += new KeyEventHandler(this.frmGoods_KeyDown);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.Controls.SetChildIndex(this.gridList, 0);
            this.Controls.SetChildIndex(this.pnl_Page, 0);
            this.Controls.SetChildIndex(this.lbl_msg, 0);
            ((ISupportInitialize)(this.binDetail)).EndInit();
            this.pnlTool.ResumeLayout(false);
            this.pnlTool.PerformLayout();
            ((ISupportInitialize)(this.gridList)).EndInit();
            this.pnl_Page.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
