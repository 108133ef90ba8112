/*
 * Opens a web page full-screen inside an embedded browser. On load it takes the base address from
 * the t_SystemUrl row with FDataType 2 and appends a path chosen by mDataType. Type 4 sends the
 * signed-in user's record with FDelivery as JSON, encrypted and then Base64-encoded. Type 5 opens
 * the member note page for mMemberID, and other types open the login path with an empty parameter.
 * Without that row a built-in address is used. If the embedded browser cannot be created, the
 * address is handed to Process.Start and the form closes.
 */
using KSSecurity;
using POS.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Dynamic;
using System.Windows.Forms;
using BaseForm;
using BaseLib;
using PluSoft.Utils;
using LitJson;
namespace POS
{
    /// <summary>
    /// 内部web
    /// </summary>
    public class frmWebBrowser : BaseFormIE
    {
        private System.Windows.Forms.Panel pnl_web;

        /// <summary>
        /// 4 selects the user login payload and 5 the member note page; other values get the plain
        /// login path.
        /// </summary>
        public int mDataType = 0;
        /// <summary>
        /// 转单类型
        /// </summary>
        public int FDelivery = 0;

        public long mMemberID = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// FDelivery is not a parameter, so the caller must set it after construction and before
        /// the form loads.
        /// </summary>
        public frmWebBrowser(int hDataType, long sMemberID = 0)
        {
           
            InitializeComponent();
            mDataType = hDataType;
            mMemberID = sMemberID;
           
        }

        private void frmWebBrowser_Load(object sender, EventArgs e)
        {
            // The working area excludes the taskbar, so the window fills the usable screen from
            // the top-left corner.
            int width = System.Windows.Forms.SystemInformation.WorkingArea.Width;
            int height = System.Windows.Forms.SystemInformation.WorkingArea.Height;
            this.Top = 0;
            this.Left = 0;
            this.Width = width;
            this.Height = height;
            string sUrl = "http://203.0.113.10:6006/home/winlogin?json=";

            string sql = string.Format(@"Select * from t_SystemUrl where FDataType = 2");
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                var postParam = "";
                if (mDataType == 4)
                {
                    // The current user's id, password column, corp id, today's local date (SQLite
                    // date syntax) and FDelivery as a literal column form the payload row.
                    sql = string.Format(@"Select haid as FItemID,password as FPassword,FCorpID,Date('now','localtime') as FDate,{1} as FDelivery from handlers where haid = {0}", SysVar.iUserID, FDelivery);
                    var dtParam = DataHelperLocal.GetDataTable(sql);
                    var dt2 = DataHelperLocal.DataTable2ArrayList(dtParam);
                    postParam = JSON.Encode(dt2);
                    // Encrypts the JSON text, then Base64-encodes its UTF-8 bytes before it is put
                    // into the query string.
                    postParam = Security.Encrypt(postParam);

                    var bs = System.Text.Encoding.UTF8.GetBytes(postParam);
                    postParam = Convert.ToBase64String(bs);
                }
                // FUrl is concatenated directly, so it must end with a slash.
                sUrl = CommFunc.ConvertDBNullToString(dt.Rows[0]["FUrl"])+"home/winlogin?json=" + postParam;
                // Type 5 replaces the login address entirely; any payload built above is not used.
                if (mDataType == 5) {
                    string sPath = string.Format("MemberNote/Index?FSystemAppID={0}&mMemberID={1}&close=false", SysVar.sSystemAppID, mMemberID);
                    sUrl = CommFunc.ConvertDBNullToString(dt.Rows[0]["FUrl"]) + sPath;
                }
                SetWebBrowserUrl(sUrl);
            }
            try
            {
                // The browser is created at run time so that a failure is caught below instead of
                // breaking form construction.
                WebKit.WebKitBrowser webBrowser = new WebKit.WebKitBrowser();
                webBrowser.Dock = DockStyle.Fill;
                pnl_web.Controls.Add(webBrowser);
                webBrowser.Navigate(sUrl);
            }
            catch (Exception)
            {
                // Process.Start opens the address with the system's handler for URLs.
                Process.Start(sUrl);
                this.Close();
            }
        }
        private void frmWebBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Shows the address of the page in the title strip.
        /// </summary>
        private void SetWebBrowserUrl(string sUrl)
        {
            this.Title = sUrl;
        }

        private void OpenWeb(string appName, string param)
        {
           
                try
                {
                    // Starts the given program with the given arguments in a normal window; any
                    // exception is passed back to the caller.
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = appName,
                        Arguments = param,

                        WindowStyle = ProcessWindowStyle.Normal,

                    };
                    System.Diagnostics.Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            
        }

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
            this.pnl_web = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnl_web
            // 
            this.pnl_web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_web.Location = new System.Drawing.Point(0, 39);
            this.pnl_web.Name = "pnl_web";
            this.pnl_web.Size = new System.Drawing.Size(1000, 611);
            this.pnl_web.TabIndex = 1;
            // 
            // frmWebBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.pnl_web);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "frmWebBrowser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWebBrowser_FormClosing);
            this.Load += new System.EventHandler(this.frmWebBrowser_Load);
            this.Controls.SetChildIndex(this.pnl_web, 0);
            this.ResumeLayout(false);
        }
    }

}
