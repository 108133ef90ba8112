// Stand-in for TPaySDK.FubeiSDK, the vendor SDK's Fubei payment client (mbPay_type 12).
// No gateway is reached: every payment answers "not paid" and every refund is refused. The POS
// has no Fubei query, so the test hook acts on the payment call itself.
namespace TPaySDK
{
    public class FubeiSDK
    {
        /// <summary>
        /// Test hook: when a test sets it, the next OrderPay answers paid with this trade number
        /// as return_code, and the hook is cleared. Nothing in the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        public FubeiSDK(string merchantCode, string merchantKey)
        {
        }

        public bool OrderPay(PayReq req, ref Result result)
        {
            string tradeNo = TestPaidTradeNo;
            TestPaidTradeNo = null;
            result = tradeNo == null ? Result.Fail("UNPAID", "未支付") : Result.Ok(tradeNo);
            return result.Success;
        }

        public bool Refund(string orderNo, string refundNo, decimal amount, ref Result result)
        {
            result = Result.Fail("REFUSED", "退款被拒绝");
            return false;
        }
    }
}
