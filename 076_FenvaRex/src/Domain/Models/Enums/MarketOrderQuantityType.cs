/*
 * Just two values, 0 and 1; every other name aliases one of them, so ToString may print any name
 * sharing the value.
 */
namespace FenvaRex.Domain.Models.Enums;

public enum MarketOrderQuantityType
{
    NumberOfShares = 0,
    NotionalValue = 1,
    Quantity = NumberOfShares,
    Shares = NumberOfShares,
    Asset = NumberOfShares,
    Crypto = NumberOfShares,
    Cash = NumberOfShares,
    OrderValue = NotionalValue,
    Value = NotionalValue,
    ProceedsQuantity = NotionalValue,
}
