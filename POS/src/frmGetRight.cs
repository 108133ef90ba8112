/*
 * Runs a modal check that a user holds one permission before an action goes ahead. The caller sets
 * sKey to a column name of the joined ha_RestrictPos/handlers row and, for the discount keys,
 * dDiscount. On load, mFGetRightType in Parameter picks either the user-name-and-password panel or
 * the barcode-scan panel. DoOK looks the user up by name or by scanned code, tests the password
 * (typed mode only), the boolean column named by sKey and, for discount keys, the discount
 * ceiling. It sets DialogResult to OK only if every test passes; otherwise it shows a message and
 * the dialog stays open.
 */
using KSSecurity;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 权限确认
    /// </summary>
    public class frmGetRight : BaseLib.BaseForm 
    {
        public TextBox txtPassWord;
        private ControlLib.KsKeyBoard ksKeyBoard1;
        public TextBox txtCode;

        private Label lblCode;
        private Label label1;
        private TextBox txtSetScan;
        public TextBox txtGetScan;
        private Timer tmrGetScan;
        private Panel pnlInput;
        private Panel pnlScan;
        private Label lbl_Scan;
        private Button btnClose;

        /// <summary>
        /// Name of a column in the joined row; DoOK converts it to a boolean, so it must exist in
        /// the row and hold a value Convert.ToBoolean accepts.
        /// </summary>
        public string sKey = "";
        /// <summary>
        /// The default is so large that the ceiling test passes unless the caller sets a real
        /// discount.
        /// </summary>
        public decimal dDiscount = 99999999;

        private System.ComponentModel.IContainer components = null;

        #region 构造函数
        public frmGetRight()
        {
            InitializeComponent();
            txtCode.Focus();              
        }
        #endregion

        #region 窗体事件
        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender,e);
        }
        #endregion

        public override void DoOK()
        {
            string sqlOp;
            if (pnlInput.Visible)
            {
                // Single quotes in the typed code are doubled so the text stays inside the SQL
                // string literal; only the first matching row is used.
                sqlOp = "SELECT ha_RestrictPos.*, handlers.*\r\n                        FROM ha_RestrictPos INNER JOIN\r\n                        handlers ON ha_RestrictPos.MPos_haID = handlers.haID where handlers.hazdm ='" + txtCode.Text.Replace("'", "''") + "'";
                DataTable dtOp = DataHelperLocal.GetDataTable(sqlOp);
                if (dtOp.Rows.Count <= 0)
                {
                    MessageBox.Show("该用户不存在！");
                    txtCode.Focus();
                    return;
                }

                DataRow drOp = dtOp.Rows[0];
                // The typed password is encrypted and compared as a string, so the password column
                // must hold the same encrypted form.
                string sPassWord = Security.Encrypt(txtPassWord.Text);
                if (drOp["password"].ToString() != sPassWord)
                {
                    MessageBox.Show("用户密码错误！");
                    txtPassWord.Focus();
                    return;
                }
                else if (!Convert.ToBoolean(drOp[sKey]))
                {
                    MessageBox.Show("该用户没有该权限！");
                    return;
                }
                int haID = CommFunc.ConvertDBNullToInt32(drOp["haID"]);
                // Only these two permission keys also get the per-user discount ceiling test.
                if (sKey == "mOnePr_Agio" || sKey == "mOrderAgio")
                {
                    sqlOp = string.Format("SELECT ha_RestrictPos.mMaxPr_Agio\r\n                        FROM ha_RestrictPos INNER JOIN\r\n                        handlers ON ha_RestrictPos.MPos_haID = handlers.haID where handlers.haid ={0}",haID);
                    DataTable dtPR = DataHelperLocal.GetDataTable(sqlOp);
                    if (dtPR.Rows.Count == 0)
                    {
                        MessageBox.Show("用户权限不存在！");
                        return;
                    }
                    else if (dDiscount < CommFunc.ConvertDBNullToDecimal(dtOp.Rows[0]["mMaxPr_Agio"]))
                    {
                        MessageBox.Show("该用户没有该权限！");
                        return;
                    }
                }
            }
            else
            {
                // An empty scan buffer does nothing, so a stray Enter cannot submit.
                if (txtGetScan.Text=="")
                {
                    return ;
                }

                sqlOp = string.Format("SELECT ha_RestrictPos.*, handlers.*\r\n                        FROM ha_RestrictPos INNER JOIN\r\n                        handlers ON ha_RestrictPos.MPos_haID = handlers.haID where handlers.FRightCodeBar ='{0}'", txtGetScan.Text.Replace("'", "''"));
                DataTable dtOp = DataHelperLocal.GetDataTable(sqlOp);
                if (dtOp.Rows.Count <= 0)
                {
                    // Each failure clears the buffer so the next scan starts fresh, and focus
                    // returns to txtSetScan so keystrokes keep being captured.
                    txtGetScan.Text = "";
                    MessageBox.Show("该授权码的用户不存在！");
                    txtSetScan.Focus();
                    return;
                }

                DataRow drOp = dtOp.Rows[0];
                if (!Convert.ToBoolean(drOp[sKey]))
                {
                    txtGetScan.Text = "";
                    MessageBox.Show("该用户没有该权限！");
                    txtSetScan.Focus();
                    return;
                }
                int haID = CommFunc.ConvertDBNullToInt32(drOp["haID"]);
                if (sKey == "mOnePr_Agio" || sKey == "mOrderAgio")
                {
                    sqlOp = string.Format("SELECT ha_RestrictPos.mMaxPr_Agio\r\n                        FROM ha_RestrictPos INNER JOIN\r\n                        handlers ON ha_RestrictPos.MPos_haID = handlers.haID where handlers.haid ={0}", haID);
                    DataTable dtPR = DataHelperLocal.GetDataTable(sqlOp);
                    if (dtPR.Rows.Count == 0)
                    {
                        txtGetScan.Text = "";
                        MessageBox.Show("用户权限不存在！");
                        txtSetScan.Focus();
                        return;
                    }
                    else if (dDiscount < CommFunc.ConvertDBNullToDecimal(dtOp.Rows[0]["mMaxPr_Agio"]))
                    {
                        txtGetScan.Text = "";
                        MessageBox.Show("该用户没有该权限！");
                        txtSetScan.Focus();
                        return;
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// KeyPreview is on, so Enter anywhere on the form becomes Tab, moving focus from txtCode
        /// to txtPassWord.
        /// </summary>
        private void frmGetRight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Enter submits; Esc closes without setting DialogResult to OK.
        /// </summary>
        private void txtPassWord_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    DoOK();
                    break;
                case 27:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// txtSetScan is read-only, so its own text never changes, but KeyPress still fires and
        /// each character is appended to the hidden buffer. KeyDown runs first, so DoOK sees the
        /// code without the Enter character. A '\r' appended after a failed scan leaves one
        /// character, which the timer then clears.
        /// </summary>
        private void txtSetScan_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtGetScan.Text = txtGetScan.Text + e.KeyChar;
        }

        private void txtSetScan_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyValue)
            {
                case 13:
                    DoOK();
                    break;
                case 27:
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Enabled only in scan mode. At each tick a buffer shorter than 3 characters is discarded:
        /// "ab" becomes empty, while "abc12" is kept.
        /// </summary>
        private void tmrGetScan_Tick(object sender, EventArgs e)
        {
            if (txtGetScan.Text.Length < 3)
            {
                txtGetScan.Text = "";
            }
        }

        /// <summary>
        /// A width of 450 shows only the left-docked panel. Hiding pnlInput lets pnlScan move to
        /// the left edge and become the visible one.
        /// </summary>
        private void frmGetRight_Load(object sender, EventArgs e)
        {
            this.Width = 450;
            string sqlGet = "select mFGetRightType from Parameter";
            DataTable dtGet = DataHelperLocal.GetDataTable(sqlGet);
            // Reads the first Parameter row, so an empty table throws here. A value of 0 selects
            // password entry and any other value selects scanning.
            if (CommFunc.ConvertDBNullToInt32(dtGet.Rows[0]["mFGetRightType"]) == 0)
            {
                pnlInput.Visible = true;
                pnlScan.Visible = false;
                txtCode.Focus();
            }
            else
            {
                tmrGetScan.Enabled = true;
                pnlInput.Visible = false;
                pnlScan.Visible = true;
                txtSetScan.Focus();
            }
           
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both panels dock left; pnlInput starts hidden until Load chooses a mode. The on-screen
        /// keyboard types into txtPassWord.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetRight));
            this.txtPassWord = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ksKeyBoard1 = new ControlLib.KsKeyBoard();
            this.txtSetScan = new System.Windows.Forms.TextBox();
            this.txtGetScan = new System.Windows.Forms.TextBox();
            this.tmrGetScan = new System.Windows.Forms.Timer(this.components);
            this.pnlInput = new System.Windows.Forms.Panel();
            this.pnlScan = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbl_Scan = new System.Windows.Forms.Label();
            this.pnlInput.SuspendLayout();
            this.pnlScan.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPassWord
            // 
            this.txtPassWord.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPassWord.Location = new System.Drawing.Point(134, 56);
            this.txtPassWord.Name = "txtPassWord";
            this.txtPassWord.PasswordChar = '*';
            this.txtPassWord.Size = new System.Drawing.Size(274, 38);
            this.txtPassWord.TabIndex = 1;
            this.txtPassWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassWord_KeyDown);
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Location = new System.Drawing.Point(134, 6);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(274, 38);
            this.txtCode.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.Location = new System.Drawing.Point(46, 15);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(93, 20);
            this.lblCode.TabIndex = 5;
            this.lblCode.Text = "用户名：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(27, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "用户密码：";
            // 
            // ksKeyBoard1
            // 
            this.ksKeyBoard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ksKeyBoard1.BackgroundImage")));
            this.ksKeyBoard1.InputControl = this.txtPassWord;
            this.ksKeyBoard1.Location = new System.Drawing.Point(12, 105);
            this.ksKeyBoard1.Name = "ksKeyBoard1";
            this.ksKeyBoard1.Size = new System.Drawing.Size(409, 300);
            this.ksKeyBoard1.TabIndex = 2;
            // 
            // txtSetScan
            // 
            this.txtSetScan.BackColor = System.Drawing.SystemColors.Info;
            this.txtSetScan.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSetScan.Location = new System.Drawing.Point(16, 110);
            this.txtSetScan.Name = "txtSetScan";
            this.txtSetScan.ReadOnly = true;
            this.txtSetScan.Size = new System.Drawing.Size(400, 46);
            this.txtSetScan.TabIndex = 7;
            this.txtSetScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSetScan_KeyDown);
            this.txtSetScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSetScan_KeyPress);
            // 
            // txtGetScan
            // 
            this.txtGetScan.Enabled = false;
            this.txtGetScan.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtGetScan.Location = new System.Drawing.Point(22, 197);
            this.txtGetScan.Name = "txtGetScan";
            this.txtGetScan.Size = new System.Drawing.Size(349, 38);
            this.txtGetScan.TabIndex = 8;
            this.txtGetScan.Visible = false;
            // 
            // tmrGetScan
            // 
            this.tmrGetScan.Tick += new System.EventHandler(this.tmrGetScan_Tick);
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.txtCode);
            this.pnlInput.Controls.Add(this.txtPassWord);
            this.pnlInput.Controls.Add(this.ksKeyBoard1);
            this.pnlInput.Controls.Add(this.label1);
            this.pnlInput.Controls.Add(this.lblCode);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlInput.Location = new System.Drawing.Point(0, 0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(436, 414);
            this.pnlInput.TabIndex = 9;
            this.pnlInput.Visible = false;
            // 
            // pnlScan
            // 
            this.pnlScan.Controls.Add(this.btnClose);
            this.pnlScan.Controls.Add(this.lbl_Scan);
            this.pnlScan.Controls.Add(this.txtSetScan);
            this.pnlScan.Controls.Add(this.txtGetScan);
            this.pnlScan.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlScan.Location = new System.Drawing.Point(436, 0);
            this.pnlScan.Name = "pnlScan";
            this.pnlScan.Size = new System.Drawing.Size(444, 414);
            this.pnlScan.TabIndex = 10;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(219, 278);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(125, 55);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "退出(Esc)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lbl_Scan
            // 
            this.lbl_Scan.AutoSize = true;
            this.lbl_Scan.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Scan.Location = new System.Drawing.Point(16, 54);
            this.lbl_Scan.Name = "lbl_Scan";
            this.lbl_Scan.Size = new System.Drawing.Size(155, 34);
            this.lbl_Scan.TabIndex = 8;
            this.lbl_Scan.Text = "请扫描：";
            // 
            // frmGetRight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(249)))), ((int)(((byte)(233)))));
            this.ClientSize = new System.Drawing.Size(433, 414);
            this.Controls.Add(this.pnlScan);
            this.Controls.Add(this.pnlInput);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetRight";
            this.ShowInTaskbar = false;
            this.Text = "用户权限确认";
            this.Load += new System.EventHandler(this.frmGetRight_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmGetRight_KeyPress);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.pnlScan.ResumeLayout(false);
            this.pnlScan.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
