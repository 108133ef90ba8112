// Stand-in for the request/result classes of the vendor's aggregated mobile-payment SDK
// (TPaySDK: TPay/TPay2, WoSai web pay, XPay/XLFT, Caibo, Fubei and Miya clients).
// Only the members the POS reads or sets are here, written from its call sites.
namespace TPaySDK
{
    /// <summary>Wallet / channel of a payment. Members as the POS names them.</summary>
    public enum PayType
    {
        Alipay,
        WechatPay,
        UnionPay,
        wx_scan,
        alipay_scan,
        bestpay_scan,
        baidupay_scan,
        jdpay_scan,
        wechat,
        alipay,
        baidupay,
        jdpay,
        yunshanpay,
        微信支付,
        支付宝支付,
        刷卡支付
    }

    /// <summary>Pay request of the TPay family (amount in cents).</summary>
    public class PayParam
    {
        public string Mark { get; set; }
        public string OrderCode { get; set; }
        public string Operator { get; set; }
        public PayType type { get; set; }
        public string Shopid { get; set; }
        public long Amount { get; set; }
        public string PayCode { get; set; }
    }

    /// <summary>Result of a TPay-family / Caibo call.</summary>
    public class PayResult
    {
        public bool isSuccess { get; set; }
        /// <summary>Platform (gateway) order number.</summary>
        public string Wosai_No { get; set; }
        /// <summary>Client order number.</summary>
        public string Pay_No { get; set; }
        public string Voucher { get; set; }
        public string Error_Code { get; set; }
        public string Error_Text { get; set; }
        public string Result_Text { get; set; }

        internal static PayResult NotPaid(string orderNo)
        {
            return new PayResult { isSuccess = false, Pay_No = orderNo, Wosai_No = "", Voucher = "", Error_Code = "UNPAID", Error_Text = "未支付", Result_Text = "未支付" };
        }

        internal static PayResult Paid(string orderNo, string tradeNo)
        {
            return new PayResult { isSuccess = true, Pay_No = orderNo, Wosai_No = tradeNo, Voucher = tradeNo, Error_Code = "", Error_Text = "", Result_Text = "已支付" };
        }

        internal static PayResult Refused()
        {
            return new PayResult { isSuccess = false, Pay_No = "", Wosai_No = "", Voucher = "", Error_Code = "REFUSED", Error_Text = "退款被拒绝", Result_Text = "退款被拒绝" };
        }
    }

    /// <summary>Answer of an order query; the POS also uses it as a PayResult.</summary>
    public class QueryResult : PayResult
    {
        public QueryBizResponse biz_response { get; set; } = new QueryBizResponse();
        public string error_message { get; set; }

        /// <summary>
        /// tradeNo null: not paid (data null when withData is false, else a waiting order).
        /// Otherwise: paid with that platform trade number.
        /// </summary>
        internal static QueryResult Create(string clientSn, string tradeNo, bool withData)
        {
            QueryResult r = new QueryResult { Pay_No = clientSn, Wosai_No = tradeNo ?? "", Voucher = tradeNo ?? "" };
            r.biz_response.result_code = "SUCCESS";
            if (tradeNo == null)
            {
                r.isSuccess = false;
                r.Error_Code = "UNPAID";
                r.Error_Text = r.Result_Text = r.error_message = "未支付";
                if (withData)
                    r.biz_response.data = new QueryData { status = "IN_PROG", order_status = "CREATED", client_sn = clientSn ?? "", sn = "", trade_no = "" };
            }
            else
            {
                r.isSuccess = true;
                r.Error_Code = r.Error_Text = r.error_message = "";
                r.Result_Text = "已支付";
                r.biz_response.data = new QueryData { status = "SUCCESS", order_status = "PAID", client_sn = clientSn ?? "", sn = tradeNo, trade_no = tradeNo };
            }
            return r;
        }
    }

    public class QueryBizResponse
    {
        public string result_code { get; set; }
        public QueryData data { get; set; }
    }

    public class QueryData
    {
        public string status { get; set; }
        public string order_status { get; set; }
        public string sn { get; set; }
        public string client_sn { get; set; }
        public string trade_no { get; set; }
    }

    /// <summary>Pay request of the XPay / Fubei clients (amount in yuan text).</summary>
    public class PayReq
    {
        public string orderNo { get; set; }
        public string realAmt { get; set; }
        public string payerAccount { get; set; }
    }

    /// <summary>Pay request of the XLFT (2.0) client.</summary>
    public class PayReq20
    {
        public string outTradeNo { get; set; }
        public string totalAmount { get; set; }
        public string authCode { get; set; }
    }

    /// <summary>Result of an XPay / XLFT / Fubei call.</summary>
    public class Result
    {
        public bool Success { get; set; }
        public string err_code { get; set; }
        public string err_msg { get; set; }
        public string return_code { get; set; }

        internal static Result Fail(string code, string msg)
        {
            return new Result { Success = false, err_code = code, err_msg = msg, return_code = "" };
        }

        internal static Result Ok(string tradeNo)
        {
            return new Result { Success = true, err_code = "", err_msg = "", return_code = tradeNo };
        }
    }

    /// <summary>Last answer kept by the XPay / XLFT clients (payResults, QueryResults, RefundResults).</summary>
    public class XPayResults
    {
        public string err_msg { get; set; }
        public XOrderInfo orderInfo { get; set; }
        public XRefundInfo refundInfo { get; set; }
    }

    public class XOrderInfo
    {
        public XOrder order { get; set; }
    }

    public class XOrder
    {
        public string orderNo { get; set; }
        public string outTradeNo { get; set; }
    }

    public class XRefundInfo
    {
        public string newOrderNo { get; set; }
    }

    /// <summary>Refund approval request of the XPay client.</summary>
    public class ApprovalReq
    {
        public string account { get; set; }
        public string password { get; set; }
        public string oldOrderNo { get; set; }
        public string newOrderNo { get; set; }
    }

    public class Caibo_PayParam
    {
        public string billNo { get; set; }
        public string amount { get; set; }
        public string barcode { get; set; }
        public string notify_url { get; set; }
    }

    public class Caibo_QueryParam
    {
        public string billNo { get; set; }
        public string cbNo { get; set; }
    }

    public class Caibo_CancelParam
    {
        public string local_order_no { get; set; }
        public string cb_order_no { get; set; }
    }

    public class Caibo_RefundParam
    {
        public string local_order_no { get; set; }
        public string cb_order_no { get; set; }
        public string local_refund_no { get; set; }
    }

    /// <summary>Request of the Miya client; sTransCode 11 pays, 12 queries, 14 refunds.</summary>
    public class MPayReq
    {
        public string sTransCode { get; set; }
        public string StockCode { get; set; }
        public string opratorCode { get; set; }
        public string PosCode { get; set; }
        public string orderNo { get; set; }
        public string realAmt { get; set; }
        public string payerAccount { get; set; }
        public string GoodInfo { get; set; }
        public string ReFundNo { get; set; }
    }

    /// <summary>Result of the Miya client.</summary>
    public class MResult
    {
        public bool Success { get; set; }
        public string BackStr { get; set; }
        public string BillNo { get; set; }
    }
}
