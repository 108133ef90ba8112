// Stand-in for the MTScale scale library (MTScale.dll, label scales fed over the network). It
// builds the task XML the callers ask for (task, device, command, PLU data); no scale is attached
// here, so SendScale reports that no scale answered and CheckResult returns that message instead
// of "1" (success).
using System.Data;
using System.Xml;

namespace MTScale
{
    public static class BillXml
    {
        private static XmlDocument bill;
        private static XmlElement device;

        internal static string Result { get; set; } = "";

        internal static string DeviceAddress =>
            device == null ? "" : device.GetAttribute("IP") + ":" + device.GetAttribute("Port");

        /// <summary>
        /// Starts a new task; earlier device, command, data and result are dropped.
        /// </summary>
        public static void CreateTaskXml()
        {
            bill = new XmlDocument();
            bill.AppendChild(bill.CreateXmlDeclaration("1.0", "utf-8", null));
            bill.AppendChild(bill.CreateElement("Task"));
            device = null;
            Result = "";
        }

        public static void CreateDeviceXml(string ip, string port, string protocol, string deviceNo, string deviceCount)
        {
            device = Append("Device");
            device.SetAttribute("IP", ip);
            device.SetAttribute("Port", port);
            device.SetAttribute("Protocol", protocol);
            device.SetAttribute("DeviceNo", deviceNo);
            device.SetAttribute("DeviceCount", deviceCount);
        }

        public static void CreateCommandXml()
        {
            Append("Command").SetAttribute("Name", "DownloadPLU");
        }

        /// <summary>
        /// One Record element per row, one child element per column holding its value.
        /// </summary>
        public static void CreateDataXml(DataTable dt)
        {
            XmlElement data = Append("Data");
            foreach (DataRow dr in dt.Rows)
            {
                XmlElement record = bill.CreateElement("Record");
                foreach (DataColumn col in dt.Columns)
                {
                    XmlElement field = bill.CreateElement(XmlConvert.EncodeLocalName(col.ColumnName));
                    field.InnerText = dr[col].ToString();
                    record.AppendChild(field);
                }
                data.AppendChild(record);
            }
        }

        /// <summary>
        /// "1" when the scale took the task, otherwise the error message.
        /// </summary>
        public static string CheckResult()
        {
            return Result;
        }

        private static XmlElement Append(string name)
        {
            if (bill == null)
                CreateTaskXml();
            XmlElement e = bill.CreateElement(name);
            bill.DocumentElement.AppendChild(e);
            return e;
        }
    }

    public static class MTscale
    {
        /// <summary>
        /// Sends the task built with BillXml; with no scale attached none answers.
        /// </summary>
        public static void SendScale()
        {
            BillXml.Result = "电子秤[" + BillXml.DeviceAddress + "]没有应答，下传失败";
        }
    }
}
