// Head-office stand-in: the server the POS and NorlaDor talk to, serving
// Interfaces/POSWebServiceEx.asmx (PosService) and Interfaces/PosWebServiceVip.asmx (VipService) as
// SOAP 1.1 document/literal services in the http://tempuri.org/ namespace on a loopback port.
//   mono HeadOffice.exe [port] [store file]     (port 8765, store HeadOffice.db beside the exe)
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace HeadOffice
{
    static class Program
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly object Gate = new object();
        static string sLogFile;

        /// <summary>The address the current request came to, e.g. http://127.0.0.1:8765/.</summary>
        [ThreadStatic] public static string BaseUrl;

        static readonly Dictionary<string, object> Services = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "/Interfaces/POSWebServiceEx.asmx", new PosService() },
            { "/Interfaces/PosWebServiceVip.asmx", new VipService() },
        };

        static void Main(string[] args)
        {
            int iPort = args.Length > 0 ? int.Parse(args[0]) : 8765;
            string sFile = args.Length > 1 ? Path.GetFullPath(args[1])
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HeadOffice.db");
            sLogFile = Path.ChangeExtension(sFile, ".log");
            Store.Open(sFile);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + iPort + "/");
            listener.Prefixes.Add("http://localhost:" + iPort + "/");
            listener.Start();
            Log("head office listening on http://127.0.0.1:" + iPort + "/ , store " + sFile);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        public static void Log(string sText)
        {
            string s = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + sText;
            lock (Gate)
            {
                Console.WriteLine(s);
                File.AppendAllText(sLogFile, s + Environment.NewLine);
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            try
            {
                object service;
                if (!Services.TryGetValue(ctx.Request.Url.AbsolutePath, out service))
                {
                    Reply(ctx, 404, "text/plain", "not found");
                    return;
                }
                if (ctx.Request.HttpMethod != "POST")
                {
                    // The POS probes the service with a GET and counts 200 as reachable.
                    Reply(ctx, 200, "text/html; charset=utf-8", "<html><body>" + service.GetType().Name + "</body></html>");
                    return;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(ctx.Request.InputStream);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("soap", SoapNs);
                XmlElement call = null;
                XmlNode body = doc.SelectSingleNode("/soap:Envelope/soap:Body", ns);
                if (body != null)
                    foreach (XmlNode n in body.ChildNodes)
                        if (n is XmlElement) { call = (XmlElement)n; break; }
                if (call == null)
                {
                    Fault(ctx, "soap:Client", "no call in the SOAP body");
                    return;
                }
                string sName = call.LocalName;
                MethodInfo m = service.GetType().GetMethod(sName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m == null)
                {
                    Log(service.GetType().Name + " unknown method " + sName);
                    Fault(ctx, "soap:Client", "Server did not recognize the method " + sName + ".");
                    return;
                }
                object[] values = Arguments(m, call);
                object result;
                lock (Gate)
                {
                    BaseUrl = ctx.Request.Url.Scheme + "://" + ctx.Request.Url.Authority + "/";
                    Log(service.GetType().Name + "." + sName);
                    try
                    {
                        result = m.Invoke(service, values);
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
                string sResult = result == null ? "" : "<" + sName + "Result>" + Format(result) + "</" + sName + "Result>";
                Reply(ctx, 200, "text/xml; charset=utf-8", Envelope("<" + sName + "Response xmlns=\"http://tempuri.org/\">" + sResult + "</" + sName + "Response>"));
            }
            catch (Exception ex)
            {
                Log("error: " + ex);
                try { Fault(ctx, "soap:Server", ex.Message); } catch { }
            }
        }

        /// <summary>The call's child elements by parameter name (else by position): byte[] from base64, text as is.</summary>
        static object[] Arguments(MethodInfo m, XmlElement call)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] values = new object[ps.Length];
            List<XmlElement> args = new List<XmlElement>();
            foreach (XmlNode n in call.ChildNodes)
                if (n is XmlElement) args.Add((XmlElement)n);
            for (int i = 0; i < ps.Length; i++)
            {
                XmlElement e = args.Find(a => a.LocalName == ps[i].Name) ?? (i < args.Count ? args[i] : null);
                if (e == null || e.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true") continue;
                values[i] = ps[i].ParameterType == typeof(byte[]) ? Convert.FromBase64String(e.InnerText.Trim()) : (object)e.InnerText;
            }
            return values;
        }

        static string Format(object o)
        {
            if (o is byte[]) return Convert.ToBase64String((byte[])o);
            if (o is bool) return (bool)o ? "true" : "false";
            if (o is string) return SecurityElement.Escape((string)o);
            return Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        static string Envelope(string sBody)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs
                + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + sBody + "</soap:Body></soap:Envelope>";
        }

        static void Fault(HttpListenerContext ctx, string sCode, string sText)
        {
            Reply(ctx, 500, "text/xml; charset=utf-8", Envelope("<soap:Fault><faultcode>" + sCode + "</faultcode><faultstring>"
                + SecurityElement.Escape(sText) + "</faultstring><detail /></soap:Fault>"));
        }

        static void Reply(HttpListenerContext ctx, int iStatus, string sType, string sText)
        {
            byte[] bs = Encoding.UTF8.GetBytes(sText);
            ctx.Response.StatusCode = iStatus;
            ctx.Response.ContentType = sType;
            ctx.Response.ContentLength64 = bs.Length;
            ctx.Response.OutputStream.Write(bs, 0, bs.Length);
            ctx.Response.Close();
        }
    }

    /// <summary>
    /// The packets on the wire: requests and replies are DataSets packed by the POS's own
    /// UnZipClass; the readers take a missing column or a null as empty.
    /// </summary>
    static class Wire
    {
        public static DataSet In(byte[] zip)
        {
            return POS.UnZipClass.ConvertZipBufferToDataSet(zip) ?? new DataSet();
        }

        /// <summary>The request's rows (of its first table).</summary>
        public static DataRowCollection Rows(byte[] zip)
        {
            DataSet ds = In(zip);
            return (ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable()).Rows;
        }

        /// <summary>The request's first row; an empty one when there is none.</summary>
        public static DataRow Row(byte[] zip)
        {
            DataRowCollection rows = Rows(zip);
            return rows.Count > 0 ? rows[0] : new DataTable().NewRow();
        }

        public static byte[] Out(params DataTable[] tables)
        {
            DataSet ds = new DataSet();
            foreach (DataTable dt in tables)
            {
                DataTable t = dt.Copy();
                t.TableName = "Table" + ds.Tables.Count;
                ds.Tables.Add(t);
            }
            return POS.UnZipClass.ConvertDataSetToZipBuffer(ds);
        }

        public static object V(DataRow dr, string sCol)
        {
            return dr.Table.Columns.Contains(sCol) ? dr[sCol] : DBNull.Value;
        }

        public static string S(DataRow dr, string sCol)
        {
            return Convert.ToString(V(dr, sCol), CultureInfo.InvariantCulture);
        }

        public static long L(DataRow dr, string sCol)
        {
            object o = V(dr, sCol);
            long l;
            return o == DBNull.Value ? 0 : long.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), out l) ? l : (long)Convert.ToDecimal(o);
        }

        public static decimal D(DataRow dr, string sCol)
        {
            object o = V(dr, sCol);
            decimal d;
            return o == DBNull.Value ? 0 : decimal.TryParse(Convert.ToString(o, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        /// <summary>A table of one row: (name, value, name, value, ...).</summary>
        public static DataTable One(params object[] pairs)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i + 1 < pairs.Length; i += 2) dt.Columns.Add((string)pairs[i], pairs[i + 1].GetType());
            DataRow dr = dt.NewRow();
            for (int i = 0; i + 1 < pairs.Length; i += 2) dr[(string)pairs[i]] = pairs[i + 1];
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary>
        /// The corp of a caller: the system app id the POS sends is the encrypted "user,corp,password"
        /// of the signed-in user; it counts when that user exists with that password. Otherwise the
        /// row's own FCorpID is taken.
        /// </summary>
        public static long Corp(DataRow dr)
        {
            long l = CorpOf(S(dr, "FSystemAppID"));
            return l > 0 ? l : L(dr, "FCorpID");
        }

        public static long CorpOf(string sSystemAppID)
        {
            string[] parts = KSSecurity.Security.Decrypt(sSystemAppID ?? "").Split(',');
            if (parts.Length < 3) return 0;
            object o = Store.Scalar("SELECT FCorpID FROM t_User WHERE FItemID = @p0 AND FCorpID = @p1 AND FPassword = @p2 AND FDeleted > 0",
                parts[0], parts[1], parts[2]);
            return o == null ? 0 : Convert.ToInt64(o);
        }
    }
}
