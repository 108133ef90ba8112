/*
 * Polls a remote service for the outcome of a pending payment and keeps the order data in a shared
 * caibaoQueryParam object. The PayBLL constructor that takes this object starts a 500 ms timer. On
 * each tick the handler queries the payment result and, on a PAY_SUC status, fills the object and
 * sets a success flag. The caller blocks in payresult, which waits on that flag; once the tick
 * counter passes 120 it stops the timer and cancels the order through the SDK. QueryBill looks up
 * an order by bill number and copies its identifiers and status into the same object.
 */
using System;
using System.Timers;
using System.Data;
namespace POS
{
    class PayBLL
    {
        /// <summary>
        /// Counts timer ticks, not seconds; at 500 ms per tick the limit of 120 is passed after
        /// roughly 60 seconds, later if polls are slow.
        /// </summary>
        private int second = 0;
        private Timer timer;
        /// <summary>
        /// Written by the timer handler on a pool thread and read by the waiting loop in payresult.
        /// </summary>
        bool paySuccess = false;
        public delegate void StatusNofity(bool SUC);

        public event StatusNofity SNotify;
        /// <summary>
        /// Supplies the order numbers for each query and cancel, and receives the fields copied
        /// from the results.
        /// </summary>
        private caibaoQueryParam caiboparam = null;
        public caibaoQueryParam CaiBaoParam
        {
            get
            {
                return caiboparam;
            }
            set
            {
                caiboparam = value;
            }
        }

