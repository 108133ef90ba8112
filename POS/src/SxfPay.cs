/*
 * Talks to a scan-to-pay gateway over HTTP for the point of sale: it charges a customer's payment
 * code, polls a trade's status, refunds a charge, and polls a refund's status. Each public method
 * builds a Hashtable of business fields and hands it to getPayMessage. That method wraps the
 * fields with org ID, request ID, timestamp and version, RSA-signs them, and serializes everything
 * with the signature. The JSON is then posted, and code, msg and respData are read from the reply.
 * Merchant number, device number, store number, post style and the polling switch come from shared
 * SysVar settings. Failures, including caught exceptions, come back as false with text in the ref
 * msg argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using PluSoft.Utils;
using Newtonsoft.Json;

namespace POS
{
    /// <summary>
    /// 随行付支付
    /// </summary>
    class SxfPay
    {
        /// <summary>
        /// 获取随行付支付参数
        /// </summary>
        /// <param name="sbillno">订单编号</param>
        /// <param name="authCode">扫码得到的</param>
        /// <param name="dAmount">支付金额</param>
        /// <returns></returns>
        private Hashtable GetPayParam(string sbillno, string authCode, decimal dAmount)
        {
            // Builds the business fields of a charge request. deviceNo is added only when
            // SysVar.mFPay_XJL_Key is non-empty.
            Random ran = new Random();
            Hashtable reqData = new Hashtable();

            //商户订单号	ordNo		Y	20	商户订单号	由英文或数字组成
            //业务系统门店号	mno		Y	8	业务系统门店号	
            //设备号	deviceNo	操作员	Y	15	设备号	手机串号，如果没有就填写 02-00000000000
            //授权码	authCode		Y	50	授权码	银行卡或者微信、支付宝“条码/二维码”里
            //交易金额	amt		Y	12,2	交易金额	单位：元，精确到小数点后 2 位
            //消费主题	subject		Y	30	消费主题	
            //授权码来源	tradeSource	授权码来源	Y	2	授权码来源	00：终端设备
            //01：手机扫描枪
            //02：中国移动
            //03：中国联通
            //04：中国电信
            //06：支付宝 pos

            DateTime now = DateTime.Now;         

            // The terminal IP sent as trmIp is read from the local machine each time a charge is
            // built.
            GetHardwareInfo gh = new GetHardwareInfo();
            string sip = gh.GetIPAddress();

            reqData.Add("ordNo", sbillno);
            reqData.Add("mno", SysVar.mFPay_XJL_Code);
            if (SysVar.mFPay_XJL_Key != "")
                reqData.Add("deviceNo", SysVar.mFPay_XJL_Key);           
            reqData.Add("authCode", authCode);
            // The amount is stored as the decimal itself. No rounding or formatting to two places
            // is applied here.
            reqData.Add("amt", dAmount);
            reqData.Add("subject", "商品");
            reqData.Add("tradeSource", "01");
            reqData.Add("trmIp", sip);
            // storeNum is added only when the shop ID is non-empty and longer than the merchant
            // number. For example, with an 8-character merchant number, a 10-character shop ID is
            // sent, while an 8-character one is left out.
            if(SysVar.mbPay_shopid != "" && SysVar.mbPay_shopid.Length > SysVar.mFPay_XJL_Code.Length)
            reqData.Add("storeNum", SysVar.mbPay_shopid);

            return reqData;
        }

        /// <summary>
        /// 获取随行付退款参数
        /// </summary>
        /// <param name="origOrderNo">原支付申请号</param>
        /// <param name="dAmount">支付金额</param>
        /// <returns></returns>
        private Hashtable GetRefundParam(string ordNo, string origOrderNo, decimal dAmount)
        {
            Random ran = new Random();
            Hashtable reqData = new Hashtable();

            //商户订单号	ordNo		Y	20	商户订单号	由英文或数字组成
            //原商户退款单号	origOrderNo		Y	50	原支付申请号	需要退款的交易的原支付申请号。
            //业务系统门店号	mno		Y	8	业务系统门店号	
            //设备号	deviceNo		Y	15	设备号	手机串号，如果没有就填写 02-00000000000
            //支付金额	amt		Y	12,2	支付金额	单位：元，精确到小数点后 2 位

            DateTime now = DateTime.Now;



            GetHardwareInfo gh = new GetHardwareInfo();
            string sip = gh.GetIPAddress();

            // The refund needs its own new ordNo plus origOrderNo naming the charge to reverse.
            // Unlike a charge, it carries no authCode, subject, tradeSource, trmIp or storeNum.
            reqData.Add("ordNo", ordNo);
            reqData.Add("origOrderNo", origOrderNo);
            reqData.Add("mno", SysVar.mFPay_XJL_Code);
            if (SysVar.mFPay_XJL_Key != "")
                reqData.Add("deviceNo", SysVar.mFPay_XJL_Key);

            reqData.Add("amt", dAmount);
            return reqData;
        }

        /// <summary>
        ///生成报文
        /// </summary>
        /// <param name="queryResult"></param>
        /// <param name="requestMsgBody"></param>
        /// <returns></returns>
        private string fillFullRequestMessage(string queryResult, ApiRequestBean requestMsgBody)
        {
            // Copies the signed bean's fields into ApiRequestBeanNew and adds the signature as
            // sign. The posted reqData, reqId, version and timestamp must stay exactly the values
            // that were signed.
            string fullStr = JsonConvert.SerializeObject(new ApiRequestBeanNew()
            {              
                reqData = requestMsgBody.reqData,
                signType = requestMsgBody.signType,
                version = requestMsgBody.version,
                orgId = requestMsgBody.orgId,
                reqId = requestMsgBody.reqId,
                timestamp = requestMsgBody.timestamp,
                sign = queryResult

            });
            return fullStr;
        }

        private string getPayMessage(Hashtable ht)
        {
            // Wraps any business Hashtable in the common envelope and returns the JSON ready to
            // post. Each call makes a fresh reqId and timestamp, so the polling loops build the
            // message once and post the same text on every round.
            ApiRequestBean requestMsgBody = new ApiRequestBean();
            requestMsgBody.orgId = "<ORG_ID>";
            //请求随机数
            requestMsgBody.reqId = System.Guid.NewGuid().ToString().Replace("-", "");
            //RSA
            requestMsgBody.signType = "RSA";
            DateTime now = DateTime.Now;
            //时间戳 yyyyMMddHHmmss 为14位
            string time = now.Year.ToString() + (now.Month.ToString().Length == 1 ? "0" + now.Month.ToString() : now.Month.ToString())
                + (now.Day.ToString().Length == 1 ? "0" + now.Day.ToString() : now.Day.ToString()) + (now.Hour.ToString().Length == 1 ? "0" + now.Hour.ToString() : now.Hour.ToString())
                + (now.Minute.ToString().Length == 1 ? "0" + now.Minute.ToString() : now.Minute.ToString()) + (now.Second.ToString().Length == 1 ? "0" + now.Second.ToString() : now.Second.ToString());

            requestMsgBody.timestamp = time;

            requestMsgBody.version = "1.0";
            requestMsgBody.reqData = ht;

            string privateKey = "<RSA_PRIVATE_KEY>";

            // The text to sign is produced from the bean before any signature exists. It is then
            // RSA-signed with the private key, and the result travels separately as sign.
            var s = PackReflectionEntity<ApiRequestBean>.GetEntityToString(requestMsgBody);               
            string queryResult = RSAUtil.RSASign(s, privateKey);
            string sendMsg = fillFullRequestMessage(queryResult, requestMsgBody);


            return sendMsg;
        }

        /// <summary>
        /// 获取查询参数
        /// </summary>
        /// <param name="ordNo">单据号</param>
        /// <returns></returns>
        private Hashtable GetQueryParam(string ordNo)
        {
            // Used by both trade and refund queries, it sends only the merchant number and the
            // order number to look up. For refundQuery, that number is the refund's own ordNo, not
            // the original charge's.
            Random ran = new Random();

            //终端机构号       mno            Y      8    平台分配的机构唯一号
            //商户订单号       ordNo          Y      20 商户订单号    由英文或数字组成
            return new Hashtable() { { "mno", SysVar.mFPay_XJL_Code},{ "ordNo", ordNo } };
        }

        /// <summary>
        /// 查询支付状态
        /// </summary>
        /// <param name="ordNo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool tradeQuery(string ordNo, ref string msg, ref string TransactionID, ref string sTranSts)
        {
            // Polls the trade status until it gets an answer. It returns true only for SUCCESS,
            // with TransactionID set from sxfUuid. FAIL, NOTPAY, CLOSED, CANCELED, any unlisted
            // status, a code other than 0000, or an exception all give false. sTranSts and msg are
            // written before the status is tested, so the caller sees the last status and gateway
            // text.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            Hashtable ht = new Hashtable();

            ht = GetQueryParam(ordNo);
            string res = null;
            try
            {                
                // The message is signed once here and reposted unchanged on every round.
                string sendMsg = getPayMessage(ht);
                string sbg = "查询报文：" + sendMsg;
                // The number returned by this log call is passed to the reply log call on each
                // round.
                int n = SysFunction.WriteWxPayLog(sbg, 0,0,false);
                while (true)
                {        
                    // SysVar.isQueryPay acts as a cancel switch: once it is false, the next round
                    // returns false without posting.
                    if (!SysVar.isQueryPay)
                        return false;
                    // A value of 1 picks RequestClient.httpPost, and any other value picks
                    // RequestClient.Post. The URL and body are the same either way.
                    if (SysVar.mHttpPostType == 1)
                       res= RequestClient.httpPost("https://openapi.tianquetech.com/query/tradeQuery", sendMsg);
                    else
                         res = RequestClient.Post("https://openapi.tianquetech.com/query/tradeQuery", sendMsg);
                                     
                    string st = "查询：query/tradeQuery----返回：" + res;
                    SysFunction.WriteWxPayLog(st, 0, n,true);

                    IDictionary<string, object> jresObj = null;

                        jresObj = (IDictionary<string, object>)JsonConvert.DeserializeObject<Dictionary<string, object>>(res); //解析返回结果

                 
                    // A code other than 0000 ends polling with false and leaves msg as it was
                    // before this round.
                    if (jresObj["code"].ToString() == "0000")//报文交互成功
                    {
                        string Dataret = jresObj["respData"].ToString(); //解析返回结果
                        Hashtable DataObj = (Hashtable)JSON.Decode(Dataret);
                        sTranSts = CommFunc.ConvertDBNullToString(DataObj[ "tranSts"]);
                        msg = CommFunc.ConvertDBNullToString(DataObj["bizMsg"]);

                         SysFunction.WriteWxPayLogEx(sendMsg, Dataret, 1);

                        switch (sTranSts)
                        {
                            case "SUCCESS":
                                TransactionID = CommFunc.ConvertDBNullToString(DataObj["sxfUuid"]);
                                return true;
                            case "FAIL":
                                msg = "支付失败";
                                return false;
                            case "PAYING":
                                // PAYING waits one second and polls again while the switch stays
                                // on. If the switch was turned off during the wait, both breaks
                                // leave the loop and return false. This loop has no round limit.
                                Thread.Sleep(1000);
                                msg = "支付中";
                               
                                if (SysVar.isQueryPay)
                                    continue;
                                break;
                            // These three statuses return false at once, with msg set to the same
                            // text as the PAYING case.
                            case "NOTPAY":
                            case "CLOSED":
                            case "CANCELED":
                                msg = "支付中";                            
                                return false;
                        }
                        // Reached by any status the switch does not list, or by PAYING after the
                        // switch was turned off.
                        break;

                    }
                    else
                        break;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 提交支付信息
        /// </summary>
        /// <param name="ordNo">单据号（保证唯一）</param>
        /// <param name="authCode">客户支付码（通过读卡器读取）</param>
        /// <param name="dAmount">支付金额</param>
        /// <param name="retCode">返回码 0--成功</param>
        /// <param name="msg">返回信息</param>
        /// <returns></returns>
        public bool SetPay(string ordNo, string authCode, decimal dAmount, ref string retCode, ref string msg, ref string TransactionID)
        {
            // Sends one charge for a scanned payment code. It returns true when bizCode is 0000 or
            // 2002, copying sxfUuid into TransactionID in both cases. The caller tells the two
            // apart through retCode, which is also set for any other bizCode.
            SysVar.mPOS_POSID = "";

            Dictionary<string, object> dict = new Dictionary<string, object>();
            Hashtable ht = new Hashtable();
            ht = GetPayParam(ordNo, authCode, dAmount);
            // The message is built outside the try blocks, so an exception while building or
            // signing it reaches the caller.
            string sendMsg = getPayMessage(ht);

            string s = "开始提交：(接口：order/reverseScan）===" + sendMsg;
            int n = SysFunction.WriteWxPayLog(s, 0,0, false);
            string res = null;
            try
            {
                if(SysVar.mHttpPostType==1)
                    res = RequestClient.httpPost("https://openapi.tianquetech.com/order/reverseScan", sendMsg);
                else
                    res = RequestClient.Post("https://openapi.tianquetech.com/order/reverseScan", sendMsg);
                // Passes the number from the first log call back with true, pairing this entry
                // with the one written before posting.
                SysFunction.WriteWxPayLog(s, 0, n,true);
                IDictionary<string, object> jresObj = null;
                try
                {
                    jresObj = (IDictionary<string, object>)JsonConvert.DeserializeObject<Dictionary<string, object>>(res); //解析返回结果
                    // msg first takes the top-level reply text. A missing msg or code key throws
                    // and is caught below, returning false.
                    msg = jresObj["msg"].ToString();

                    if (jresObj["code"].ToString() == "0000")//报文交互成功
                    {
                        string Dataret = jresObj["respData"].ToString(); //解析返回结果
                        Hashtable DataObj = (Hashtable)JSON.Decode(Dataret);

                        retCode = CommFunc.ConvertDBNullToString(DataObj["bizCode"]);
                        // 0000 logs with flag 1, and 2002 logs with flag 0. Both return true.
                        if (retCode == "0000") //支付成功0000支付成功、2001用户支付中、2002其他
                        {
                            TransactionID = CommFunc.ConvertDBNullToString(DataObj["sxfUuid"]);
                            msg = CommFunc.ConvertDBNullToString(DataObj["bizMsg"]);

                            SysFunction.WriteWxPayLogEx(sendMsg, Dataret, 1);
                            return true;
                        }
                        else if (retCode == "2002")
                        {
                            TransactionID = CommFunc.ConvertDBNullToString(DataObj["sxfUuid"]);
                            msg = CommFunc.ConvertDBNullToString(DataObj["bizMsg"]);

                            SysFunction.WriteWxPayLogEx(sendMsg, Dataret, 0);
                            return true;
                        }
                        else
                        {
                            // Any other bizCode keeps the gateway's bizMsg and falls through to
                            // the log and false.
                            msg = CommFunc.ConvertDBNullToString(DataObj["bizMsg"]);
                        }
                       
                    }
                    SysFunction.WriteWxPayLogEx(sendMsg, jresObj.ToString(),1);
                    return false;
                }
                catch (Exception e)
                {
                    // Catches a reply that is not valid JSON or lacks an expected key; the
                    // exception text becomes msg.
                    msg = e.Message;
                    SysFunction.WriteWxPayLogEx(msg, sendMsg.ToString(),1);
                    return false;
                }
            }
            catch (Exception e)
            {
                // Catches errors thrown while posting, such as network failures.
                msg = e.Message;
                SysFunction.WriteWxPayLogEx(msg, sendMsg.ToString(),1);
                return false;
            }
        }

        /// <summary>
        /// 提交退款信息
        /// </summary>
        /// <param name="ordNo"></param>
        /// <param name="origOrderNo"></param>
        /// <param name="dAmount"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SetRefund(string ordNo, string origOrderNo, decimal dAmount, ref string msg)
        {
            // Refunds under a new order number ordNo against the charge origOrderNo. It always
            // posts through RequestClient.Post, whatever SysVar.mHttpPostType says, and writes no
            // payment log.
            SysVar.mPOS_POSID = "";
            Dictionary<string, object> dict = new Dictionary<string, object>();
            Hashtable ht = new Hashtable();
            ht = GetRefundParam(ordNo, origOrderNo, dAmount);
            string sendMsg = getPayMessage(ht);

            string res = null;
            try
            {
                res = RequestClient.Post("https://openapi.tianquetech.com/order/refund", sendMsg);
                IDictionary<string, object> jresObj = null;
                try
                {
                    jresObj = (IDictionary<string, object>)JsonConvert.DeserializeObject<Dictionary<string, object>>(res); //解析返回结果
                    msg = jresObj["msg"].ToString();

                    // With a code other than 0000, or a bizCode other than 0000 and 2002, the
                    // method returns false and msg keeps the top-level reply text.
                    if (jresObj["code"].ToString() == "0000")//报文交互成功
                    {
                        string Dataret = jresObj["respData"].ToString(); //解析返回结果
                        Hashtable DataObj = (Hashtable)JSON.Decode(Dataret);

                        string retCode = CommFunc.ConvertDBNullToString(DataObj["bizCode"]);

                        if (retCode == "0000") //支付成功0000支付成功、2001用户支付中、2002其他
                        {
                            msg = CommFunc.ConvertDBNullToString(DataObj["bizMsg"]);                          
                            return true;
                        }
                        else if (retCode == "2002")
                        {                            
                            msg = CommFunc.ConvertDBNullToString(DataObj["bizMsg"]);

                            // 2002 hands over to polling with the refund's own ordNo, and that
                            // result becomes the refund's result. msg is overwritten by each poll.
                            return refundQuery(ordNo,ref msg);

                        }
                    }
                    return false;
                }
                catch (Exception e)
                {                   
                    msg = e.Message;                   
                    return false;
                }
            }
            catch (Exception e)
            {
                msg = e.Message;               
                return false;
            }
        }

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="ordNo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool refundQuery(string ordNo, ref string msg)
        {
            // Polls a refund's status. REFUNDSUC returns true and REFUNDFAIL returns false.
            // REFUNDING is retried one second apart, up to a fixed count. It does not read
            // SysVar.isQueryPay, so it cannot be cancelled from outside.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            Hashtable ht = new Hashtable();

            ht = GetQueryParam(ordNo);
            string sendMsg = getPayMessage(ht);
            string res = null;

            int i = 0;
            try
            {
                while (true)
                {
                    res = RequestClient.Post("https://openapi.tianquetech.com/query/refundQuery", sendMsg);

                    IDictionary<string, object> jresObj = null;

                        jresObj = (IDictionary<string, object>)JsonConvert.DeserializeObject<Dictionary<string, object>>(res); //解析返回结果


                    if (jresObj["code"].ToString() == "0000")//报文交互成功
                    {
                        string Dataret = jresObj["respData"].ToString(); //解析返回结果
                        Hashtable DataObj = (Hashtable)JSON.Decode(Dataret);
                        string sTranSts = CommFunc.ConvertDBNullToString(DataObj["tranSts"]);
                        msg = CommFunc.ConvertDBNullToString(DataObj["bizMsg"]);

                        switch (sTranSts)
                        {
                            case "REFUNDSUC":
                                return true;
                            case "REFUNDFAIL":
                                return false;
                            case "REFUNDING":
                                // i counts REFUNDING replies. The first makes i 1 and retries. The
                                // sixtieth sets i to 60, fails the test, and the breaks return
                                // false after about 60 seconds of waiting.
                                i++;
                                Thread.Sleep(1000);
                                if (i<60) 
                                    continue;
                                break;
                        }
                        // Any status other than the three listed ends polling with false, and msg
                        // holds that reply's bizMsg.
                        break;

                    }
                    else
                        break;
                }
                return false;
            }
            catch (Exception ex)
            {
                // A failed post, an unparsable reply or a missing key returns false, with msg left
                // at the last text it held.
                return false;
            }
        }
    }
}
