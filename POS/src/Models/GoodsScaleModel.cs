namespace POS.Models
{
    /// <summary>
    /// 商品重量Model
    /// </summary>
    public class GoodsScaleModel
    {

        /// <summary>
        /// 称重总量
        /// </summary>
        public decimal FAllWeighQty { get; set; }

        /// <summary>
        /// 本次称重重量
        /// </summary>
        public decimal FCurrentQty { get; set; }

        /// <summary>
        /// Weight read from the scale this time, in grams.
        /// </summary>
        public int ThisQty { get; set; }

        /// <summary>
        /// 商品重量 初始 化方法
        /// </summary>
        /// <param name="_FAllWeighQty">称重总量</param>
        /// <param name="_FCurrentQty">本次称重重量</param>
        public GoodsScaleModel(decimal _FAllWeighQty, decimal _FCurrentQty)
        {
            // ThisQty is not set here and stays 0 until assigned; FAllWeighQty and FCurrentQty
            // keep the decimals passed in.
            FAllWeighQty = _FAllWeighQty;
            FCurrentQty = _FCurrentQty;
        }
    }
}
