/*
 * Sends text bodies by HTTP POST with content type application/json and returns the response read
 * as UTF-8, and GetParam joins a dictionary into a query-style string. Post and httpPost both
 * change the process-wide ServicePointManager certificate callback, so each affects later requests
 * made anywhere in the process. Post replaces that callback for https addresses, while httpPost
 * adds its own handler on every call. Post lets network and HTTP errors throw to the caller,
 * whereas httpPost reports them and returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.IO.Compression;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace POS
{
    public class RequestClient
    {
        /// <summary>
        /// 返回格式 "a=1&b=2&c=3" 
        /// </summary>
        public static string GetParam(Dictionary<string, string> dic)
        {
            // Keys and values are written as given, without URL encoding; {a:1, b:2} gives
            // "a=1&b=2", and an empty dictionary gives "".
            StringBuilder sb = new StringBuilder();
            int i = 0;
            foreach (var item in dic)
            {
                if (i > 0) sb.Append("&");
                sb.AppendFormat("{0}={1}", item.Key, item.Value);
                i++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// post
        /// </summary>
        public static string Post(string url, string paramString)
        {
            string result = "";
           
            HttpWebRequest req = null;

            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                 
                // Assigning with "=" replaces every handler on the shared callback, including
                // those httpPost added; the handler accepts a certificate only when there are no
                // policy errors.
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
               new RemoteCertificateValidationCallback(CheckValidationResult);

                // Makes TLS 1.2 the only protocol for every later connection in the process, not
                // just this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;


                req = WebRequest.Create(url) as HttpWebRequest;

                // https requests sent through this method use HTTP/1.0.
                req.ProtocolVersion = HttpVersion.Version10;
            }
            else
            {
                req = WebRequest.Create(url) as HttpWebRequest;
            }

            req.Method = "POST";
            req.ContentType = "application/json";

            byte[] bs = Encoding.UTF8.GetBytes(paramString);
            // The length is the UTF-8 byte count, not the character count, so multibyte characters
            // make it larger; it has to match the bytes written below.
            req.ContentLength = bs.Length;
            using (Stream s = req.GetRequestStream())
            {
                s.Write(bs, 0, bs.Length);
                s.Close();
            }

            // A non-success status or a network failure throws WebException, which reaches the
            // caller uncaught.
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();

            Stream myResponseStream = res.GetResponseStream();
         
            using (StreamReader sr = new StreamReader(myResponseStream, Encoding.UTF8))
            {
                result = sr.ReadToEnd();
            }



            return result;

        }

        private static bool CheckValidationResult(object sender, X509Certificate certificate,
                      X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        /// <summary> 
        /// http发送 
        /// </summary> 
        /// <param name="url">url</param> 
        /// <param name="body">要发送的消息</param> 
        public static string httpPost(string url, string body)
        {
            try
            {
                // "+=" adds the handler again on each call, so the shared handler list grows with
                // every request.
                System.Net.ServicePointManager.ServerCertificateValidationCallback +=

                     RemoteCertificateValidate;


                HttpWebRequest request = null;

                UTF8Encoding utf8encoding = new UTF8Encoding();

                byte[] requestBytes = utf8encoding.GetBytes(body);



                request = WebRequest.Create(url) as HttpWebRequest;

  

                // 10000 ms, that is 10 seconds, bounds GetRequestStream and GetResponse.
                request.Timeout = 10000;
                request.Method = "POST";
                request.ContentType = "application/json";
                request.ContentLength = requestBytes.Length;
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(requestBytes, 0, requestBytes.Length);
                requestStream.Close();

                using (HttpWebResponse re = (HttpWebResponse)request.GetResponse())
                {





                    string html = String.Empty;
                    Encoding encoding = Encoding.GetEncoding("UTF-8");
                    Stream responseStream = re.GetResponseStream();
                    using (StreamReader reader = new StreamReader(responseStream, encoding))
                    {
                        html = reader.ReadToEnd();
                    }


                    return html;
                }


            }
            catch (Exception ex)
            {
                // The error text goes to SysClass.HandlerErr, and the caller then gets "", which
                // looks the same as an empty response body.
                SysClass.HandlerErr("httpPost-Erro=" + ex.Message.ToString());
                // 网络错误
            }
            return "";



        }

        /// <summary>
        /// Applies the same rule as CheckValidationResult: only a certificate with no policy errors
        /// passes.
        /// </summary>
        private static bool RemoteCertificateValidate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors error)
        {
            return error == SslPolicyErrors.None;
        }




    }
}
