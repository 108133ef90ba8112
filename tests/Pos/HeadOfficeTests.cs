using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using POS;
using POS.Models;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// The head office stand-in (stubs/HeadOffice, copied beside the tests) run as a child process
    /// on a free loopback port with a store of its own.
    /// </summary>
    public sealed class HeadOfficeServer : IDisposable
    {
        public readonly string Url;
        private readonly Process process;
        private readonly string sStore;

        public HeadOfficeServer()
        {
            int iPort = FreePort();
            Url = "http://127.0.0.1:" + iPort + "/";
            sStore = Path.Combine(Path.GetTempPath(), "ho-test-" + Guid.NewGuid().ToString("N") + ".db");
            string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HeadOffice.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + sExe + "\" " + iPort + " \"" + sStore + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.BeginOutputReadLine();
            for (DateTime end = DateTime.Now.AddSeconds(30); ; Thread.Sleep(200))
            {
                try
                {
                    using (WebResponse r = WebRequest.Create(Url + "Interfaces/POSWebServiceEx.asmx").GetResponse()) return;
                }
                catch (WebException)
                {
                    if (process.HasExited || DateTime.Now > end) throw new InvalidOperationException("the head office stand-in did not start");
                }
            }
        }

        /// <summary>A loopback port that no one listens on now, for a server a test starts.</summary>
        public static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int iPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return iPort;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit();
            File.Delete(sStore);
            File.Delete(Path.ChangeExtension(sStore, ".log"));
        }
    }

    /// <summary>
    /// The till's head office jobs against the stand-in, through the till's own service clients:
    /// sign-in, the goods download, the shift upload and a member recharge.
    /// </summary>
    [Collection("POS")]
    public class HeadOfficeTests : IClassFixture<HeadOfficeServer>
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly HeadOfficeServer server;

        public HeadOfficeTests(HeadOfficeServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// A fresh till database upgraded as at the login window, with its service addresses on the
        /// stand-in, and cashier 1001 signed in.
        /// </summary>
        private void Till()
        {
            TestDb.Create();
            new SysAutoUpdate().DataBaseUpgrade();
            SQLiteParameter[] url = { new SQLiteParameter("@Url", server.Url) };
            DataHelperLocal.ExecuteSQL("UPDATE t_SystemUrl SET FUrl = replace(FUrl, 'http://127.0.0.1:8765/', @Url)", url);
            DataHelperLocal.ExecuteSQL("UPDATE t_SystemUrlMain SET FUrl = replace(FUrl, 'http://127.0.0.1:8765/', @Url)", url);
            SysClass sys = new SysClass();
            sys.GetSysPara();
            sys.GetSystemUrl();
            SysVar.iUserID = 1;
            SysVar.iCorpID = 100;
            SysVar.iClassID = 0;
            SysVar.sSystemAppID = KSSecurity.Security.Encrypt("1,100," + KSSecurity.Security.Encrypt("123456"));
            SysVar.sWSStatus = false;
            Assert.True(SysWcfSevice.GetWSStatus());
        }

        private static object Scalar(string sSql)
        {
            return DataHelperLocal.GetDataTable(sSql).Rows[0][0];
        }

        /// <summary>The login's fetch of a user from the head office; the message boxes it shows come back in texts.</summary>
        private static bool LoginFromServer(string sUser, string sPassword, out List<string> texts)
        {
            List<string> shown = new List<string>();
            bool bOK = false;
            using (frmLogin login = new frmLogin())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.Tag == null).ToList())
                    {
                        f.Tag = "seen";
                        shown.Add((string)f.GetType().GetField("msgbox_text", All).GetValue(f));
                        f.BeginInvoke(new Action(f.Close));
                    }
                };
                timer.Start();
                object[] args = { sUser, sPassword, "TESTDISK", false };
                bOK = (bool)typeof(frmLogin).GetMethod("GetUserDataFromRmo", All).Invoke(login, args);
            }
            texts = shown;
            return bOK;
        }

        [Fact]
        public void LoginOfACashierTheTillLacksWritesTheUserAndTheShopsFromTheServer()
        {
            Till();
            List<string> texts;
            Assert.True(LoginFromServer("1002", "123456", out texts), string.Join(" | ", texts));
            DataRow user = DataHelperLocal.GetDataTable("SELECT haID, hamc, password, FCorpID FROM handlers WHERE hazdm = '1002'").Rows[0];
            Assert.Equal("王强", user["hamc"]);
            Assert.Equal(KSSecurity.Security.Encrypt("123456"), user["password"]);
            Assert.Equal("二号门店", Scalar("SELECT stmc FROM Storage WHERE stid = 2"));
            Assert.Equal(server.Url + "Interfaces/PosWebServiceVip.asmx", Scalar("SELECT FUrl FROM t_SystemUrl WHERE FDataType = 8"));
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheServersMessage()
        {
            Till();
            List<string> texts;
            Assert.False(LoginFromServer("1001", "654321", out texts));
            Assert.Equal(new[] { "密码错误！" }, texts);
            Assert.Equal(KSSecurity.Security.Encrypt("123456"), Scalar("SELECT password FROM handlers WHERE hazdm = '1001'"));
        }

        [Fact]
        public void TheGoodsDownloadBringsAnItemTheTillLacks()
        {
            Till();
            Assert.Equal(0L, Scalar("SELECT count(*) FROM ProductK WHERE prtm = '6900000000042'"));
            DataSet ds = SysWcfSevice.GetPosBaseInfoDs(1, 0);
            Assert.True(SysGoodsService.SetPosBase_Goods(ds, 1, true));
            Assert.Equal("面包", Scalar("SELECT prmc FROM ProductK WHERE prtm = '6900000000042'"));
            Assert.True(Convert.ToInt64(Scalar("SELECT FLastTime FROM t_DataExchange WHERE FItemID = 1")) > 0);
        }

        [Fact]
        public void AnUploadedShiftComesBackWithTheServersID()
        {
            Till();
            DataHelperLocal.ExecuteSQL(@"INSERT INTO Pr_PosClass(KInterID, ClassBillNo, CLczyID, FStockID, BeginTime, ClassDate, FBoxBeginAmount, FCorpID, K_UpBz)
                VALUES(1, 'BC202401010001', 1, 1, '2024-01-01 08:00:00', '2024-01-01', 100, 100, 0)");
            Assert.True(SysDataService.A_UpPosClass());
            DataRow local = DataHelperLocal.GetDataTable("SELECT K_UpBz, FHeaQ_InterID FROM Pr_PosClass WHERE KInterID = 1").Rows[0];
            Assert.Equal(1L, Convert.ToInt64(local["K_UpBz"]));
            DataTable remote = SysWcfSevice.GetPosDataTableBySql("SELECT KInterID FROM y_Pos_Class WHERE FBillNo = 'BC202401010001'");
            Assert.Equal(Convert.ToInt64(remote.Rows[0]["KInterID"]), Convert.ToInt64(local["FHeaQ_InterID"]));
        }

        [Fact]
        public void ARechargeRaisesTheMembersBalanceAtTheServer()
        {
            Till();
            decimal dBefore = Convert.ToDecimal(SysWcfSevice.GetPosMemberInfo("8002").Rows[0]["FAmount"]);
            DataHelperLocal.ExecuteSQL("INSERT INTO VIP_SpareJe(KInterID, mVIPID, mVIPSpareJe, mDatatype) VALUES(7, 2, 100, 1)");
            MemberRechargeModel model = new MemberRechargeModel
            {
                iVipID = 2, sBillOrderID = 70001, iDataType = 1, iPayID = 0, dAmount = 100, dGiveAmt = 10, mSpareID = 7, KInterID = 7, mMemberNo = "8002"
            };
            string sThread = "";
            DataTable dt = SysWcfSeviceMember.SetMemberRecharge(model, ref sThread, "CZ0001");
            Assert.Equal(dBefore + 110, Convert.ToDecimal(dt.Rows[0]["FAmount"]));
            Assert.Equal(dBefore + 110, Convert.ToDecimal(SysWcfSevice.GetPosMemberInfo("8002").Rows[0]["FAmount"]));
        }
    }
}
