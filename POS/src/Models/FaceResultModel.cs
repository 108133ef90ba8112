namespace POS.Models
{
    /// <summary>
    /// Result of a face call: code is the status code, msg its text.
    /// </summary>
    public class FaceResultModel
    {
        /// <summary>
        /// 执行结果返回异常状态码和成功状态码
        /// </summary>
        public long code { get; set; }

        /// <summary>
        ///  执行结果返回异常状态和成功状态
        /// </summary>
        public string msg { get; set; }
    }
}
