/*
 * Wraps the GZTX payment calls (pay by authorization code, order query, refund, refund query and
 * bill download) behind one result shape. Each method first checks its required strings and, if
 * one is missing, returns a dictionary whose only entry is "prompt" with a message for the user.
 * Otherwise it calls the matching GZTX Run method and stores what it returns under "result". If
 * that call throws, the dictionary instead holds "WxPayException" or "Exception", so each returned
 * dictionary has exactly one key, which the caller tests to tell the outcomes apart.
 */
using GZTX;
using System;
using System.Collections.Generic;

namespace POS.Common
{
    public static class WeiXin
    {

        /// <summary>
        /// The checks run in the order auth_code, body, fee, so only the first missing value is
        /// reported; fee is passed on as a string without being parsed.
        /// </summary>
        public static Dictionary<string, object> TrMicroPay(string body, string fee, string auth_code)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            //检测auth_code 是否为null
            if (string.IsNullOrEmpty(auth_code))
            {
                dict.Add("prompt", "请输入授权码！");
                return dict;
            }
            //检测body 是否为null
            if (string.IsNullOrEmpty(body))
            {
                dict.Add("prompt", "请输入商品描述！");
                return dict;
            }
            //检测fee是否为空
            if (string.IsNullOrEmpty(fee))
            {
                dict.Add("prompt", "请输入商品总金额！");
                return dict;
            }
            // WxPayException is caught before the general Exception so that its details land under
            // their own key; any other failure falls through to the second handler.
            try
            {
                //调取方法进行提交
                var result = GZTX.MicroPay.Run(body, fee, auth_code);
                dict.Add("result", result);
            }
            catch (WxPayException ex)
            {
                // The array always holds three entries: the full ToString text, the stack trace,
                // then the bare message.
                dict.Add("WxPayException", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            catch (Exception ex)
            {
                dict.Add("Exception", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            return dict;
        }

        /// <summary>
        /// Same shape as the public methods but reachable only from inside this class; one of the
        /// two order numbers is enough.
        /// </summary>
        private static Dictionary<string, object> TrOrderQuery(string transaction_id, string out_trade_no)
        {
            System.Collections.Generic.Dictionary<string, object> dict = new System.Collections.Generic.Dictionary<string, object>();
            // Fails only when both identifiers are empty; if both are given, both are passed on
            // unchanged.
            if ((string.IsNullOrEmpty(transaction_id) && string.IsNullOrEmpty(out_trade_no)))
            {
                dict.Add("prompt", "微信订单号和商户订单号至少填写一个,微信订单号优先！");
                return dict;
            }

            try
            {
                //调取方法进行提交
                var result = GZTX.OrderQuery.Run(transaction_id, out_trade_no);
                dict.Add("result", result);
            }
            catch (GZTX.WxPayException ex)
            {
                dict.Add("WxPayException", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            catch (Exception ex)
            {
                dict.Add("Exception", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            return dict;
        }

   
        /// <summary>
        /// Submits a refund through GZTX.Refund; both amounts are required but are neither parsed
        /// nor compared here, so a refund larger than the total is not caught at this level.
        /// </summary>
        public static Dictionary<string, object> TrTransaction(string transaction_id, string out_trade_no, string total_fee, string refund_fee)
        {
            Dictionary<string, object> dict = new System.Collections.Generic.Dictionary<string, object>();
            //检测transaction_id 和 out_trade_no全部为空
            if (string.IsNullOrEmpty(transaction_id) && string.IsNullOrEmpty(out_trade_no))
            {
                dict.Add("prompt", "微信订单号和商户订单号至少填一个！");
                return dict;
            }
            //total_fee为空
            if (string.IsNullOrEmpty(total_fee))
            {
                dict.Add("prompt", "订单总金额必填！");
                return dict;
            }
            //refund_fee是否为空
            if (string.IsNullOrEmpty(refund_fee))
            {
                dict.Add("prompt", "退款金额必填！");
                return dict;
            }
            try
            {
                //调取方法进行提交
                var result = GZTX.Refund.Run(transaction_id, out_trade_no, total_fee, refund_fee);
                dict.Add("result", result);
            }
            catch (GZTX.WxPayException ex)
            {
                dict.Add("WxPayException", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            catch (Exception ex)
            {
                dict.Add("Exception", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            return dict;
        }

        public static Dictionary<string, object> TrRefundQuery(string refund_id, string out_refund_no, string transaction_id, string out_trade_no)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // Any one of the four identifiers is enough, and every one that is supplied is
            // forwarded.
            if (string.IsNullOrEmpty(refund_id) && string.IsNullOrEmpty(out_refund_no) && string.IsNullOrEmpty(transaction_id) && string.IsNullOrEmpty(out_trade_no))
            {
                dict.Add("prompt", "微信订单号、商户订单号、商户退款单号、微信退款单号选填至少一个，微信退款单号优先！");
                return dict;
            }
            try
            {
                //调用方法进行提交
                var result = GZTX.RefundQuery.Run(refund_id, out_refund_no, transaction_id, out_trade_no);
                dict.Add("result", result);
            }
            catch (GZTX.WxPayException ex)
            {
                dict.Add("WxPayException", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            catch (Exception ex)
            {
                dict.Add("Exception", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            return dict;
        }

        public static Dictionary<string, object> TrDownloadBill(string bill_date, string bill_type)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // Only the date is required; bill_type is forwarded even when it is null or empty.
            if (string.IsNullOrEmpty(bill_date))
            {
                dict.Add("prompt", "请输入对账单日期！");
                return dict;
            }
            try
            {
                var result = GZTX.DownloadBill.Run(bill_date, bill_type);
                dict.Add("result", result);
            }
            catch (GZTX.WxPayException ex)
            {
                dict.Add("WxPayException", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            catch (Exception ex)
            {
                dict.Add("Exception", new string[] { ex.ToString(), ex.StackTrace, ex.Message });
            }
            return dict;
        }
    }
}
