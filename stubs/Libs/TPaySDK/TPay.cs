// Stand-in for TPaySDK.TPay, the vendor SDK's first-generation TPay (P10) payment client.
// No gateway is reached: every payment and query answers "not paid" and every refund is refused.
// Only a test may make a query answer paid, through TestPaidTradeNo.
namespace TPaySDK
{
    public class TPay
    {
        /// <summary>
        /// Test hook: when a test sets it, the next QueryAgin answers paid with this platform
        /// trade number, and the hook is cleared. Nothing in the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        public bool isUI { get; set; }

        public TPay(string storeId, string appId, string appKey)
        {
        }

        public void Start()
        {
        }

        public void PayCreate(PayParam param, ref PayResult result)
        {
            result = PayResult.NotPaid(param.OrderCode);
        }

        public void QueryAgin(string orderCode, ref PayResult result)
        {
            string tradeNo = TestPaidTradeNo;
            TestPaidTradeNo = null;
            result = tradeNo == null ? PayResult.NotPaid(orderCode) : PayResult.Paid(orderCode, tradeNo);
        }

        public void RefundCreate(string sn, PayType type, long amount, ref PayResult result)
        {
            result = PayResult.Refused();
        }
    }
}
