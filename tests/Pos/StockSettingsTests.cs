using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using POS;
using Xunit;
using static Tests.Pos.FormTests;

namespace Tests.Pos
{
    /// <summary>
    /// Issue 11, jobs 21-27 as the main window runs them: stock query, promotions, mall orders,
    /// settings, clear data, the background exchange, logs and the small screens.
    /// </summary>
    [Collection("POS")]
    public class StockSettingsTests
    {
        /// <summary>
        /// The head-office stand-in on a free loopback port with a fresh store, the till pointed
        /// at it as the login points it (t_SystemUrl, the cashier's app id, the service status).
        /// </summary>
        private sealed class HeadOffice : IDisposable
        {
            private readonly Process process;

            public HeadOffice()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int iPort = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                string sStore = Path.Combine(Path.GetTempPath(), "ho-test-" + Guid.NewGuid().ToString("N") + ".db");
                process = Process.Start(new ProcessStartInfo("mono",
                    "HeadOffice.exe " + iPort + " \"" + sStore + "\"")
                {
                    WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                });
                process.StandardOutput.ReadLine();   // "head office listening on ..."
                DataHelperLocal.ExecuteSQL("UPDATE t_SystemUrl SET FUrl = 'http://127.0.0.1:" + iPort + "/' WHERE FDataType = 2");
                new SysClass().GetSystemUrl();
                SysVar.sWSStatus = false;
                SysWcfSevice.GetWSStatus();
                SysVar.sSystemAppID = KSSecurity.Security.Encrypt("1,100," + KSSecurity.Security.Encrypt("123456"));
            }

            public void Dispose()
            {
                process.Kill();
                process.WaitForExit();
                SysVar.sWSStatus = false;
            }
        }

        // ---- 21 库存查询 ------------------------------------------------------------------------

        [Fact]
        public void StockQueryListsTheShopsTotalsAndAddsThePickedItem()
        {
            LoggedIn();
            using (new HeadOffice())
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(main.Show);
                string[] listed = null;
                new Dialogs().On<frmStockTotalTime>(f =>
                {
                    DataGridView grid = Get<DataGridView>(f, "gridList");
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mFName"].Value + ":" + r.Cells["FQtyTime"].Value).ToArray();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["mFName"].Value == "方便面").Cells["mFName"];
                    Call(f, "frmGoods_KeyDown", f, new KeyEventArgs(Keys.F5));
                }).Run(() => Call(main, "A_SetMyKeyDown", 188));
                Assert.Contains("方便面:100", listed);
                Assert.Equal(7, listed.Length);
                DataTable lines = (DataTable)main.binDetail.DataSource;
                Assert.Equal(102L, Convert.ToInt64(lines.Rows.Cast<DataRow>().Single()["mFItemID"]));
                main.Close();
            }
        }
    }
}
