using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using POS;
using Xunit;
using static Tests.Pos.FormTests;

namespace Tests.Pos
{
    /// <summary>
    /// The devices on their stand-ins: mobile-payment gateways, the LED
    /// pole display and the scale on a pseudo-terminal, the label printer through Grid++.
    /// </summary>
    [Collection("POS")]
    public class DeviceTests
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// A serial device on a pseudo-terminal, played by the test. Mono cannot open a pty as a
        /// serial port (its Open sets DTR/RTS, which a pty has not), so the POS's SerialPort gets
        /// the POS end the way Open leaves it: Mono's own port stream on the open, raw device.
        /// </summary>
        private sealed class PtyDevice : IDisposable
        {
            [DllImport("libc")] private static extern int posix_openpt(int flags);
            [DllImport("libc")] private static extern int grantpt(int fd);
            [DllImport("libc")] private static extern int unlockpt(int fd);
            [DllImport("libc")] private static extern IntPtr ptsname(int fd);
            [DllImport("libc")] private static extern int open(string path, int flags);
            [DllImport("libc")] private static extern int close(int fd);
            [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
            [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
            [DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
            [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
            [DllImport("libc")] private static extern int tcsetattr(int fd, int when, byte[] termios);

            private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;
            private readonly int master;
            private readonly SerialPort port;

            public PtyDevice(SerialPort port)
            {
                this.port = port;
                master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
                Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
                int slave = open(Marshal.PtrToStringAnsi(ptsname(master)), O_RDWR | O_NOCTTY);
                byte[] termios = new byte[256];
                tcgetattr(slave, termios);
                cfmakeraw(termios);
                tcsetattr(slave, 0, termios);
                Type streamType = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
                object stream = FormatterServices.GetUninitializedObject(streamType);
                streamType.GetField("fd", All).SetValue(stream, slave);
                streamType.GetField("read_timeout", All).SetValue(stream, -1);
                streamType.GetField("write_timeout", All).SetValue(stream, -1);
                typeof(SerialPort).GetField("stream", All).SetValue(port, stream);
                typeof(SerialPort).GetField("is_open", All).SetValue(port, true);
            }

            /// <summary>What the POS has sent the device so far (the pty passes it on shortly).</summary>
            public string Read()
            {
                StringBuilder sb = new StringBuilder();
                byte[] buf = new byte[4096];
                for (int i = 0, iIdle = 0; i < 200 && iIdle < 10; i++)
                {
                    int n = (int)read(master, buf, (IntPtr)buf.Length);
                    if (n > 0)
                    {
                        sb.Append(Encoding.ASCII.GetString(buf, 0, n));
                        iIdle = 0;
                        continue;
                    }
                    if (sb.Length > 0) iIdle++;
                    System.Threading.Thread.Sleep(10);
                }
                return sb.ToString();
            }

            /// <summary>Sends s to the POS and waits until its port has it.</summary>
            public void Send(string s)
            {
                byte[] buf = Encoding.ASCII.GetBytes(s);
                Assert.Equal(buf.Length, (int)write(master, buf, (IntPtr)buf.Length));
                for (int i = 0; i < 200 && port.BytesToRead < buf.Length; i++)
                    System.Threading.Thread.Sleep(10);
            }

            public void Dispose()
            {
                close(master);
            }
        }

        // ---- 移动支付 ----------------------------------------------------------------------------

        /// <summary>
        /// WeChat Pay for the whole bill: the gateway's stand-in answers the payment unpaid and
        /// the query that follows paid; the bill is saved with the trade number (in the column the
        /// gateway's code puts it). Its refund is refused by the gateway, so no return bill is saved.
        /// </summary>
        [Theory]
        [InlineData(4, "POS_Trace")]    // TPay2
        [InlineData(9, "POS_POSID")]    // Caibo
        [InlineData(10, "POS_POSID")]   // XLFT 2.0
        public void MobilePaymentPaidAtTheQueryIsSavedWithItsTradeNumber(int iPayType, string sTradeNoColumn)
        {
            LoggedIn();
            // 支付设置: the gateway, and refunds allowed for 60 minutes.
            DataHelperLocal.ExecuteSQL("Update Parameter set mFPay_type = " + iPayType + ", mFMPayRtTime = 60");
            SetPaid(iPayType, "T20261214001");
            try
            {
                using (frmSetBalance form = NewCheckout())
                {
                    new Dialogs().On<POS.MobilePay.frmMobilePay>(f =>
                    {
                        Get<TextBox>(f, "txtPayCode").Text = "134567890123456789";
                        Call(f, "button1_Click", null, EventArgs.Empty);
                    }).Run(() => Call(form, "lbl_cash_Click", Get<Label>(form, "lbl_wechatpay"), EventArgs.Empty));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                DataRow pay = Table("select * from Pr_PosPay").Rows[0];
                Assert.Equal(9L, Convert.ToInt64(pay["POS_PayID"]));
                Assert.Equal(8.5m, Convert.ToDecimal(pay["POS_PayJe"]));
                Assert.Equal("T20261214001", pay[sTradeNoColumn]);

                using (frmMobilePay_Return refund = new frmMobilePay_Return(Convert.ToInt64(pay["MInterID"])))
                {
                    Dialogs dialogs = new Dialogs();
                    dialogs.Run(() => { refund.Show(); refund.DoOK(); });
                    Assert.Equal("8.50", Get<DataGridView>(refund, "gridList").Rows[0].Cells["POS_PayJe"].FormattedValue);
                    Assert.Equal(new[] { "移动退款失败" }, dialogs.Messages);
                    Assert.Equal(1, Table("select * from Pr_PosK").Rows.Count);
                }
            }
            finally
            {
                SetPaid(iPayType, null);
                SysVar.mbPay_type = 0;
            }
        }

        /// <summary>The stand-in gateway's test hook: its next query answers paid.</summary>
        private static void SetPaid(int iPayType, string sTradeNo)
        {
            if (iPayType == 4) TPaySDK.TPay2.TestPaidTradeNo = sTradeNo;
            if (iPayType == 9) TPaySDK.Caibo_WebPay.TestPaidTradeNo = sTradeNo;
            if (iPayType == 10) TPaySDK.XLFTPaySDK.TestPaidTradeNo = sTradeNo;
        }

        // ---- 顾显 (LED) --------------------------------------------------------------------------

        [Fact]
        public void CustomerDisplaysShowTheLinesAndTotalOfTheSale()
        {
            LoggedIn();
            // 客显: a pole display on COM2, which the login opens (SysClass.SetLedPara), and the
            // second screen.
            DataHelperLocal.ExecuteSQL(@"Update Parameter set LED_Type = 1, LED_ComNeber = 1, LED_ComMode = 2,
                mFCstShow_Flag = 1, mFCstShow_Left = 0, mFCstShow_Top = 0, mFCstShow_Width = 640, mFCstShow_Height = 480");
            new SysClass().SetLedPara();
            using (PtyDevice led = new PtyDevice(SysVar.serialPort))
            using (frmMainWin main = new frmMainWin())
            {
                try
                {
                    new Dialogs().Run(main.Show);
                    led.Read();
                    Call(main, "AddDataRow", "6900000001011", 0, 3m);
                    Assert.EndsWith("\u001bs2\u001bQA6.00\r", led.Read());
                    Assert.Equal("矿泉水", Get<DataGridView>(Program.frmCustShow, "gridPos").Rows[0].Cells["mFName"].FormattedValue);
                    Assert.Equal("6.00", Get<Label>(Program.frmCustShow, "lblDataSum").Text);
                }
                finally
                {
                    SysVar.serialPort.Close();
                    SysVar.serialPort = null;
                    Program.frmCustShow.Dispose();
                    Program.frmCustShow = null;
                }
            }
        }

        // ---- 电子秤 -------------------------------------------------------------------------------

        /// <summary>The two scale protocols the window parses, each with a frame of its kind.</summary>
        [Theory]
        [InlineData(1, "{0}\r\n")]
        [InlineData(2, "S{0,7}kg\r\n")]
        [InlineData(2, "ST ,+{0,7}kg\r\n")]
        public void WeighedGoodsTakeTheirQuantityFromTheScale(int iScaleType, string sFrame)
        {
            LoggedIn();
            // 电子秤 on COM3; 纯牛奶 is sold by weight.
            DataHelperLocal.ExecuteSQL("Update Parameter set mFScaleType = " + iScaleType + ", mFScalePort = 'COM3', mFBaudRate = 9600");
            DataHelperLocal.ExecuteSQL("Update ProductK set FPriceMode = 1 where FItemID = 103");
            new SysClass().GetSysPara();
            using (frmMainWin main = new frmMainWin())
            {
                SerialPort comport = Get<SerialPort>(main, "comport");
                // A port found open is only closed by the window's port setup (its toggle), which
                // takes the scale type and starts no retry of a failed open; then the scale is
                // attached.
                using (new PtyDevice(comport))
                    new Dialogs().Run(main.Show);
                Assert.False(comport.IsOpen);
                using (PtyDevice scale = new PtyDevice(comport))
                {
                    scale.Send(string.Format(sFrame + sFrame, "1.250"));
                    // Mono never raises DataReceived; the handler is called as the event would.
                    Call(main, "port_DataReceived", comport, null);
                    Assert.Equal("1.250", Get<Label>(main, "lblScaleQty").Text);
                    Call(main, "AddDataRow", "6900000001035", 0, 1m);
                    DataRow line = ((DataTable)main.binDetail.DataSource).Rows[0];
                    Assert.Equal(1.25m, Convert.ToDecimal(line["mFQty"]));
                    Assert.Equal(4.38m, Math.Round(Convert.ToDecimal(line["mFActualAmount"]), 2));
                    // The pan changes: 取重 puts the new weight on the line; 清零 clears the reading.
                    scale.Send(string.Format(sFrame + sFrame, "0.800"));
                    Call(main, "port_DataReceived", comport, null);
                    Click(main, "button2");
                    Assert.Equal(0.8m, Convert.ToDecimal(line["mFQty"]));
                    Click(main, "btnClearingZero");
                    Assert.Equal("0", Get<Label>(main, "lblScaleQty").Text);
                    comport.Close();
                }
            }
        }

        // ---- 标签打印 ----------------------------------------------------------------------------

        [Fact]
        public void LabelPrintOfTwoGoodsHandsBothToTheReport()
        {
            LoggedIn();
            // The label layout (打印设置 saves it under Report); the Grid++ stand-in writes what it
            // prints to the layout's name + ".txt".
            string sDir = Path.Combine(Application.StartupPath, "Report");
            bool bNewDir = !Directory.Exists(sDir);
            string sLayout = Path.Combine(sDir, "GoodsLable.grf");
            Directory.CreateDirectory(sDir);
            File.WriteAllText(sLayout, "");
            try
            {
                using (frmGoodsLabelPrint form = new frmGoodsLabelPrint())
                {
                    form.Show();
                    new Dialogs().On<frmGoodsMore>(f =>
                    {
                        DataTable goods = (DataTable)Get<DataGridView>(f, "gridList").DataSource;
                        goods.Rows[0]["FSelect"] = true;
                        goods.Rows[2]["FSelect"] = true;
                        Click(f, "btnOK");
                    }).Run(() => Click(form, "button2"));
                    Click(form, "button5");
                    string[] records = File.ReadAllLines(sLayout + ".txt").Skip(1).ToArray();
                    Assert.Equal(2, records.Length);
                    Assert.Contains("商品名称=矿泉水", records[0]);
                    Assert.Contains("商品条码=6900000001011", records[0]);
                    Assert.Contains("商品名称=纯牛奶", records[1]);
                    Assert.Contains("零售价=3.5", records[1]);
                    // 导出 (past its file dialog): the list as an Excel sheet, through NPOI.
                    string sXls = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
                    Assert.True(form.NPOIExportForDataGridview(new Dictionary<string, DataGridView> { { "商品标签打印", Get<DataGridView>(form, "DGV1") } }, sXls));
                    using (FileStream fs = File.OpenRead(sXls))
                        Assert.Equal("纯牛奶", new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheet("商品标签打印").GetRow(2).GetCell(3).StringCellValue);
                    File.Delete(sXls);
                }
            }
            finally
            {
                File.Delete(sLayout);
                File.Delete(sLayout + ".txt");
                if (bNewDir) Directory.Delete(sDir);
            }
        }

        [Fact]
        public void TheHalfKiloPriceLeavesGoodsSoldByThePiece()
        {
            LoggedIn();
            // 纯牛奶 as scale goods sold by the piece (price mode 2); only mode 1 is priced per 斤.
            DataHelperLocal.ExecuteSQL("Update ProductK set FPriceMode = 2 where FItemID = 103");
            // 矿泉水 priced by weight, its retail price adjusted to 1.60.
            DataHelperLocal.ExecuteSQL("Update ProductK set FPriceMode = 1 where FItemID = 101");
            DataHelperLocal.ExecuteSQL(string.Format(@"INSERT INTO y_AdjPriceDetail (MEntryID, FDatatype, FStockID, FState, FStarTime, FEndTime, FGoodID, FPrice, FCorpID)
                VALUES (1, 13, {0}, 1, '2000-01-01 00:00:00', '2099-12-31 00:00:00', 101, 1.60, {1})", SysVar.iStockID, SysVar.iCorpID));
            SysVar.bAdjustPriceFlag = true;
            using (frmGoodsLabelPrint form = new frmGoodsLabelPrint())
            {
                form.Show();
                Get<CheckBox>(form, "cbUnit").Checked = true;
                new Dialogs().On<frmGoodsMore>(f =>
                {
                    DataTable goods = (DataTable)Get<DataGridView>(f, "gridList").DataSource;
                    goods.Rows[0]["FSelect"] = true;
                    goods.Rows[2]["FSelect"] = true;
                    Click(f, "btnOK");
                }).Run(() => Click(form, "button2"));
                DataRow milk = Get<DataTable>(form, "modelDt").Rows[1];
                Assert.Equal(3.5m, Convert.ToDecimal(milk["lsj"]));
                Assert.Equal("盒", milk["mFUnitName"]);
                DataRow water = Get<DataTable>(form, "modelDt").Rows[0];
                Assert.Equal(0.8m, Convert.ToDecimal(water["lsj"]));
                // Turned off, the adjusted price comes back.
                Get<CheckBox>(form, "cbUnit").Checked = false;
                Assert.Equal(1.6m, Convert.ToDecimal(water["lsj"]));
            }
            SysVar.bAdjustPriceFlag = false;
        }

        // ---- AI 识别 -----------------------------------------------------------------------------

        /// <summary>
        /// The recognition engine's stand-in (stubs/AIEngine/aiengine.py) on free loopback ports,
        /// with a state file of its own; the POS's engine address points at it meanwhile.
        /// </summary>
        private sealed class AiEngine : IDisposable
        {
            private readonly Process process;
            private readonly string sUrl = frmGoodsAIList.url;
            private readonly string sState = Path.GetTempFileName();

            public AiEngine()
            {
                string sDir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(sDir, "stubs", "AIEngine", "aiengine.py")))
                    sDir = Path.GetDirectoryName(sDir);
                int iHttp = HeadOfficeServer.FreePort(), iTcp = HeadOfficeServer.FreePort();
                File.Delete(sState);
                process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --http {1} --tcp {2} --state \"{3}\"",
                    Path.Combine(sDir, "stubs", "AIEngine", "aiengine.py"), iHttp, iTcp, sState)) { UseShellExecute = false, RedirectStandardOutput = true });
                for (int i = 0; i < 100; i++)
                {
                    try { new TcpClient("127.0.0.1", iHttp).Close(); break; }
                    catch (SocketException) { System.Threading.Thread.Sleep(100); }
                }
                frmGoodsAIList.url = "http://127.0.0.1:" + iHttp;
            }

            public void Dispose()
            {
                frmGoodsAIList.url = sUrl;
                process.Kill();
                process.WaitForExit();
                File.Delete(sState);
            }
        }

        [Fact]
        public void AiRecognitionOffersTheGoodsTheCashierConfirmed()
        {
            LoggedIn();
            // AI 识别 by the HTTP engine, with its own goods list; 纯牛奶 is sold by weight.
            DataHelperLocal.ExecuteSQL("Update t_SystemPara set FAI_Type = 2, FAIGoodsListType = 1");
            DataHelperLocal.ExecuteSQL("Update ProductK set FPriceMode = 1 where FItemID = 103");
            new SysClass().GetSysPara();
            using (new AiEngine())
            using (frmMainWin main = new frmMainWin())
            {
                new Dialogs().Run(() => { main.Show(); Call(main, "btn_Zeroing_Click", null, EventArgs.Empty); });
                frmGoodsAIList ai = Get<frmGoodsAIList>(main, "mFrmGoodsAIList");
                ControlLib.ksPageGroupXp goods = Get<ControlLib.ksPageGroupXp>(ai, "pcGoods");
                // The engine knows no goods yet; the cashier looks the goods up and picks it,
                // which sells it and tells the engine.
                Call(ai, "btnFiler_Click", null, EventArgs.Empty);
                Assert.Equal(0, goods.DataSource.Rows.Count);
                ai.txtKey.Text = "牛";
                new Dialogs().Run(() => ai.ItemClick("103", 3));
                Assert.Equal("纯牛奶", ((DataTable)main.binDetail.DataSource).Rows[0]["mFName"]);
                Call(ai, "btnFiler_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "纯牛奶" }, goods.DataSource.Rows.Cast<DataRow>().Select(r => r["prmc"]));
                ai.Dispose();
                main.Hide();
            }
        }
    }
}
