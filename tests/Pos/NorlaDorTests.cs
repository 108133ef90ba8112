using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using POS;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// NorlaDor, the data console, against the head office stand-in: the base-data download, the
    /// sales upload, the upload a message from the till starts, the 校验次卡库存 and 下载升级包 menus.
    /// </summary>
    [Collection("POS")]
    public class NorlaDorTests : IClassFixture<HeadOfficeServer>
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly HeadOfficeServer server;

        public NorlaDorTests(HeadOfficeServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// A fresh till database, upgraded, with its service addresses on the stand-in and cashier
        /// 1001 kept as the last user signed in (as the login keeps it), read in as the console
        /// reads it.
        /// </summary>
        private void Till()
        {
            TestDb.Create();
            new SysAutoUpdate().DataBaseUpgrade();
            SQLiteParameter[] url = { new SQLiteParameter("@Url", server.Url) };
            DataHelperLocal.ExecuteSQL("UPDATE t_SystemUrl SET FUrl = replace(FUrl, 'http://127.0.0.1:8765/', @Url)", url);
            DataHelperLocal.ExecuteSQL("UPDATE t_DataExchange SET FLastID = 1 WHERE FTableName = 'GoodLocaImg'");
            SysVar.sWSStatus = false;
            NorlaDor.SysClass.GetSysPara(null);
        }

        private static object Scalar(string sSql)
        {
            return DataHelperLocal.GetDataTable(sSql).Rows[0][0];
        }

        private static object Remote(string sSql)
        {
            DataTable dt = SysWcfSevice.GetPosDataTableBySql(sSql);
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }

        /// <summary>An open shift and a sale of two lines paid in cash, saved as the till saves them.</summary>
        private static void SaveBill(int iBill, string sBillNo)
        {
            DataHelperLocal.ExecuteSQL(@"INSERT OR IGNORE INTO Pr_PosClass(KInterID, ClassBillNo, CLczyID, FStockID, BeginTime, ClassDate,
                FBoxBeginAmount, FCorpID, K_UpBz, FHeaQ_InterID, FOffWorkFlag, FHeaQ_OffWorkFlag, mClassItemID, FVIPSpareAmount, FDepositFlag)
                VALUES(1, 'BC0001', 1, 1, datetime('now','localtime'), date('now','localtime'), 100, 100, 0, 0, 0, 0, 0, 0, 0)");
            SQLiteParameter[] p = { new SQLiteParameter("@ID", iBill), new SQLiteParameter("@No", sBillNo) };
            DataHelperLocal.ExecuteSQL(@"INSERT INTO Pr_PosK(KInterID, K_UpBz, PBillNo, PAmount, PRealAmount, PDiscount, PDisAmount, PReduceAmount,
                PPayAmount, PChangeAmount, PPOSDate, PPOSTime, PStID, mczyID, mywyID, mposID, mVIP_ID, mClassID, mClassInfoID, mPayTypeID,
                VIP_Integral, FHeaQ_InterID, FSourceInterID, FQty, FCorpID, FTimeStamp)
                VALUES(@ID, 0, @No, 8.5, 8.5, 1, 0, 0, 10, 1.5, date('now','localtime'), datetime('now','localtime'), 1, 1, 0, 0, 0, 1, 0, 0,
                0, 0, 0, 3, 100, 1);
                INSERT INTO Pr_PosMx(MInterID, mEntryNO, mFItemID, mFQty, mFPrice, mFDiscount, mFActualPrice, mFAmount, mFActualAmount, mFDataType, mFUnitXS)
                VALUES(@ID, 1, 101, 2, 2, 100, 2, 4, 4, 0, 1), (@ID, 2, 102, 1, 4.5, 100, 4.5, 4.5, 4.5, 0, 1);
                INSERT INTO Pr_PosPay(MInterID, POS_PayID, POS_PayJe, FPayAmount, FPayIndex) VALUES(@ID, 0, 8.5, 10, 0)", p);
        }

        /// <summary>
        /// The console's window as it starts, with its timer stopped so that no job starts on its
        /// own, and the message filter the window registered (under Mono the filters are kept in
        /// Application.message_filters), which is taken off again.
        /// </summary>
        private static NorlaDor.frmMain StartConsole(out IMessageFilter filter)
        {
            NorlaDor.frmMain main = new NorlaDor.frmMain();
            ((System.Timers.Timer)typeof(NorlaDor.frmMain).GetField("timer1", All).GetValue(null)).Stop();
            ArrayList filters = (ArrayList)typeof(Application).GetField("message_filters", All).GetValue(null);
            filter = filters.Cast<IMessageFilter>().Last(f => f.GetType().DeclaringType == typeof(NorlaDor.frmMain));
            Application.RemoveMessageFilter(filter);
            return main;
        }

        [Fact]
        public void TheDownloadWritesGoodsAndMembersAndMovesTheWatermarks()
        {
            Till();
            List<string> log = new List<string>();
            NorlaDor.PosDataExchange exchange = new NorlaDor.PosDataExchange();
            exchange.SetLog += log.Add;
            exchange.A_SynData();
            Assert.Equal("面包", Scalar("SELECT prmc FROM ProductK WHERE prtm = '6900000000042'"));
            Assert.Equal("张三", Scalar("SELECT UserName FROM VIP_UserInfo WHERE CardNo = '8001'"));
            Assert.Equal(Convert.ToInt64(Remote("SELECT max(FModifyTime) FROM t_Goods")), Convert.ToInt64(Scalar("SELECT FLastTime FROM t_DataExchange WHERE FItemID = 1")));
            Assert.Equal(Convert.ToInt64(Remote("SELECT max(FModifyTime) FROM t_Member")), Convert.ToInt64(Scalar("SELECT FLastTime FROM t_DataExchange WHERE FItemID = 9")));
            Assert.DoesNotContain("出错", string.Concat(log));
        }

        [Fact]
        public void ASyncAfterTheTillsFirstLoginAsksTheHeadOfficeAsThatUser()
        {
            Till();
            NorlaDor.PosDataExchange exchange = new NorlaDor.PosDataExchange();
            exchange.A_SynData();
            // The console read the parameters before the till's first login; a goods class is
            // missing, so the sync's class check asks the head office's store for it.
            SysVar.sSystemAppID = "";
            DataHelperLocal.ExecuteSQL("DELETE FROM ProductLb WHERE LB_ID = 2");
            exchange.A_SynData();
            Assert.Equal("饮料", Scalar("SELECT LB_mc FROM ProductLb WHERE LB_ID = 2"));
        }

        [Fact]
        public void AnUploadSendsEachUnsentBillOnceAndRecordsTheServersId()
        {
            Till();
            SaveBill(1, "XS0001");
            SaveBill(2, "XS0002");
            NorlaDor.PosDataExchange exchange = new NorlaDor.PosDataExchange();
            exchange.A_UpLoadData();
            foreach (string sBillNo in new[] { "XS0001", "XS0002" })
            {
                DataRow bill = DataHelperLocal.GetDataTable("SELECT K_UpBz, FHeaQ_InterID FROM Pr_PosK WHERE PBillNo = '" + sBillNo + "'").Rows[0];
                long lRemote = Convert.ToInt64(Remote("SELECT KInterID FROM y_Pos_Master WHERE FBillNo = '" + sBillNo + "'"));
                Assert.Equal(1L, Convert.ToInt64(bill["K_UpBz"]));
                Assert.Equal(lRemote, Convert.ToInt64(bill["FHeaQ_InterID"]));
                Assert.Equal(2L, Remote("SELECT count(*) FROM y_Pos_Detail WHERE MInterID = " + lRemote));
                Assert.Equal(8.5, Convert.ToDouble(Remote("SELECT sum(mFAmount) FROM y_Pos_Pay WHERE MInterID = " + lRemote)));
            }

            // The head office forgets them; the next upload sends neither again.
            Remote("DELETE FROM y_Pos_Master");
            exchange.A_UpLoadData();
            Assert.Equal(0L, Remote("SELECT count(*) FROM y_Pos_Master"));
        }

        [Fact]
        public void AMessageFromTheTillStartsAnUpload()
        {
            Till();
            SaveBill(1, "XS0001");
            IMessageFilter filter;
            using (NorlaDor.frmMain main = StartConsole(out filter))
            {
                Message msg = Message.Create(main.Handle, 0x8013, IntPtr.Zero, IntPtr.Zero);
                Assert.True(filter.PreFilterMessage(ref msg));
                for (DateTime end = DateTime.Now.AddSeconds(30); SysVar.FUpPosData && DateTime.Now < end; )
                    Thread.Sleep(100);
            }
            object remote = Remote("SELECT KInterID FROM y_Pos_Master WHERE FBillNo = 'XS0001'");
            Assert.NotNull(remote);
            Assert.Equal(Convert.ToInt64(remote), Convert.ToInt64(Scalar("SELECT FHeaQ_InterID FROM Pr_PosK WHERE KInterID = 1")));
        }

        [Fact]
        public void CheckTimedCardsTakesTheCardIdFromTheServer()
        {
            Till();
            DataHelperLocal.ExecuteSQL(@"INSERT INTO t_MemberTimeTotal(FEntryID, FCorpID, FStockID, FGoodsID, FMemberID, FMemberTimeID, FDetailID,
                FStartDate, FEndDate, FQty, FPrice, FHeaQ_EntryID) VALUES(7, 100, 1, 0, 1, 1, 0, date('now'), date('now','+1 year'), 5, 10, 1)");
            List<string> texts = new List<string>();
            IMessageFilter filter;
            using (NorlaDor.frmMain main = StartConsole(out filter))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.Tag == null).ToList())
                    {
                        f.Tag = "seen";
                        texts.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                        f.BeginInvoke(new Action(f.Close));
                    }
                };
                timer.Start();
                typeof(NorlaDor.frmMain).GetMethod("tsm_checktotal_Click", All).Invoke(main, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(new[] { "检验完成。" }, texts);
            Assert.Equal(Convert.ToInt64(Remote("SELECT FDetailID FROM t_MemberTimeTotal WHERE FEntryID = 1")),
                Convert.ToInt64(Scalar("SELECT FDetailID FROM t_MemberTimeTotal WHERE FEntryID = 7")));
        }

        /// <summary>
        /// The upgrade server as the README serves it: a folder with VelleRa20/version.json and the
        /// package, under python3 -m http.server on a free port that Set.Ini names (with no package
        /// name: the console writes it at its start).
        /// </summary>
        [Fact]
        public void TheUpgradeMenuFetchesThePackageFromTheServerOfSetIni()
        {
            Till();
            string sRoot = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sRoot, "VelleRa20"));
            File.WriteAllText(Path.Combine(sRoot, "VelleRa20", "version.json"), "{\"version\":\"20990101001\",\"file\":\"VelleRa20.zip\"}");
            byte[] package = { 80, 75, 5, 6, 1, 2, 3 };
            File.WriteAllBytes(Path.Combine(sRoot, "VelleRa20", "VelleRa20.zip"), package);
            int iPort = HeadOfficeServer.FreePort();
            Process http = Process.Start(new ProcessStartInfo("python3", "-m http.server " + iPort + " --bind 127.0.0.1")
            {
                WorkingDirectory = sRoot, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            http.BeginOutputReadLine();
            http.BeginErrorReadLine();
            string sIni = Path.Combine(Application.StartupPath, "Set.Ini");
            string sDir = Path.Combine(Application.StartupPath, "DownLoad");
            bool bNewDir = !Directory.Exists(sDir);
            File.WriteAllText(sIni, "[FilesUpdate]\r\nhttps=http://127.0.0.1:" + iPort + "/\r\n");
            try
            {
                for (DateTime end = DateTime.Now.AddSeconds(10); ; Thread.Sleep(100))
                    try { new WebClient().DownloadString("http://127.0.0.1:" + iPort + "/"); break; }
                    catch (WebException) when (DateTime.Now < end) { }
                IMessageFilter filter;
                using (NorlaDor.frmMain main = StartConsole(out filter))
                {
                    Assert.NotEqual(IntPtr.Zero, main.Handle);   // the progress bar's Invoke needs it
                    typeof(NorlaDor.frmMain).GetField("bAutoStar", All).SetValue(main, false);
                    typeof(NorlaDor.frmMain).GetMethod("frmMain_Shown", All).Invoke(main, new object[] { main, EventArgs.Empty });
                    typeof(NorlaDor.frmMain).GetMethod("tsm_downfile_Click", All).Invoke(main, new object[] { null, EventArgs.Empty });
                    for (DateTime end = DateTime.Now.AddSeconds(30); SysVar.DownFileFlag && DateTime.Now < end; Thread.Sleep(50))
                        Application.DoEvents();
                }
                Assert.Equal(package, File.ReadAllBytes(Path.Combine(sDir, "VelleRa20.zip")));
            }
            finally
            {
                http.Kill();
                File.Delete(sIni);
                File.Delete(Path.Combine(sDir, "VelleRa20.zip"));
                if (bNewDir && Directory.Exists(sDir)) Directory.Delete(sDir, true);
                Directory.Delete(sRoot, true);
            }
        }
    }
}
