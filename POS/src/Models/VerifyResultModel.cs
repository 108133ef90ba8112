/*
 * Holds the reply of an identity verification call as eight settable properties, each backed by a
 * private field that stores whatever value it is given, without checks or conversion.
 */
namespace POS.Models
{
    public class VerifyResultModel
    {
        /// <summary>
        /// Defaults to 0 until set, so this class alone cannot tell an unset result from a returned
        /// 0.
        /// </summary>
        private int _result;
        /// <summary>
        /// 公安接口返回结果
        /// </summary>
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private string _msg;
        /// <summary>
        /// 公安接口返回消息
        /// </summary>
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        /// <summary>
        /// Kept as a string beside the integer result, so text such as leading zeros in the code is
        /// preserved.
        /// </summary>
        private string _code;
        /// <summary>
        /// 公安接口返回编码
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _verify_id;
        /// <summary>
        /// 验证ID
        /// </summary>
        public string verify_id
        {
            get { return _verify_id; }
            set { _verify_id = value; }
        }
        /// <summary>
        /// Stored as given; no format or length check happens here, so callers must validate the ID
        /// number themselves.
        /// </summary>
        private string _certificate_id;
        /// <summary>
        /// 被验证方身份证号
        /// </summary>
        public string certificate_id
        {
            get { return _certificate_id; }
            set { _certificate_id = value; }
        }
        private string _origin_code;
        /// <summary>
        /// 第三方客户验证返码（公安侧或第三方服务）
        /// </summary>
        public string origin_code
        {
            get { return _origin_code; }
            set { _origin_code = value; }
        }
        private string _account_id;
        /// <summary>
        /// 帐户ID
        /// </summary>
        public string account_id
        {
            get { return _account_id; }
            set { _account_id = value; }
        }
        /// <summary>
        /// String properties start as null, not empty, when the caller never sets them.
        /// </summary>
        private string _order_id;
        /// <summary>
        /// 订单ID
        /// </summary>
        public string order_id
        {
            get { return _order_id; }
            set { _order_id = value; }
        }
    }
}