        public PayBLL()
        { }
        /// <summary>
        /// Only this constructor creates the timer, and polling starts here, so ticks already count
        /// toward the limit before payresult is called.
        /// </summary>
        public PayBLL(caibaoQueryParam Caiboparam)
        {
            caiboparam = Caiboparam;
            timer = new Timer();
            timer.Interval = 500;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.Start();
        }
        /// <summary>
        /// Identifies the order by both the local and the platform order number; the SDK's out
        /// result is not examined.
        /// </summary>
        public void CancelOrder()
        {
            TPaySDK.PayResult rs = new TPaySDK.PayResult();
            TPaySDK.Caibo_CancelParam queryParam = new TPaySDK.Caibo_CancelParam();
            queryParam.local_order_no = caiboparam.AppOrderNo;
            queryParam.cb_order_no = caiboparam.cbOrderNo;
            SysVar.caibo_webpay.CancelCreate(queryParam, out rs);
        }
        /// <summary>
        /// Blocks the calling thread in 200 ms steps. Returns true once a tick has seen PAY_SUC, or
        /// false after the timeout path has cancelled the order.
        /// </summary>
        public bool payresult()
        {
            while (!paySuccess)
            {
                // The handler stops re-enabling itself once second exceeds 120, so this check is
                // the exit when nothing is paid. For example, the 121st tick leaves second at 121,
                // and the next pass stops and disposes the timer, then cancels the order.
                if (second > 120)
                {
                    caiboparam.orderStatus = "支付超时";
                    timer.Stop();
                    timer.Dispose();
                    CancelOrder();
                    break;
                }
                System.Threading.Thread.Sleep(200);
            }
            return paySuccess;
        }
        void timer_Elapsed(object obj, EventArgs e)
        {
            // The timer is disabled while a poll runs so a slow GetPayResult call cannot overlap
            // the next 500 ms tick; the finally block re-enables it only while payment is still
            // unconfirmed and the tick limit has not passed.
            timer.Enabled = false;
            // Any exception from the query or the column reads is swallowed, so a failed poll is
            // treated like an unpaid one and retried on the next tick.
            try
            {
                // Incremented before the query, so a tick whose call throws still counts toward
                // the limit.
                second++;
                DataTable dataTable = SysWcfSevice.GetPayResult(caiboparam.cbOrderNo, caiboparam.AppOrderNo);
                // An empty table leaves everything unchanged and polling continues.
                if (dataTable.Rows.Count > 0)
                {
                    // Only the first row is read; any other status waits for the next tick.
                    if (CommFunc.ConvertDBNullToString(dataTable.Rows[0]["orderStatus"]).Equals("PAY_SUC"))
                    {
                        paySuccess = true;
                        caiboparam.outOrderNo = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["outOrderNo"]);
                        caiboparam.orderStatus = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["orderStatus"]);
                        caiboparam.totalAmount = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["totalAmount"]);
                        caiboparam.receiveAmount = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["receiveAmount"]);
                        caiboparam.paymentChannel = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["paymentChannel"]);
                        caiboparam.fsubject = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["fsubject"]);
                        caiboparam.discountAmount = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["discountAmount"]);
                        caiboparam.paymentWay = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["paymentWay"]);
                        caiboparam.payTime = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["payTime"]);
                        caiboparam.fsign = CommFunc.ConvertDBNullToString(dataTable.Rows[0]["fsign"]);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // With second at 121 or paySuccess set, the timer stays off and polling ends.
                if (!paySuccess && second <= 120)
                    timer.Enabled = true;
            }
        }
        /// <summary>
        /// 查询彩宝订单
        /// </summary>
        /// <param name="cbBillNo"></param>
        /// <returns></returns>
        public bool QueryBill(string cbBillNo)
        {
            // Returns false without touching the parameter object when the SDK call throws or the
            // response carries no data.
            TPaySDK.Caibo_QueryParam queryParam = new TPaySDK.Caibo_QueryParam();
            TPaySDK.QueryResult rspData = null;
            try
            {
                queryParam.billNo = cbBillNo;
                queryParam.cbNo = "";
                rspData = SysVar.caibo_webpay.QueryCreate(queryParam);
            }
            catch
            {
                return false;
            }
            if (rspData.biz_response.data != null)
            {
                // Overwrites both order numbers, so later polls and cancels use the values
                // returned here.
                caiboparam.cbOrderNo = rspData.biz_response.data.sn;
                caiboparam.AppOrderNo = rspData.biz_response.data.client_sn;
                caiboparam.outOrderNo = rspData.biz_response.data.trade_no;
                caiboparam.orderStatus = rspData.biz_response.data.status;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// Plain holder for an order's identifiers and payment details, all kept as strings, including
    /// the amounts and the pay time.
    /// </summary>
    public class caibaoQueryParam
    {
        private string cbOrderNoValue;       //彩宝平台订单号
        private string appOrderNoValue;        //收银系统订单号
        private string outOrderNoValue;       //微信流水
        private string orderStatusValue;       //支付状态
        private string totalAmountValue;       //支付金额
        private string receiveAmountValue;       //实际收款支付金额
        private string paymentChannelValue;       //支付方式
        private string fsubjectValue;       //商品描述
        private string discountAmountValue;       //优惠金额
        private string paymentWayValue;       //付款方式
        private string payTimeValue;       //支付时间
        private string fsignValue;       //签名

        public string cbOrderNo
        {
            get { return cbOrderNoValue; }
            set { cbOrderNoValue = value; }
        }
        public string AppOrderNo
        {
            get { return appOrderNoValue; }
            set { appOrderNoValue = value; }
        }
        public string outOrderNo
        {
            get { return outOrderNoValue; }
            set { outOrderNoValue = value; }
        }

        public string orderStatus
        {
            get { return orderStatusValue; }
            set { orderStatusValue = value; }
        }

        public string totalAmount
        {
            get { return totalAmountValue; }
            set { totalAmountValue = value; }
        }

        public string receiveAmount
        {
            get { return receiveAmountValue; }
            set { receiveAmountValue = value; }
        }

        public string paymentChannel
        {
            get { return paymentChannelValue; }
            set { paymentChannelValue = value; }
        }

        public string fsubject
        {
            get { return fsubjectValue; }
            set { fsubjectValue = value; }
        }

        public string discountAmount
        {
            get { return discountAmountValue; }
            set { discountAmountValue = value; }
        }

        public string paymentWay
        {
            get { return paymentWayValue; }
            set { paymentWayValue = value; }
        }

        public string payTime
        {
            get { return payTimeValue; }
            set { payTimeValue = value; }
        }

        public string fsign
        {
            get { return fsignValue; }
            set { fsignValue = value; }
        }

    }
}
