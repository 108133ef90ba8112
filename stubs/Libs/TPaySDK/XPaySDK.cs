// Stand-in for TPaySDK.XPaySDK, the vendor SDK's XJL cash-flow payment client (mbPay_type 5).
// No gateway is reached: every payment and query answers "not paid" and every refund or refund
// approval is refused. Only a test may make a query answer paid, through TestPaidTradeNo.
namespace TPaySDK
{
    public class XPaySDK
    {
        /// <summary>
        /// Test hook: when a test sets it, the next QueryCreate answers paid with this platform
        /// order number, and the hook is cleared. Nothing in the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        /// <summary>Answer of the last PayCreate.</summary>
        public XPayResults payResults { get; private set; }
        /// <summary>Answer of the last QueryCreate.</summary>
        public XPayResults QueryResults { get; private set; }
        /// <summary>Answer of the last RefundCreate.</summary>
        public XPayResults RefundResults { get; private set; }

        public XPaySDK(string merchantCode, string merchantKey)
        {
        }

        public void Start()
        {
        }

        public bool PayCreate(PayReq req, ref Result result)
        {
            result = Result.Fail("UNPAID", "未支付");
            payResults = new XPayResults { err_msg = result.err_msg };
            return false;
        }

        public void QueryCreate(string orderNo, ref Result result)
        {
            string tradeNo = TestPaidTradeNo;
            TestPaidTradeNo = null;
            if (tradeNo == null)
            {
                result = Result.Fail("UNPAID", "未支付");
                QueryResults = new XPayResults { err_msg = result.err_msg };
            }
            else
            {
                result = Result.Ok(tradeNo);
                QueryResults = new XPayResults { err_msg = "", orderInfo = new XOrderInfo { order = new XOrder { orderNo = tradeNo, outTradeNo = orderNo } } };
            }
        }

        public void RefundCreate(string orderNo, string reason, ref Result result)
        {
            result = Result.Fail("REFUSED", "退款被拒绝");
            RefundResults = new XPayResults { err_msg = result.err_msg };
        }

        public void RefundApproval(ApprovalReq req, ref Result result)
        {
            result = Result.Fail("REFUSED", "退款被拒绝");
        }
    }
}
