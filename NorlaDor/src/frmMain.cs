/*
 * Runs a data-sync console that lives in the tray and starts sync jobs on a schedule or on
 * request. The constructor installs a message filter, upgrades the database, loads parameters and
 * creates a static one-second timer. Each tick raises a seconds counter and starts download and
 * upload jobs on their own threads. A SysVar busy flag, set before each thread starts, guards each
 * job. The Start and Stop menu items double as the running state. Start switches the timer off,
 * runs the jobs once on a worker, then turns the timer back on. Closing the window only hides it
 * unless bFlag has been set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;

namespace NorlaDor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Application-wide filter registered in the constructor. For the four message ids listed,
        /// it stores the id in the static msgID, raises ShowFormHandle and returns true so the
        /// message goes no further. Every other message passes through.
        /// </summary>
        private class MsgFilter : IMessageFilter
        {
            public delegate void setFormShow();
            public event setFormShow ShowFormHandle;


            public bool PreFilterMessage(ref Message msg)
            {
                if (msg.Msg == 0x8010 || msg.Msg == 0x8011 || msg.Msg == 0x8012 || msg.Msg == 0x8013)
                {
                    // The id travels through a static field rather than the event, so
                    // ShowFormHandle reads frmMain.msgID to choose its branch.
                    frmMain.msgID = msg.Msg;
                    if (ShowFormHandle != null) ShowFormHandle();
                    return true;
                }
                else
                    return false;
            }
        }


        /// <summary>
        /// Read from the FilesUpdate section of Set.Ini in frmMain_Shown.
        /// </summary>
        private string softName = "";

        private string updateUrl = string.Empty;

        private Dictionary<string, string> serviceLog = new Dictionary<string, string>();

        /// <summary>
        /// Set to true only just before a Close that should really end the form. While it is false,
        /// frmMain_FormClosing cancels the close and hides the window instead.
        /// </summary>
        private Boolean bFlag = false;

        /// <summary>
        /// When true, frmMain_Shown starts a sync as soon as the form is first shown.
        /// </summary>
        private Boolean bAutoStar = true;

        /// <summary>
        /// Static and created once, so it is shared by every instance. A System.Timers.Timer
        /// without a synchronizing object raises Elapsed on a thread-pool thread, so the handler
        /// must use Invoke for any UI work.
        /// </summary>
        private static System.Timers.Timer timer1 = null;

        private static System.Threading.Mutex mut = new System.Threading.Mutex();
        /// <summary>
        /// The exchange instance that startDataExchange uses. Its progress and log events are
        /// hooked to this form in frmMain_Load, whereas the timer jobs create their own instances
        /// with no handlers attached here.
        /// </summary>
        private PosDataExchange dataExc = new PosDataExchange();

        public static int mCorpID = 0;
        public static int msgID = 0;

        /// <summary>
        /// Seconds counted by Timer_Elapsed. A job fires when iTime is a multiple of its interval.
        /// For example, with FDownBaseTime 60 and FUpPosDataTime 300, both fire at iTime 300.
        /// </summary>
        private int iTime = 0;

        public frmMain()
        {
            InitializeComponent();

            MsgFilter msgFilter = new MsgFilter();
            msgFilter.ShowFormHandle += ShowFormHandle;
            Application.AddMessageFilter(msgFilter);


            SysAutoUpdate sysupdate = new SysAutoUpdate();

            sysupdate.DataBaseUpgrade();

            SysClass.GetSysPara(this);

            SysWcfService.GetWSStatus();

            // Because of the null check, a second frmMain neither creates another timer nor
            // attaches its own Elapsed handler.
            if (timer1 == null)
            {
                timer1 = new System.Timers.Timer();
                timer1.Interval = 1000;
                timer1.Elapsed += Timer_Elapsed;
                timer1.Enabled = true;
            }
        }


        /// <summary>
        /// Runs on the UI thread from the message filter and branches on msgID. 0x8010 shows the
        /// form on top, reloads parameters and starts a sync. 0x8011 reloads and restarts the sync
        /// without showing the form. 0x8012 shows the form and starts a download. 0x8013 starts the
        /// bill upload.
        /// </summary>
        private void ShowFormHandle()
        {
            if (msgID == 0x8010)
            {
                this.Show();
                TopMost = true;
                SysClass.GetSysPara(this);
                tsm_star_Click(null, null);
            }
            else if (msgID == 0x8011)
            {
                DataExc_SetLog(DateTime.Now.ToString() + "  重新获取系统参数。\r\n");
                SysClass.GetSysPara(this);
                tsm_star_Click(null, null);
            }
            else if (msgID == 0x8012)
            {
                DataExc_SetLog(DateTime.Now.ToString() + "  开始下载更新程序。\r\n");

                this.Show();
                TopMost = true;
                // This goes through setDownFileFlag(false), so CheckVersion is off here, unlike
                // the timer path, which passes true.
                tsm_downfile_Click(null, null);
            }
            else if (msgID == 0x8013)
            {
                setPosDataBill();
            }
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            iTime++;

            //检查POS程序是否启动

            if (SysVar.FCheckVelleRa > 0 && iTime % SysVar.FCheckVelleRa == 0)
            {
                // If no process with this name is running, the form closes on the UI thread.
                // tsm_star is enabled first and bFlag is set, because frmMain_FormClosing cancels
                // the close when either is missing.
                if (System.Diagnostics.Process.GetProcessesByName("VelleRa").Length == 0)
                {
                    this.Invoke(new Action(() => {
                        tsm_star.Enabled = true;
                        bFlag = true;
                        this.Close();
                    }));
                }
            }

            //POS基础数据下载
            if (SysVar.FDownBaseTime > 0 && iTime % SysVar.FDownBaseTime == 0)
            {
                if (!SysVar.SynDataFlag)
                {

                    DataExc_SetLog(DateTime.Now.ToString() + "  下载数据, iTime:" + iTime + "秒\r\n");

                    // The flag is set on the timer thread before the worker starts, so later ticks
                    // skip this job until the flag is cleared again.
                    SysVar.SynDataFlag = true;
                    PosDataExchange DataExchange = new PosDataExchange();
                    System.Threading.Thread td = new System.Threading.Thread(DataExchange.A_SynData);
                    td.Start();
                }
            }

            //POS零售流水上传
            if (SysVar.FUpPosDataTime > 0 && iTime % SysVar.FUpPosDataTime == 0)
            {
                if (!SysVar.FUpPosData)
                {
                    DataExc_SetLog(DateTime.Now.ToString() + "  上传数据, iTime:" + iTime + "秒\r\n");

                    SysVar.FUpPosData = true;
                    PosDataExchange DataExchange = new PosDataExchange();
                    System.Threading.Thread td = new System.Threading.Thread(DataExchange.A_UpLoadData);
                    td.Start();
                }
            }

            //会员充值流水上传
            if (SysVar.FUpDepositTime > 0 && iTime % SysVar.FUpDepositTime == 0)
            {
                if (!SysVar.UpLoadDepositeFlag)
                {
                    DataExc_SetLog(DateTime.Now.ToString() + "  上传充值, iTime:" + iTime + "秒\r\n");

                    SysVar.UpLoadDepositeFlag = true;
                    PosDataExchange DataExchange = new PosDataExchange();
                    System.Threading.Thread td = new System.Threading.Thread(DataExchange.A_UpLoadDeposite);
                    td.Start();
                }
            }

            //下载文件
            if (SysVar.FDownFileTime > 0 && iTime >= SysVar.FDownFileTime)
            {
                DataExc_SetLog(DateTime.Now.ToString() + "  下载文件, iTime:" + iTime + "秒\r\n");

                // Unlike the other jobs, this check uses >= and resets the counter, so every
                // modulo cycle restarts with it. With FDownFileTime 3600, iTime runs 1 to 3600 and
                // then starts again from 1 on the next tick.
                iTime = 0;
                setDownFileFlag(true);
            }
        }

        /// <summary>
        /// Shares the FUpPosData flag with the timed upload, so a bill upload is skipped while a
        /// regular upload is marked running, and the other way round.
        /// </summary>
        private void setPosDataBill()
        {
            if (!SysVar.FUpPosData)
            {
                DataExc_SetLog(DateTime.Now.ToString() + "  收银端启动上传零售单据数据\r\n");

                SysVar.FUpPosData = true;
                PosDataExchange DataExchange = new PosDataExchange();
                System.Threading.Thread td = new System.Threading.Thread(DataExchange.A_UpLoadDataBill);
                td.Start();
            }
        }

        /// <summary>
        /// DownFileFlag allows only one download at a time. The progress handlers are attached
        /// before the thread starts so that its first callbacks reach the form.
        /// </summary>
        private void setDownFileFlag(Boolean CheckVersion)
        {
            if (!SysVar.DownFileFlag)
            {
                SysVar.DownFileFlag = true;
                DownFile wd = new DownFile();
                wd.CheckVersion = CheckVersion;
                wd.setBarprogress += new DownFile.SetBarProgress(Downfile_setBarprogress);
                wd.initalProgressbar += new DownFile.InitalBar(Downfile_initalProgressbar);
                System.Threading.Thread td = new System.Threading.Thread(wd.DownLoad);
                td.Start();
            }
        }

        /// <summary>
        /// Called from the download thread, so it marshals onto the bar's thread. A size up to
        /// Maximum is shown as a fraction: 51200 against a Maximum of 103424 gives about 49.5%. Any
        /// larger size pins the bar at full and shows 100%.
        /// </summary>
        private void Downfile_setBarprogress(Int64 size)
        {
            progressBar1.Invoke(new Action(() =>
            {
                if (size <= progressBar1.Maximum)
                {
                    progressBar1.Value = (int)size;

                    decimal t1 = (decimal)(this.progressBar1.Value);
                    decimal t2 = (decimal)(this.progressBar1.Maximum);
                    lbl_msg.Text = "当前下载进度:" + ((t1 / t2)).ToString("p");
                }
                else
                {
                    lbl_msg.Text = "当前下载进度:" + "100%";
                    progressBar1.Value = this.progressBar1.Maximum;
                }
            }));
        }

        private void Downfile_initalProgressbar(Int64 size)
        {
            progressBar1.Invoke(new Action(() =>
            {
                // Maximum is the announced size plus 1024; for example, a size of 102400 gives
                // 103424.
                this.progressBar1.Maximum = (int)size + 1024;
                this.progressBar1.Value = 0;
            }));
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Hiding on first show leaves the application reachable through the tray icon and the
            // custom messages.
            this.Hide();

            string softName1 = "VelleRa20";

            IniFiles IniFile = new IniFiles(Application.StartupPath + "\\Set.Ini");

            updateUrl = httpDown.ReadIniData("FilesUpdate", "https", Application.StartupPath + "\\Set.Ini");

            softName = httpDown.ReadIniData("FilesUpdate", "name", Application.StartupPath + "\\Set.Ini");

            // An empty setting gets a default written back to Set.Ini; the fields keep the values
            // just read.
            if (string.IsNullOrEmpty(updateUrl))
            {
                IniFile.IniWritevalue("FilesUpdate", "https", "http://203.0.113.10:3001");
            }

            if (string.IsNullOrEmpty(softName))
            {
                IniFile.IniWritevalue("FilesUpdate", "name", softName1);
            }


            bFlag = false;

            if (bAutoStar)
            {
                tsm_star_Click(null, null);
            }
        }

        /// <summary>
        /// Each call writes to a file under Log in the current directory, named after the current
        /// second, which lets DeleteLogFileSet age files by name. Two calls in the same second
        /// append to the same file. Any IO error is ignored.
        /// </summary>
        public void WriteTxtLog(string input)
        {
            try
            {
                string sPath = Directory.GetCurrentDirectory() + "\\Log";
                if (!Directory.Exists(sPath))
                {
                    Directory.CreateDirectory(sPath);
                }

                string sFileName = sPath + "\\" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";

                using (StreamWriter writer = File.AppendText(sFileName))
                {
                    writer.Write(input);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the box's thread. Once the text exceeds 9000 characters, all of it is moved to a
        /// log file before the new timestamped line is added.
        /// </summary>
        private void addMsg(string title, string msg)
        {
            richTextBox1.Invoke(
                       (MethodInvoker)(() =>
                       {
                           //如果内容太多，则将日志写入文件并清空
                           if (richTextBox1.Text.Length > 9000)
                           {
                               WriteTxtLog(richTextBox1.Text);
                               richTextBox1.Text = "";
                           }
                           richTextBox1.Text += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "/" + title + ": " + msg + "\r\n";
                       }
                 ));
        }

        /// <summary>
        /// Adds a missing leading "[" and trailing "]" independently: {"a":1} becomes [{"a":1}],
        /// and [1,2 becomes [1,2]. An empty string makes Substring throw.
        /// </summary>
        private static string GetValidJson(string json)
        {
            string Allpack;

            if (json.Substring(0, 1) != "[")
                Allpack = "[" + json;
            else
                Allpack = json;

            if (json.Substring(json.Length - 1, 1) != "]")
                Allpack = Allpack + "]";

            return Allpack;
        }

        /// <summary>
        /// Used by both exit menu items. While a sync is running (Stop enabled) this only hides the
        /// form; otherwise it goes through tsExit_Click, which sets bFlag and closes.
        /// </summary>
        private void btExit_Click(object sender, EventArgs e)
        {
            if (tsm_stop.Enabled)
            {
                this.Hide();
                TopMost = false;
            }
            else
            {
                tsExit_Click(null, null);
            }
        }

        //启动数据交换
        private void startDataExchange()
        {
            // Runs on a worker thread and executes the three jobs in turn on dataExc, whose events
            // are wired in frmMain_Load. The finally block restarts the timer even when a job
            // throws, unless the sync was stopped meanwhile.
            try
            {

                lbl_msg.Invoke(new Action(() => { lbl_msg.Text = "正在同步数据，请稍候......"; }));
                // A job is skipped here when its flag shows the timer has already started it. The
                // remaining jobs run one after another on this worker thread.
                if (!SysVar.SynDataFlag) dataExc.A_SynData();
                if (!SysVar.FUpPosData) dataExc.A_UpLoadData();
                if (!SysVar.UpLoadDepositeFlag) dataExc.A_UpLoadDeposite();

            }
            catch (Exception ex)
            {
                DataExc_SetLog(DateTime.Now.ToString() + " 下载出错：" + ex.Message);
            }
            finally
            {
                lbl_msg.Invoke(new Action(() => { lbl_msg.Text = "同步数据完成，等待操作中...."; }));
                lbl_msg.Invoke(new Action(() =>
                {
                    // The check runs inside Invoke, so the menu state is read on the UI thread.
                    if (tsm_stop.Enabled)
                    {
                        timer1.Enabled = true;
                        timer1.Start();
                    }
                }));

                //数据交换完毕后，进度条设置为初始值
                progressBar1.Invoke(new Action(() => { progressBar1.Value = 0; }));

            }
        }

        /// <summary>
        /// Marshals the append to the box's thread, so timer, worker and download threads can all
        /// log. HideSelection false keeps the selection shown when the box lacks focus.
        /// </summary>
        public void DataExc_SetLog(string msg)
        {
            this.richTextBox1.Invoke(new Action(() =>
            {
                this.richTextBox1.AppendText(msg);
                this.richTextBox1.HideSelection = false;
            }));
        }

        private void DataExc_ClearProgress()
        {
            this.progressBar1.Invoke(new Action(() => { this.progressBar1.Value = 0; }));
        }

        /// <summary>
        /// A handler for dataExc. ProgressBar throws when Value falls outside Minimum to Maximum,
        /// so the exchange has to raise this before it sends values above the old maximum.
        /// </summary>
        private void DataExc_SetProgressMax(int MaxValue)
        {
            this.progressBar1.Invoke(new Action(() => { this.progressBar1.Maximum = MaxValue; }));
        }

        private void DataExc_SetProgress(int value)
        {
            this.progressBar1.Invoke(new Action(() => { this.progressBar1.Value = value; }));
        }


        /// <summary>
        /// Two separate guards apply. Closing is refused while a sync runs (tsm_star disabled), and
        /// unless bFlag is set the close becomes a hide. A real exit therefore needs bFlag true and
        /// tsm_star enabled.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!tsm_star.Enabled)
            {
                e.Cancel = true;
            }
            if (!bFlag)
            {
                e.Cancel = true;
                TopMost = false;
                this.Hide();
            }
        }

        //删除30天前的日志文件
        private void DeleteLogFileSet()
        {
            // Log names are yyyyMMdd_HHmmss. Replacing '_' with '0' turns each into a 15-digit
            // number, and a file at or below the cutoff built the same way 30 days back is
            // deleted. If the Log folder is missing, GetFiles throws and nothing is removed.
            try
            {
                string sPath = Directory.GetCurrentDirectory() + "\\Log";
                string[] sFile = Directory.GetFiles(sPath, "*.txt");
                string fileDate = "";
                fileDate = DateTime.Now.AddDays(-30).ToString("yyyyMMdd_HHmmss"); //只留30天内的文件
                string fileName = "";
                foreach (string filename in sFile)
                {
                    fileName = Path.GetFileNameWithoutExtension(filename);
                    if (GetFileNumber(fileName) <= CommonFun.ConvertToDecimal(fileDate.Replace('_', '0')))
                    {
                        DeleteLogFileExe(filename);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Turns a log file name into the number DeleteLogFileSet compares. If the conversion
        /// throws, the result is 0, which falls below any cutoff, so that file is deleted.
        /// </summary>
        private decimal GetFileNumber(string sFileName)
        {
            try
            {
                decimal dValue;
                dValue = 0;
                dValue = CommonFun.ConvertToDecimal(sFileName.Replace('_', '0'));
                return dValue;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Resets attributes such as read-only before deleting. If the delete fails, the file stays
        /// and no error is reported.
        /// </summary>
        private void DeleteLogFileExe(string filename)
        {

            //删除文件
            try
            {
                if (File.Exists(filename))
                {
                    File.SetAttributes(filename, System.IO.FileAttributes.Normal);
                    File.Delete(filename);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Load runs before Shown starts the first sync, so dataExc already reports progress and
        /// log lines to this form by then.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            dataExc.SetProgress += new PosDataExchange.setProgress(DataExc_SetProgress);
            dataExc.SetProgressMax += new PosDataExchange.setProgressMax(DataExc_SetProgressMax);
            dataExc.ClearProgress += new PosDataExchange.clearProgress(DataExc_ClearProgress);
            dataExc.SetLog += new PosDataExchange.setLog(DataExc_SetLog);

            //删除过期的日志文件
            DeleteLogFileSet();

            DataExc_SetLog(DateTime.Now.ToString() + "  开始启动数据控制台。\r\n");
        }

        /// <summary>
        /// Returns an empty string for null, for DBNull and when Convert.ToString throws.
        /// </summary>
        public static string ConvertToString(object obj)
        {
            try
            {
                if (obj == null)
                {
                    return "";
                }
                else if (obj == DBNull.Value)
                {
                    return "";
                }
                else
                {
                    return Convert.ToString(obj);
                }
            }
            catch (System.Exception)
            {
                return "";
            }
        }


        /// <summary>
        /// Setting bFlag lets frmMain_FormClosing close for real, unless a sync is running, in
        /// which case the close is still refused.
        /// </summary>
        private void tsExit_Click(object sender, EventArgs e)
        {
            bFlag = true;
            this.Close();
        }

        private void tsUp_Click(object sender, EventArgs e)
        {
            this.Show();
        }

        private void btn_GetToken_Click(object sender, EventArgs e)
        {
            addMsg("btn_GetToken_Click", "");
        }

        private void btn_SendUp_Click(object sender, EventArgs e)
        {
            addMsg("btn_SendUp_Click", "开始提交订单状态");
            addMsg("btn_SendUp_Click", "结束提交订单状态");
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The key value is compared as text; a match shows the form and starts a sync.
            if (Convert.ToString(e.KeyValue) == "2021")
            {
                this.Show();
                addMsg("开始同步", Convert.ToString(e.KeyValue));
                tsm_star_Click(null, null);
            }
        }

        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            this.Show();
        }

        private void tsm_downfile_Click(object sender, EventArgs e)
        {
            setDownFileFlag(false);
        }

        /// <summary>
        /// Logs the two server addresses from SysVar and, if the local t_SystemUrl has a row with
        /// FDataType 7, the FUrl of its first such row.
        /// </summary>
        private void tsm_hosturl_Click(object sender, EventArgs e)
        {
            addMsg("主服务器地址", SysVar.webServiceUrl);
            addMsg("会员服务器地址", SysVar.FMemberUrl);

            string sql = "Select * from t_SystemUrl where FDataType = 7";
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                addMsg("图片服务器地址", CommonFun.ConvertToString(dt.Rows[0]["FUrl"]));
            }
        }

        private void tsm_clearmsg_Click(object sender, EventArgs e)
        {
            richTextBox1.Invoke(new Action(() => { richTextBox1.Text = ""; }));
        }

        /// <summary>
        /// Only stops the timer and swaps the menu states; a worker already running carries on.
        /// When it finishes, startDataExchange sees Stop disabled and leaves the timer off.
        /// </summary>
        private void tsm_stop_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            timer1.Enabled = false;
            this.tsm_star.Enabled = true;
            this.tsm_stop.Enabled = false;
            this.progressBar1.Invoke(new Action(() =>
            {
                this.progressBar1.Value = 0;
            }));
        }

        private void tsm_star_Click(object sender, EventArgs e)
        {
            // Disabling Start marks the sync as running, which frmMain_FormClosing and
            // btExit_Click both check.
            this.tsm_star.Enabled = false;
            this.tsm_stop.Enabled = true;

            // Stopped before the worker starts, so no tick launches the same jobs during this
            // exchange.
            timer1.Stop();
            timer1.Enabled = false;

            DataExc_SetLog(DateTime.Now.ToString() + "  开始启动定时下载任务。\r\n");
            System.Threading.Thread td = new System.Threading.Thread(startDataExchange);
            td.Start();
        }

        /// <summary>
        /// Runs on the UI thread. For each local row with FHeaQ_EntryID above 0, it fetches the
        /// remote row whose FEntryID equals that value and copies its FDetailID into the local row.
        /// Rows with no remote match are left as they are. Refresh repaints the bar because the
        /// loop blocks the message loop.
        /// </summary>
        private void tsm_checktotal_Click(object sender, EventArgs e)
        {
            string sql = "select * from t_MemberTimeTotal where FHeaQ_EntryID > 0";
            DataTable dt = DataHelperLocal.GetDataTable(sql);
            progressBar1.Maximum = dt.Rows.Count;
            progressBar1.Value = 0;
            foreach (DataRow dr in dt.Rows)
            {
                progressBar1.Value = progressBar1.Value + 1;
                this.Refresh();
                sql = string.Format("Select * from t_MemberTimeTotal where FEntryID = {0}", CommonFun.ConvertToInt64(dr["FHeaQ_EntryID"]));
                DataTable dtPosData = SysWcfService.GetPosDataTableBySql(sql);
                if (dtPosData.Rows.Count > 0)
                {
                    DataRow drPosData = dtPosData.Rows[0];
                    sql = string.Format("update t_MemberTimeTotal set FDetailID = {0} where FEntryID = {1}",
                        CommonFun.ConvertToInt64(drPosData["FDetailID"]), CommonFun.ConvertToInt64(dr["FEntryID"]));
                    DataHelperLocal.ExecuteSQL(sql);
                }
            }
            MessageBox.Show("检验完成。");
        }

        private void tsm_ClearGoodsImg_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要清空图片下载记录?", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

            string sSql;
            // Sets FLastID and FLastTime to 0 on the t_DataExchange row whose FItemID is 18.
            sSql = "update t_DataExchange set FLastID = 0,FLastTime = 0 where FItemID = 18";
            DataHelperLocal.ExecuteSQL(sSql);
            if (MessageBox.Show("清空图片下载记录完成，要开始同步数据吗？", "请问：", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // Stop before Start leaves the timer and menu states consistent even when a sync is
            // already running, then starts a fresh exchange.
            tsm_stop_Click(null, null);
            tsm_star_Click(null, null);
        }

       

    }
}
