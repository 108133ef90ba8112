// Stand-in for TPaySDK.Wosai_APay / TPaySDK.WoSai_WebPay, the vendor SDK's web-API client of
// the Shouqianba-style gateway. WoSai_WebPay derives from Wosai_APay, so the POS's casts of
// SysVar.pay_web to Wosai_APay hold. No gateway is reached: every payment and query answers
// "not paid" and every refund is refused. Only a test may make a query answer paid, through
// Wosai_APay.TestPaidTradeNo.
namespace TPaySDK
{
    public class Wosai_APay
    {
        /// <summary>
        /// Test hook: when a test sets it, the next QueryCreate answers paid with this platform
        /// trade number, and the hook is cleared. Nothing in the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        /// <summary>Working folder of the client (the POS passes its program folder).</summary>
        public string StartupPath { get; set; }

        public Wosai_APay(string vendorSn, string vendorKey, string activateCode, string apiHost)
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

    public class WoSai_WebPay : Wosai_APay
    {
        public WoSai_WebPay(string vendorSn, string vendorKey, string activateCode, string apiHost)
            : base(vendorSn, vendorKey, activateCode, apiHost)
        {
        }

        /// <summary>Terminal activation; there is no gateway to activate with.</summary>
        public void activate()
        {
        }
    }
}
