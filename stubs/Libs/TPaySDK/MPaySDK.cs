// Stand-in for TPaySDK.MPaySDK, the vendor SDK's Miya payment client (mbPay_type 8). One call
// serves all requests: sTransCode 11 pays, 12 queries, 14 refunds. No gateway is reached:
// payments and queries answer "not paid" and refunds are refused. Only a test may make a query
// answer paid, through TestPaidTradeNo.
namespace TPaySDK
{
    public class MPaySDK
    {
        /// <summary>
        /// Test hook: when a test sets it, the next query (sTransCode 12) answers paid with this
        /// bill number, and the hook is cleared. Nothing in the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        public bool PayCreate(MPayReq req, ref MResult result)
        {
            if (req.sTransCode == "14")
            {
                result = new MResult { Success = false, BackStr = "退款被拒绝", BillNo = "" };
                return false;
            }
            string tradeNo = null;
            if (req.sTransCode == "12")
            {
                tradeNo = TestPaidTradeNo;
                TestPaidTradeNo = null;
            }
            result = tradeNo == null
                ? new MResult { Success = false, BackStr = "未支付", BillNo = "" }
                : new MResult { Success = true, BackStr = "已支付", BillNo = tradeNo };
            return result.Success;
        }
    }
}
