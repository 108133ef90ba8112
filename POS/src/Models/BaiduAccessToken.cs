namespace POS.Models
{
    public class BaiduAccessToken
    {
        private string _access_token;
        /// <summary>
        /// 要获取的Access Token
        /// </summary>
        public string access_token { get => _access_token; set => _access_token = value; }

        /// <summary>
        /// A duration in seconds, not a point in time; add it to the time the token was received to
        /// get its expiry.
        /// </summary>
        private long _expires_in;
        /// <summary>
        /// Access Token的有效期(秒为单位，一般为1个月)
        /// </summary>
        public long expires_in { get => _expires_in; set => _expires_in = value; }

        /// <summary>
        /// Kept separately from access_token and null until assigned.
        /// </summary>
        private string _refresh_token;
        /// <summary>
        /// 用于刷新Access Token 的 Refresh Token,所有应用都会返回该参数
        /// </summary>
        public string refresh_token { get => _refresh_token; set => _refresh_token = value; }
           
    }
}
