/*
 * Starts the point-of-sale program. It first forces the date and time formats to yyyy-MM-dd and
 * HH:mm:ss, then stops if another copy is running or the disk check fails. If the download folder
 * holds any file, it offers to start UpgradeWork.exe and quit. It then sets the ini path, shows a
 * splash form while the local database connection is checked, and reads the remote server from the
 * ini file. It runs the login dialog and, only on OK, the main window, after which the whole
 * process exits.
 */
using BaseLib;
using Loading;
using POS.QualarexShopWebService;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace POS
{
    static class Program
    {
        public const int LOCALE_SLONGDATE = 0x20;
        public const int LOCALE_SSHORTDATE = 0x1f;
        public const int LOCALE_STIME = 0x1003;
        /// <summary>
        /// Any file in this folder, of whatever kind, makes Main offer the upgrade.
        /// </summary>
        public static string mDownLoadPath = Application.StartupPath + "\\DownLoad";
        private static frmCustomerDisplay frmCS_MemberVIP;
        /// <summary>
        /// Wraps the private frmCS_MemberVIP field; nothing in this class assigns it.
        /// </summary>
        public static frmCustomerDisplay frmCustShow
        {
            get
            {
                return frmCS_MemberVIP;
            }
            set
            {
                frmCS_MemberVIP = value;
            }
        }
        [DllImport("kernel32.dll", EntryPoint="GetSystemDefaultLCID")]
        public static extern int GetSystemDefaultLCID();
        //通过windows API来设置系统的Locale对象来实现改变时间和日期格式。
        [DllImport("kernel32.dll", EntryPoint="SetLocaleInfoA")]
        public static extern int SetLocaleInfo(int Locale, int LCType, string lpLCData);
        /// <summary>
        /// Return values of SetLocaleInfo are ignored, so a failed call that does not throw leaves
        /// the formats unchanged. Only an exception, such as a missing kernel32 entry point,
        /// reaches the per-process fallback.
        /// </summary>
        public static void SetDateTimeFormat()
        {
            try
            {
                //设置时间格式为HH:mm:ss，设置短日期和长日期为yyyy-MM-dd
                int local = GetSystemDefaultLCID();
                SetLocaleInfo(local, LOCALE_STIME, "HH:mm:ss");
                SetLocaleInfo(local, LOCALE_SSHORTDATE, "yyyy-MM-dd");
                SetLocaleInfo(local, LOCALE_SLONGDATE, "yyyy-MM-dd");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // Without the Windows locale API (Mono) the same formats are set for this process,
                // which writes and compares dates in SQL text by them.
                System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.CurrentCulture.Clone();
                ci.DateTimeFormat.ShortDatePattern = ci.DateTimeFormat.LongDatePattern = "yyyy-MM-dd";
                ci.DateTimeFormat.LongTimePattern = "HH:mm:ss";
                // Setting DefaultThreadCurrentCulture as well covers threads started later, not
                // only the current one.
                System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }
        [STAThread]
        static void Main(string[] args)
        {
            // Runs before any form is created or any data is read.
            SetDateTimeFormat();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //防止程序重复执行
            System.Diagnostics.Process instance = Process.GetCurrentProcess();
            // The list includes this process, so a Length of 2 means one other copy is running.
            // Any process with the same name counts.
            System.Diagnostics.Process[] processes = Process.GetProcessesByName(instance.ProcessName);
            if (processes.Length > 1)
            {
                MessageBox.Show("程序已在运行!", "提示");
                Application.Exit();
                return;
            }
            if (!DiskCheck.CheckDiskSize())
            {
                MessageBox.Show("磁盘空间不足!", "提示");
                Application.Exit();
                return;
            }
            //判断有没收到升级包，有则调用升级程序
            if (System.IO.Directory.Exists(mDownLoadPath) && System.IO.Directory.GetFiles(mDownLoadPath).Length > 0)
            {
                string str1 = "发现新版本，是否马上升级?\r\n 注：推荐升级到最新版本！";
                System.Windows.Forms.DialogResult sel;
                sel = MessageBox.Show(str1, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (sel == System.Windows.Forms.DialogResult.Yes)
                {
                    string sApp = Application.StartupPath + "\\UpgradeWork.exe";
                    if (System.IO.File.Exists(sApp))
                    {
                        System.Diagnostics.Process.Start(sApp);
                        // No message loop runs yet, so the return is what actually ends Main.
                        Application.Exit();
                        return;
                    }
                    else
                    {
                        MessageBox.Show("未发现调用升级的程序", "提示");
                    }
                }
            }
            //读取配置
            API.sIniFile = Application.StartupPath + @"\Set.Ini";
            frm_flash Flash = new frm_flash("");
            Flash.Show();
            Flash.Refresh();
            POSWebServiceEx posWebService = new POSWebServiceEx();
            //检查本地数据库连接
            if (!DataHelperLocal.CheckLocalConn())
            {
                // Retries once. The clear-data question is asked only when the first check failed
                // and this retry succeeded.
                if (!DataHelperLocal.CheckLocalConn())
                {
                    MessageBox.Show("连接本地数据库失败!", "提示");
                    Application.Exit();
                    return;
                }
                //询问是否清理
                string str = "重新连接了数据库，要清理数据吗?\r\n 注：如第一次安装本软件，建议清理数据！";
                System.Windows.Forms.DialogResult sel;
                sel = MessageBox.Show(str, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (sel == System.Windows.Forms.DialogResult.Yes)
                {
                    frmClearData frmcd = new frmClearData();
                    frmcd.ShowDialog();
                    frmcd.Dispose();
                }
            }
            // Reads key Server in section Remote of Set.Ini into the shared API.strServer.
            API.strServer = API.IniReadValueDe("Remote", "Server", API.sIniFile);
            Flash.Close();
            Flash.Dispose();
            //登录
            frmLogin frmLogin1 = new frmLogin();
            // Anything but OK, such as closing the dialog, ends startup here.
            if (frmLogin1.ShowDialog() != DialogResult.OK)
            {
                Application.Exit();
            }
            else
            {
                frmLogin1.Dispose();
                frm_flash Flash2 = new frm_flash("");
                Flash2.Show();
                Flash2.Refresh();
                //主界面
                Application.Run(new frmMainWin());
                //结束进程
                System.Environment.Exit(0);
            }
        }
    }
}
