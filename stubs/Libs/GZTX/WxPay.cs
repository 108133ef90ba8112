// Stand-in for the WeChat Pay V2 SDK sample classes the POS compiles under namespace GZTX
// (MicroPay, OrderQuery, Refund, RefundQuery, DownloadBill, WxPayException). No gateway is
// reached. Each Run returns the answer as "key=value<br>" text: a card payment waits for the
// customer (USERPAYING), a query finds the order not paid, a refund is refused, a refund query
// finds no refund, and no bill is downloaded. Only a test may make a query answer paid, through
// OrderQuery.TestPaidTradeNo.
using System;

namespace GZTX
{
    public class WxPayException : Exception
    {
        public WxPayException(string msg) : base(msg)
        {
        }
    }

    public class MicroPay
    {
        public static string Run(string body, string total_fee, string auth_code)
        {
            return "return_code=SUCCESS<br>result_code=FAIL<br>err_code=USERPAYING<br>err_code_des=需要用户输入支付密码<br>";
        }
    }

    public class OrderQuery
    {
        /// <summary>
        /// Test hook: when a test sets it, the next Run answers paid (trade_state SUCCESS) with
        /// this transaction_id, and the hook is cleared. Nothing in the program sets it.
        /// </summary>
        public static string TestPaidTradeNo { get; set; }

        public static string Run(string transaction_id, string out_trade_no)
        {
            string tradeNo = TestPaidTradeNo;
            TestPaidTradeNo = null;
            if (tradeNo == null)
                return "return_code=SUCCESS<br>result_code=SUCCESS<br>trade_state=NOTPAY<br>out_trade_no=" + out_trade_no + "<br>";
            return "return_code=SUCCESS<br>result_code=SUCCESS<br>trade_state=SUCCESS<br>transaction_id=" + tradeNo + "<br>out_trade_no=" + out_trade_no + "<br>";
        }
    }

    public class Refund
    {
        public static string Run(string transaction_id, string out_trade_no, string total_fee, string refund_fee)
        {
            return "return_code=SUCCESS<br>result_code=FAIL<br>err_code=ERROR<br>err_code_des=退款被拒绝<br>";
        }
    }

    public class RefundQuery
    {
        public static string Run(string refund_id, string out_refund_no, string transaction_id, string out_trade_no)
        {
            return "return_code=SUCCESS<br>result_code=FAIL<br>err_code=REFUNDNOTEXIST<br>err_code_des=退款不存在<br>";
        }
    }

    public class DownloadBill
    {
        public static string Run(string bill_date, string bill_type)
        {
            return "";
        }
    }
}
