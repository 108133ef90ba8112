namespace POS
{
    /// <summary>
    /// Kinds of bills whose goods the label printing imports.
    /// </summary>
    public enum DataType
    {
        StockInBill = 1,
        Promotion_Single = 2,
        PosSalePriceAdj = 3,
        GoodReducePrice = 4
    }
}
