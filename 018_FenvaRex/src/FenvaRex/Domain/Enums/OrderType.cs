namespace FenvaRex.Domain.Enums;

/// <summary>Kind of a placed transaction; Trade, Stop and Limit carry the API's order type numbers.</summary>
public enum OrderType
{
    Trade = 1,
    Stop = 2,
    Limit = 3,
    TradeRequest,
}
