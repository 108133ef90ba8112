// Stand-in for TPaySDK.TPay2, the vendor SDK's second-generation TPay (P20) payment client.
// No gateway is reached: every payment and query answers "not paid" and every refund is refused.
// Only a test may make a query answer paid, through TestPaidTradeNo.
namespace TPaySDK
{
    public class TPay2
    {
        /// <summary>
        /// Test hook: when a test sets it, the next QueryCreate answers paid with this platform
        /// trade number, and the hook is cleared. Nothing in the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        public TPay2(string vendorSn, string vendorKey, string activateCode)
        {
        }

        public void Start()
        {
        }

        public void PayCreate(PayParam param, ref PayResult result)
        {
            result = PayResult.NotPaid(param.OrderCode);
        }

        public QueryResult QueryCreate(string sn, string clientSn)
        {
            string tradeNo = TestPaidTradeNo;
            TestPaidTradeNo = null;
            return QueryResult.Create(clientSn, tradeNo, true);
        }

        public void RefundCreate(string refundRequestNo, string clientSn, string refundNo, PayType type, long amount, string operatorCode, ref PayResult result)
        {
            result = PayResult.Refused();
        }
    }
}
