namespace POS
{
    /// <summary>
    /// Price kinds of the price adjustments (y_AdjPriceDetail.FDatatype).
    /// </summary>
    public enum priceType
    {
        LSJ = 13,
        VIPPrice = 14
    }
}
