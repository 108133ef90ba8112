/*
 * A Windows Forms dialog that lists rows from the local t_WebServiceLog table in a grid, filtered
 * by a date range and a result choice, and shows the sent and returned text of the selected row
 * beneath the grid. On load it sets up the grid, selects the first filter entry and runs the
 * search once. The Refresh button reruns the same query. A second tab holds a public rich text
 * box, rtb_log, which this class creates but never fills.
 */
namespace POS
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmWebServiceLog : Form
    {
        private Button btnClose;
        private Button btnSearch;
        private ComboBox comboBox1;
        private IContainer components = null;
        private DataGridViewTextBoxColumn FDateTime;
        private DataGridViewTextBoxColumn FItemType;
        private DataGridViewTextBoxColumn FResultFlag;
        private DataGridViewTextBoxColumn FResultStr;
        private DataGridViewTextBoxColumn FSendStr;
        private DataGridView DGV1;
        private DateTimePicker dtpEnd;
        private DateTimePicker dtpStart;
        private Label label1;
        private Label label2;
        private Label label3;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel7;
        private Panel pnl_Data;
        private RichTextBox rtb_Result;
        private RichTextBox rtb_Send;
        private TabControl tctlData;
        private TabPage tpgNCLog;
        private ToolTip toolTip1;
        private TabPage tabPage1;
        public RichTextBox rtb_log;
        public frmWebServiceLog()
        {
            this.InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The range covers whole days, from the start date at 00:00:00 to the end date at
            // 23:59:59. If the start date is after the end date, no rows match.
            string strSql = "SELECT * from t_WebServiceLog where FDateTime >= '" + this.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00' and FDateTime <= '" + this.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59'";
            // Index 0 excludes FDataType 1088. Indexes 1 and 2 also require FResultFlag to be 1 or
            // 0. Index 3 adds no condition, so it is the only choice that returns 1088 rows.
            if (this.comboBox1.SelectedIndex == 0)
            {
                strSql += " and FDataType <> 1088";
            }
            else if (this.comboBox1.SelectedIndex == 1)
            {
                strSql += " and FDataType <> 1088 and FResultFlag = 1";
            }
            else if (this.comboBox1.SelectedIndex == 2)
            {
                strSql += " and FDataType <> 1088 and FResultFlag = 0";
            }
            DataTable dtLog = DataHelperLocal.GetDataTable(strSql);
            // With AutoGenerateColumns off, only the five designer columns show, matched to table
            // columns by DataPropertyName.
            this.DGV1.DataSource = dtLog;
        }

        private void frmMoneyDepositLog_Load(object sender, EventArgs e)
        {
            this.DGV1.AutoGenerateColumns = false;
            // Setting AutoGenerateColumns must come before the first binding, which the search
            // call below performs.
            this.comboBox1.SelectedIndex = 0;
            this.btnSearch_Click(null, null);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DGV1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid is empty. The empty catch then leaves both text
                // boxes showing their previous contents.
                int index = this.DGV1.CurrentRow.Index;
                this.rtb_Send.Text = CommFunc.ConvertDBNullToString(this.DGV1.Rows[index].Cells["FSendStr"].Value);
                this.rtb_Result.Text = this.DGV1.Rows[index].Cells["FResultStr"].Value.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// rtb_Result is docked to the bottom of panel7, and rtb_Send fills the space above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.toolTip1 = new ToolTip(this.components);
            this.tctlData = new TabControl();
            this.tpgNCLog = new TabPage();
            this.panel3 = new Panel();
            this.pnl_Data = new Panel();
            this.DGV1 = new DataGridView();
            this.FDateTime = new DataGridViewTextBoxColumn();
            this.FItemType = new DataGridViewTextBoxColumn();
            this.FSendStr = new DataGridViewTextBoxColumn();
            this.FResultStr = new DataGridViewTextBoxColumn();
            this.FResultFlag = new DataGridViewTextBoxColumn();
            this.panel7 = new Panel();
            this.rtb_Send = new RichTextBox();
            this.rtb_Result = new RichTextBox();
            this.panel2 = new Panel();
            this.btnClose = new Button();
            this.panel1 = new Panel();
            this.comboBox1 = new ComboBox();
            this.label3 = new Label();
            this.dtpEnd = new DateTimePicker();
            this.label2 = new Label();
            this.dtpStart = new DateTimePicker();
            this.label1 = new Label();
            this.btnSearch = new Button();
            this.tabPage1 = new TabPage();
            this.rtb_log = new RichTextBox();
            this.tctlData.SuspendLayout();
            this.tpgNCLog.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnl_Data.SuspendLayout();
            ((ISupportInitialize)this.DGV1).BeginInit();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            base.SuspendLayout();
            this.tctlData.Controls.Add(this.tpgNCLog);
            this.tctlData.Controls.Add(this.tabPage1);
            this.tctlData.Dock = DockStyle.Fill;
            this.tctlData.Location = new Point(0, 0);
            this.tctlData.Name = "tctlData";
            this.tctlData.SelectedIndex = 0;
            this.tctlData.Size = new Size(0x36a, 560);
            this.tctlData.TabIndex = 0x16;
            this.tpgNCLog.Controls.Add(this.panel3);
            this.tpgNCLog.Controls.Add(this.panel2);
            this.tpgNCLog.Location = new Point(4, 0x16);
            this.tpgNCLog.Name = "tpgNCLog";
            this.tpgNCLog.Padding = new Padding(3);
            this.tpgNCLog.Size = new Size(0x362, 0x216);
            this.tpgNCLog.TabIndex = 0;
            this.tpgNCLog.Text = "接口交换日志";
            this.tpgNCLog.UseVisualStyleBackColor = true;
            this.panel3.Controls.Add(this.pnl_Data);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 0x36);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x35c, 0x1dd);
            this.panel3.TabIndex = 0x17;
            this.pnl_Data.Controls.Add(this.DGV1);
            this.pnl_Data.Dock = DockStyle.Fill;
            this.pnl_Data.Location = new Point(0, 0);
            this.pnl_Data.Name = "pnl_Data";
            this.pnl_Data.Size = new Size(0x35c, 0xed);
            this.pnl_Data.TabIndex = 0x18;
            this.DGV1.AllowUserToAddRows = false;
            this.DGV1.AllowUserToDeleteRows = false;
            this.DGV1.AllowUserToResizeRows = false;
            this.DGV1.BackgroundColor = Color.FromArgb(0xf3, 0xfb, 0xe3);
            this.DGV1.BorderStyle = BorderStyle.Fixed3D;
            this.DGV1.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = Color.FromArgb(0xc9, 240, 0xaf);
            style.Font = new Font("宋体", 10f);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.DGV1.ColumnHeadersDefaultCellStyle = style;
            this.DGV1.ColumnHeadersHeight = 30;
            this.DGV1.Columns.AddRange(new DataGridViewColumn[] { this.FDateTime, this.FItemType, this.FSendStr, this.FResultStr, this.FResultFlag });
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("宋体", 9f);
            style2.ForeColor = Color.Black;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.DGV1.DefaultCellStyle = style2;
            this.DGV1.Dock = DockStyle.Fill;
            this.DGV1.Location = new Point(0, 0);
            this.DGV1.MultiSelect = false;
            this.DGV1.Name = "DGV1";
            this.DGV1.ReadOnly = true;
            this.DGV1.RowHeadersVisible = false;
            style3.Font = new Font("宋体", 9f);
            this.DGV1.RowsDefaultCellStyle = style3;
            this.DGV1.RowTemplate.Height = 0x17;
            this.DGV1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DGV1.Size = new Size(0x35c, 0xed);
            this.DGV1.TabIndex = 0x17;
            this.DGV1.SelectionChanged += new EventHandler(this.DGV1_SelectionChanged);
            this.FDateTime.DataPropertyName = "FDateTime";
            this.FDateTime.HeaderText = "日期时间";
            this.FDateTime.Name = "FDateTime";
            this.FDateTime.ReadOnly = true;
            this.FDateTime.Width = 150;
            this.FItemType.DataPropertyName = "FItemType";
            this.FItemType.HeaderText = "服务编码";
            this.FItemType.Name = "FItemType";
            this.FItemType.ReadOnly = true;
            this.FItemType.Width = 80;
            this.FSendStr.DataPropertyName = "FSendStr";
            this.FSendStr.HeaderText = "发送信息";
            this.FSendStr.Name = "FSendStr";
            this.FSendStr.ReadOnly = true;
            this.FSendStr.Width = 250;
            this.FResultStr.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.FResultStr.DataPropertyName = "FResultStr";
            this.FResultStr.HeaderText = "返回信息";
            this.FResultStr.Name = "FResultStr";
            this.FResultStr.ReadOnly = true;
            this.FResultFlag.DataPropertyName = "FResultFlag";
            this.FResultFlag.HeaderText = "返回结果";
            this.FResultFlag.Name = "FResultFlag";
            this.FResultFlag.ReadOnly = true;
            this.panel7.Controls.Add(this.rtb_Send);
            this.panel7.Controls.Add(this.rtb_Result);
            this.panel7.Dock = DockStyle.Bottom;
            this.panel7.Location = new Point(0, 0xed);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(0x35c, 240);
            this.panel7.TabIndex = 0x17;
            this.rtb_Send.Dock = DockStyle.Fill;
            this.rtb_Send.Location = new Point(0, 0);
            this.rtb_Send.Name = "rtb_Send";
            this.rtb_Send.Size = new Size(0x35c, 0x5e);
            this.rtb_Send.TabIndex = 5;
            this.rtb_Send.Text = "";
            this.rtb_Result.Dock = DockStyle.Bottom;
            this.rtb_Result.Location = new Point(0, 0x5e);
            this.rtb_Result.Name = "rtb_Result";
            this.rtb_Result.Size = new Size(0x35c, 0x92);
            this.rtb_Result.TabIndex = 4;
            this.rtb_Result.Text = "";
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x35c, 0x33);
            this.panel2.TabIndex = 0x16;
            this.btnClose.Location = new Point(0x2f0, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x62, 0x26);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dtpEnd);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtpStart);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(0, 12, 0, 12);
            this.panel1.Size = new Size(0x278, 0x33);
            this.panel1.TabIndex = 5;
            this.comboBox1.Dock = DockStyle.Left;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new Font("宋体", 12f);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "全部", "成功", "失败", "更多" });
            this.comboBox1.Location = new Point(0x1eb, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x79, 0x18);
            this.comboBox1.TabIndex = 0x20;
            this.label3.Dock = DockStyle.Left;
            this.label3.Font = new Font("宋体", 12f);
            this.label3.Location = new Point(0x18e, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x5d, 0x1b);
            this.label3.TabIndex = 0x1f;
            this.label3.Text = "返回结果：";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Dock = DockStyle.Left;
            this.dtpEnd.Font = new Font("宋体", 12f);
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new Point(0x124, 12);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new Size(0x6a, 0x1a);
            this.dtpEnd.TabIndex = 0x1d;
            this.label2.Dock = DockStyle.Left;
            this.label2.Font = new Font("宋体", 12f);
            this.label2.Location = new Point(0xc7, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5d, 0x1b);
            this.label2.TabIndex = 30;
            this.label2.Text = "结束日期：";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.dtpStart.CalendarFont = new Font("宋体", 9f);
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Dock = DockStyle.Left;
            this.dtpStart.Font = new Font("宋体", 12f);
            this.dtpStart.Format = DateTimePickerFormat.Custom;
            this.dtpStart.Location = new Point(0x5d, 12);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new Size(0x6a, 0x1a);
            this.dtpStart.TabIndex = 0x1c;
            this.label1.Dock = DockStyle.Left;
            this.label1.Font = new Font("宋体", 12f);
            this.label1.Location = new Point(0, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5d, 0x1b);
            this.label1.TabIndex = 0x1b;
            this.label1.Text = "开始日期：";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.btnSearch.Location = new Point(0x27e, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(0x62, 0x26);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "刷新";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.tabPage1.Controls.Add(this.rtb_log);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x362, 0x216);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "收银日志";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.rtb_log.Dock = DockStyle.Fill;
            this.rtb_log.Location = new Point(3, 3);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.Size = new Size(0x35c, 0x210);
            this.rtb_log.TabIndex = 6;
            this.rtb_log.Text = "";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x36a, 560);
            base.Controls.Add(this.tctlData);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmWebServiceLog";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "操作日志";
            base.Load += new EventHandler(this.frmMoneyDepositLog_Load);
            this.tctlData.ResumeLayout(false);
            this.tpgNCLog.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnl_Data.ResumeLayout(false);
            ((ISupportInitialize)this.DGV1).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
