using System.IO;
using System.Text;

namespace POS
{
    /// <summary>
    /// Raw output to a named printer (control codes such as the cash drawer kick). On this
    /// machine the printer name is a file or device path, and the text is appended to it.
    /// </summary>
    public static class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            if (string.IsNullOrEmpty(szPrinterName)) return false;
            try
            {
                byte[] bytes = Encoding.Default.GetBytes(szString);
                using (FileStream fs = new FileStream(szPrinterName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
                {
                    if (fs.CanSeek) fs.Seek(0, SeekOrigin.End);
                    fs.Write(bytes, 0, bytes.Length);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
