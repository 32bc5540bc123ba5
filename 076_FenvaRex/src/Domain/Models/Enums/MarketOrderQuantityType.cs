namespace FenvaRex.Domain.Models.Enums;

public enum MarketOrderQuantityType
{
    NumberOfShares = 0,
    NotionalValue = 1,
    Quantity = NumberOfShares,
    Shares = NumberOfShares,
    Asset = NumberOfShares,
    Crypto = NumberOfShares,
    /// <summary>An order by quantity, whose summary estimates its cash value (as the crypto order summary reads it).</summary>
    Cash = NumberOfShares,
    OrderValue = NotionalValue,
    Value = NotionalValue,
    ProceedsQuantity = NotionalValue,
}
