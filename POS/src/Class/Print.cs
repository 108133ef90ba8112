using System.IO;
using System.Text;

namespace POS.Class
{
    /// <summary>
    /// A receipt printer on a port (LPT1, COM1, ...). On this machine a port is a file or device
    /// path: each line is appended to it in the system code page, so what was printed can be
    /// read back.
    /// </summary>
    public class Print
    {
        private readonly string sPortName;

        public Print(string sPortName)
        {
            this.sPortName = sPortName;
        }

        /// <summary>
        /// Sends one line (the text and CR LF) to the port.
        /// </summary>
        public void PrintLine(string sLine)
        {
            byte[] bytes = Encoding.Default.GetBytes(sLine + "\r\n");
            using (FileStream fs = new FileStream(sPortName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
            {
                if (fs.CanSeek) fs.Seek(0, SeekOrigin.End);
                fs.Write(bytes, 0, bytes.Length);
            }
        }
    }
}
