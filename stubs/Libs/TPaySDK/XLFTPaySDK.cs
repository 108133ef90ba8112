// Stand-in for TPaySDK.XLFTPaySDK, the vendor SDK's XJL 2.0 payment client (mbPay_type 10).
// No gateway is reached: every payment and query answers "not paid" and every refund is refused.
// Only a test may make a query answer paid, through TestPaidTradeNo.
namespace TPaySDK
{
    public class XLFTPaySDK
    {
        /// <summary>
        /// Test hook: when a test sets it, the next QueryCreate answers paid (its Result has
        /// Success set and this trade number as return_code), and the hook is cleared. Nothing in
        /// the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        /// <summary>Error part of the last PayCreate answer.</summary>
        public XPayResults payResults { get; private set; }
        /// <summary>Order part of the last PayCreate answer.</summary>
        public XPayResults payResults20 { get; private set; }

        public XLFTPaySDK(string merchantCode, string merchantKey)
        {
        }

        public void Start()
        {
        }

        public bool PayCreate(PayReq20 req, ref Result result)
        {
            result = Result.Fail("UNPAID", "未支付");
            payResults = new XPayResults { err_msg = result.err_msg };
            payResults20 = new XPayResults { err_msg = result.err_msg };
            return false;
        }

        public void QueryCreate(string outTradeNo, ref Result result)
        {
            string tradeNo = TestPaidTradeNo;
            TestPaidTradeNo = null;
            result = tradeNo == null ? Result.Fail("UNPAID", "未支付") : Result.Ok(tradeNo);
        }

        public void RefundCreate(string outTradeNo, string reason, ref PayResult result)
        {
            result = PayResult.Refused();
        }
    }
}
