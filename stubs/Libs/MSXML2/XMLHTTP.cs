// Stand-in for the MSXML COM interop (MSXML2.XMLHTTP / XMLHTTPClass): open/send/status done with
// a real HttpWebRequest.
using System.Net;

namespace MSXML2
{
    public class XMLHTTP
    {
        private HttpWebRequest request;

        /// <summary>
        /// The HTTP status of the last answer.
        /// </summary>
        public int status { get; private set; }

        /// <summary>
        /// Only synchronous use is supported (bAsync false, as the callers pass).
        /// </summary>
        public void open(string bstrMethod, string bstrUrl, bool bAsync, object bstrUser, object bstrPassword)
        {
            request = (HttpWebRequest)WebRequest.Create(bstrUrl);
            request.Method = bstrMethod;
            if (bstrUser != null)
                request.Credentials = new NetworkCredential(bstrUser.ToString(), bstrPassword?.ToString());
            status = 0;
        }

        /// <summary>
        /// Sends the request; an answer with an error status sets status, no answer at all throws.
        /// </summary>
        public void send(object varBody)
        {
            if (varBody != null)
            {
                byte[] body = System.Text.Encoding.UTF8.GetBytes(varBody.ToString());
                using (System.IO.Stream s = request.GetRequestStream())
                    s.Write(body, 0, body.Length);
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    status = (int)response.StatusCode;
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                status = (int)((HttpWebResponse)ex.Response).StatusCode;
                ex.Response.Close();
            }
        }
    }

    public class XMLHTTPClass : XMLHTTP
    {
    }
}
