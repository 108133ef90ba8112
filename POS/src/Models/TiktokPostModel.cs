/*
 * Defines the data shapes for coupon verification. A top-level result holds an error code, a
 * description, a verify token, an order ID and a list of certificates. Each certificate holds its
 * encrypted code, its expiry, the linked product (SkuModel) and its amounts (AmountModel). Every
 * member is a plain auto-property with no logic, so nothing is checked or converted on assignment.
 */
using System.Collections.Generic;

namespace POS.Models
{
    /// <summary>
    /// 抖音验券传递参数
    /// </summary>
   public class TiktokPostModel
    {
        /// <summary>
        /// 结果码
        /// </summary>
        public string error_code
        {
            // error_code is kept as text, so any test of the result compares strings, not numbers.
            get;
            set;
        }
        /// <summary>
        /// 消息描述
        /// </summary>
        public string description
        {
            get;
            set;
        }
        /// <summary>
        /// 访问token
        /// </summary>
        public string verify_token
        {
            set;
            get;
        }
        /// <summary>
        /// 抖音订单号
        /// </summary>
        public string order_id
        {
            // order_id is also a string, so long numeric order IDs are kept exactly as given.
            set;
            get;
        }
        /// <summary>
        /// 抖音订单
        /// </summary>
        public List<CertificateModel> certificates
        {
            // The list stays null until it is assigned, so code reading it must handle a missing
            // list as well as an empty one.
            set;
            get;
        }
    }

    /// <summary>
    /// One coupon in the certificates list. sku and amount are separate objects and stay null
    /// unless they are set.
    /// </summary>
    public class CertificateModel
    {
         /// <summary>
         ///  验码码对应的加密字符串
         /// </summary>
        public string encrypted_code
        {
            set;
            get;
        }
        /// <summary>
        /// 订单券过期时间
        /// </summary>
        public long expire_time
        {
            // expire_time is a plain long. No time unit or conversion is applied here.
            set;
            get;
        }
        /// <summary>
        /// 订单券对应的抖音侧没有加密的券号
        /// </summary>
        public SkuModel sku
        {
            set;
            get;
        }
        /// <summary>
        /// Groups the coupon's face value and the part of it actually counted as payment.
        /// </summary>
        public AmountModel amount
        {
            set;
            get;
        }
        
    }
    /// <summary>
    /// Describes the product a coupon was sold for. Its IDs are strings, and its price is a
    /// decimal.
    /// </summary>
    public class SkuModel
    {
        /// <summary>
        /// 券关联的售卖商品Id
        /// </summary>
        public string sku_id
        {
            set;
            get;
        }
        /// <summary>
        /// 券关联的售卖商品标题
        /// </summary>
        public string title
        {
            set;
            get;
        }
        /// <summary>
        /// 团购类型
        /// </summary>
        public int groupon_type
        {
            set;
            get;
        }
        /// <summary>
        /// 售卖价格
        /// </summary>
        public decimal market_price
        {
            set;
            get;
        }
        /// <summary>
        /// 上架时间，为开团时间-10分钟
        /// </summary>
        public long sold_start_time
        {
            set;
            get;
        }
        /// <summary>
        /// 售卖商品的短ID
        /// </summary>
        public string account_id
        {
            set;
            get;
        }
        /// <summary>
        /// 履约时传入的商品额ID
        /// </summary>
        public string third_sku_id
        {
            set;
            get;
        }
    }
    /// <summary>
    /// Both amounts are decimals, so the values keep exact decimal digits without binary rounding.
    /// </summary>
    public class AmountModel
    {

        /// <summary>
        /// 券金额
        /// </summary>
        public decimal original_amount
        {
            set;
            get;
        }
        /// <summary>
        /// 	实际支付抵钱金额
        /// </summary>
        public decimal coupon_pay_amount
        {
            set;
            get;
        }
    }
}
