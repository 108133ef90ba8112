using System;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// 银行卡刷卡: sends the amount to the bank-card terminal on the serial port set in 参数设置
    /// (COM + SysVar.IPComPort; baud rate and time-out from Parameter.mFUPOSComBaudRate and
    /// mFUPOSComTimeOut) and waits for the terminal's answer. An approved answer is kept whole in
    /// sUnitPayInfo, which the callers cut up by position: card number 4-13, card type 14-23
    /// (GBK, so each Chinese character shifts the later fields one place left), reference number
    /// 24-35, trace number 58-63.
    /// The code holds no vendor specification, so the wire format is this one: the request is
    /// "00" (sale) + the amount in fen as 12 digits + CR LF, in GBK; the answer is one line in GBK
    /// whose first two characters are the answer code, "00" meaning approved.
    /// </summary>
    public partial class frmSetBankCard : BaseForm.BaseForm
    {
        public string sUnitPayInfo = "";

        private decimal dAmount = 0;
        private SerialPort comPort = null;
        private bool isSending = false;

        public frmSetBankCard(string sAmount)
        {
            InitializeComponent();
            dAmount = CommFunc.ConvertDBNullToDecimal(sAmount);
            txtAmount.Text = dAmount.ToString("#0.00");
        }

        /// <summary>
        /// The request goes out as soon as the dialog is up. A port that cannot be opened ends the
        /// dialog with Cancel.
        /// </summary>
        protected override void FormShowed(object sender, EventArgs e)
        {
            base.FormShowed(sender, e);
            try
            {
                comPort = A_OpenTerminal();
            }
            catch (Exception ex)
            {
                MessageBox.Show("银行卡POS机串口打开失败：" + ex.Message, "提示");
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            A_SendToTerminal();
        }

        /// <summary>
        /// Opens the terminal's port with the settings from 参数设置; the caller closes it.
        /// </summary>
        internal static SerialPort A_OpenTerminal()
        {
            int iBaudRate = 9600;
            int iTimeOut = 60;
            DataTable dt = DataHelperLocal.GetDataTable("SELECT mFUPOSComBaudRate, mFUPOSComTimeOut FROM Parameter");
            if (dt != null && dt.Rows.Count > 0)
            {
                if (CommFunc.ConvertDBNullToInt32(dt.Rows[0]["mFUPOSComBaudRate"]) > 0)
                    iBaudRate = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["mFUPOSComBaudRate"]);
                if (CommFunc.ConvertDBNullToInt32(dt.Rows[0]["mFUPOSComTimeOut"]) > 0)
                    iTimeOut = CommFunc.ConvertDBNullToInt32(dt.Rows[0]["mFUPOSComTimeOut"]);
            }
            SerialPort port = new SerialPort("COM" + SysVar.IPComPort.ToString(), iBaudRate, Parity.None, 8, StopBits.One);
            port.Encoding = Encoding.GetEncoding(936);
            port.NewLine = "\n";
            port.ReadTimeout = iTimeOut * 1000;
            port.WriteTimeout = 5000;
            port.Open();
            port.DiscardInBuffer();
            return port;
        }

        /// <summary>
        /// Writes the sale request and returns the answer line; a time-out or a closed port
        /// throws.
        /// </summary>
        internal static string A_Exchange(SerialPort port, decimal dPayAmount)
        {
            long iFen = (long)Math.Round(dPayAmount * 100, 0);
            port.Write("00" + iFen.ToString("D12") + "\r\n");
            return port.ReadLine().TrimEnd('\r');
        }

        /// <summary>
        /// Runs the exchange on a worker thread so the dialog stays live; A_SetResult takes the
        /// answer back on the UI thread.
        /// </summary>
        private void A_SendToTerminal()
        {
            if (isSending || comPort == null) return;
            isSending = true;
            btnRetry.Enabled = false;
            lbl_msg.Text = "请在POS机上刷卡，等待POS机返回......";
            SerialPort port = comPort;
            Thread thread = new Thread(delegate ()
            {
                string sReply = "";
                string sErr = "";
                try
                {
                    sReply = A_Exchange(port, dAmount);
                }
                catch (Exception ex)
                {
                    sErr = ex is TimeoutException ? "POS机无响应，请重试。" : ex.Message;
                }
                if (this.IsDisposed || !this.IsHandleCreated) return;
                try
                {
                    this.BeginInvoke(new Action(delegate () { A_SetResult(sReply, sErr); }));
                }
                catch (InvalidOperationException)
                {
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void A_SetResult(string sReply, string sErr)
        {
            isSending = false;
            btnRetry.Enabled = true;
            if (sErr != "")
            {
                lbl_msg.Text = "刷卡失败：" + sErr;
                return;
            }
            if (sReply.Length < 2 || sReply.Substring(0, 2) != "00")
            {
                lbl_msg.Text = "刷卡失败：" + sReply;
                return;
            }
            sUnitPayInfo = sReply;
            A_ClosePort();
            this.DialogResult = DialogResult.OK;
        }

        private void A_ClosePort()
        {
            try
            {
                if (comPort != null && comPort.IsOpen) comPort.Close();
            }
            catch
            {
            }
            comPort = null;
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            A_SendToTerminal();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmSetBankCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 27) this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Closing the port also ends a read still waiting on the worker thread.
        /// </summary>
        private void frmSetBankCard_FormClosed(object sender, FormClosedEventArgs e)
        {
            A_ClosePort();
        }
    }
}
