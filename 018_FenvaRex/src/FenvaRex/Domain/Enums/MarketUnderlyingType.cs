/*
 * Underlying asset types numbered 0 to 14, with Undefined as zero. The values are explicit, so
 * changing one alters any number already stored for it.
 */
namespace FenvaRex.Domain.Enums
{
    public enum MarketUnderlyingType
    {
        Undefined = 0,
        Equity = 1,
        Index = 2,
        Bond = 3,
        FX = 4,
        Commodity = 5,
        InterestRate = 6,
        Metals = 7,
        EquityCommonStock = 8,
        EquityADS = 9,
        Binary = 10,
        Sectors = 11,
        FXHedge = 12,
        Crypto = 13,
        JPY_LargeOrder_FX = 14,
    }
}
