// Stand-in for TPaySDK.Caibo_WebPay, the vendor SDK's Caibo web payment client (mbPay_type 9).
// No gateway is reached: every payment answers "not paid" (a plain failure, not WAIT_PAY), every
// query answers with no order data, and cancels and refunds are not done. Only a test may make a
// query answer paid, through TestPaidTradeNo.
namespace TPaySDK
{
    public class Caibo_WebPay
    {
        /// <summary>
        /// Test hook: when a test sets it, the next QueryCreate answers paid with this trade
        /// number, and the hook is cleared. Nothing in the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        public Caibo_WebPay(string appId, string appKey, string operatorId)
        {
        }

        public bool PayCreate(Caibo_PayParam param, ref PayResult result)
        {
            result = PayResult.NotPaid(param.billNo);
            return false;
        }

        public QueryResult QueryCreate(Caibo_QueryParam param)
        {
            string tradeNo = TestPaidTradeNo;
            TestPaidTradeNo = null;
            return QueryResult.Create(param.billNo, tradeNo, false);
        }

        public void CancelCreate(Caibo_CancelParam param, out PayResult result)
        {
            result = PayResult.Refused();
            result.Error_Text = result.Result_Text = "撤销未完成";
        }

        public void RefundCreate(Caibo_RefundParam param, ref PayResult result)
        {
            result = PayResult.Refused();
        }
    }
}
