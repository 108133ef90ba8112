using System;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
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
    /// The devices of issue 12 (jobs 28-32) on their stand-ins: mobile-payment gateways, the LED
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

            public PtyDevice(SerialPort port)
            {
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

            /// <summary>What the POS has sent the device so far.</summary>
            public string Read()
            {
                byte[] buf = new byte[4096];
                int n = (int)read(master, buf, (IntPtr)buf.Length);
                return n > 0 ? Encoding.ASCII.GetString(buf, 0, n) : "";
            }

            public void Send(string s)
            {
                byte[] buf = Encoding.ASCII.GetBytes(s);
                Assert.Equal(buf.Length, (int)write(master, buf, (IntPtr)buf.Length));
            }

            public void Dispose()
            {
                close(master);
            }
        }

        // ---- 移动支付 ----------------------------------------------------------------------------

        [Fact]
        public void MobilePaymentPaidAtTheQueryIsSavedWithItsTradeNumber()
        {
            LoggedIn();
            // 支付设置: the TPay2 gateway. Its stand-in answers the payment unpaid; the query that
            // follows finds it paid.
            DataHelperLocal.ExecuteSQL("Update Parameter set mFPay_type = 4");
            TPaySDK.TPay2.TestPaidTradeNo = "T20261214001";
            try
            {
                using (frmSetBalance form = NewCheckout())
                {
                    Dialogs dialogs = new Dialogs().On<POS.MobilePay.frmMobilePay>(f =>
                    {
                        Get<TextBox>(f, "txtPayCode").Text = "134567890123456789";
                        Call(f, "button1_Click", null, EventArgs.Empty);
                    });
                    dialogs.Run(() => Call(form, "lbl_cash_Click", Get<Label>(form, "lbl_wechatpay"), EventArgs.Empty));
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    DataRow pay = Table("select * from Pr_PosPay").Rows[0];
                    Assert.Equal(9L, Convert.ToInt64(pay["POS_PayID"]));
                    Assert.Equal(8.5m, Convert.ToDecimal(pay["POS_PayJe"]));
                    Assert.Equal("T20261214001", pay["POS_Trace"]);
                }
            }
            finally
            {
                TPaySDK.TPay2.TestPaidTradeNo = null;
                SysVar.mbPay_type = 0;
            }
        }

        // ---- 顾显 (LED) --------------------------------------------------------------------------

        [Fact]
        public void LedShowsTheTotalOfTheSale()
        {
            LoggedIn();
            // 客显: a pole display on COM2; the login opens its port (SysClass.SetLedPara).
            DataHelperLocal.ExecuteSQL("Update Parameter set LED_Type = 1, LED_ComNeber = 1, LED_ComMode = 2");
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
                }
                finally
                {
                    SysVar.serialPort.Close();
                    SysVar.serialPort = null;
                }
            }
        }

        // ---- 电子秤 -------------------------------------------------------------------------------

        [Fact]
        public void WeighedGoodsTakeTheirQuantityFromTheScale()
        {
            LoggedIn();
            // 电子秤 of protocol 2 on COM3; 纯牛奶 is sold by weight.
            DataHelperLocal.ExecuteSQL("Update Parameter set mFScaleType = 2, mFScalePort = 'COM3', mFBaudRate = 9600");
            DataHelperLocal.ExecuteSQL("Update ProductK set FPriceMode = 1 where FItemID = 103");
            new SysClass().GetSysPara();
            using (frmMainWin main = new frmMainWin())
            {
                SerialPort comport = Get<SerialPort>(main, "comport");
                // Found open, the port is closed by the window's port setup (its open/close
                // toggle), which still takes the scale type; then the device is attached.
                using (new PtyDevice(comport))
                    new Dialogs().Run(main.Show);
                Assert.False(comport.IsOpen);
                using (PtyDevice scale = new PtyDevice(comport))
                {
                    scale.Send("S  1.250kg\r\nS  1.250kg\r\n");
                    // Mono never raises DataReceived; the handler is called as the event would.
                    Call(main, "port_DataReceived", comport, null);
                    Assert.Equal("1.250", Get<Label>(main, "lblScaleQty").Text);
                    Call(main, "AddDataRow", "6900000001035", 0, 1m);
                    DataRow line = ((DataTable)main.binDetail.DataSource).Rows[0];
                    Assert.Equal(1.25m, Convert.ToDecimal(line["mFQty"]));
                    Assert.Equal(4.38m, Math.Round(Convert.ToDecimal(line["mFActualAmount"]), 2));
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
                }
            }
            finally
            {
                File.Delete(sLayout);
                File.Delete(sLayout + ".txt");
                if (bNewDir) Directory.Delete(sDir);
            }
        }
    }
}
