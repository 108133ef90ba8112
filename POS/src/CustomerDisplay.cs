/*
 * Drives a customer-facing display over a serial port shared through SysVar.serialPort. OpenPort
 * creates and opens that port from the configured name and baud rate, and it must succeed before
 * DisplayData writes escape sequences to it.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace POS
{
    public class CustomerDisplay
    {
        public static void OpenPort()
        {
            try
            {
                if (SysVar.serialPort == null)
                {
                    SysVar.serialPort = new SerialPort();
                }
                // Settings are applied only when the port is closed, so a changed port name or
                // baud rate takes effect only after it is closed.
                if (!SysVar.serialPort.IsOpen)
                {
                    SysVar.serialPort.PortName = SysVar.sLedPortName;
                    // A non-numeric baud rate or a failed Open throws, and the empty catch
                    // swallows it, leaving the port closed without any message.
                    SysVar.serialPort.BaudRate = int.Parse(SysVar.sLedBaudRate);
                    SysVar.serialPort.StopBits = StopBits.One;
                    SysVar.serialPort.DataBits = 8;
                    SysVar.serialPort.Open();
                }
            }
            catch (System.Exception )
            {
            }
        }

        public static void DisplayData(string data, int DispiayType)
        {
            try
            {
                SysVar.serialPort.DiscardInBuffer();
                // Sends character 27, character 115, then the decimal digits of the display type;
                // for example, type 2 gives the three characters 27, 115 and '2'.
                string Devicetype = ((char)27).ToString() + ((char)115).ToString() + DispiayType.ToString();
                SysVar.serialPort.Write(Devicetype);
                if (!string.IsNullOrEmpty(data))
                {
                    // Skipped for null or empty data. Otherwise the text is framed between the 27,
                    // 0x51, 0x41 prefix and a carriage return.
                    Devicetype = string.Concat(new string[] { ((char)27).ToString(), ((char)0x51).ToString(), ((char)0x41).ToString(), data.ToString(), ((char)13).ToString() });
                    SysVar.serialPort.Write(Devicetype);
                }
            }
            catch (System.Exception ex)
            {
                // This also catches the null reference raised when OpenPort never created the
                // port.
                MessageBox.Show("顾显出错：" + ex.Message);
            }
        }
    }
}
