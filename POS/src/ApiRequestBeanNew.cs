namespace POS
{
            /// <summary>
            /// 必填 商户
            /// </summary>
            public class ApiRequestBeanNew
            {
           /// <summary>
           /// 必填 商户ID
           /// </summary>
           public string orgId { get; set; }
           /// <summary>
           /// 必填 业务请求参数 reqData为Object，对象需要转成字符串
           /// </summary>
           public object reqData { get; set; }
           /// <summary>
           /// 必填 请求唯一标识
           /// </summary>
           public string reqId { get; set; }
           /// <summary>
           /// 必填 明确的 指定商户请求2，2.0.0，签名校验规则编号，RSA+SHA256
           /// </summary>
           public string signType { get; set; }
           /// <summary>
           /// 必填 时间戳 yyyyMMddHHmmssSSS
           /// </summary>
           public string timestamp { get; set; }
           /// <summary>
           /// 必填 明确的请求报文版本 2.0.0
           /// </summary>
           public string version { get; set; }
           /// <summary>
           /// 必填 业务报文json字符串 的 base64 sign 
           /// </summary>
           public string sign { get; set; }
        }
    
  
}
