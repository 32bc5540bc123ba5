namespace FenvaRex.Domain.Enums;

/// <summary>What an order's action did to another order or position (the server's order action type id: the fill
/// action numbers of the trades endpoint, then the next free ones).</summary>
public enum OrderActionType
{
    Unknown = 0,
    Open = 1,
    PartialClose = 2,
    FullClose = 3,
    PositionClose = 4,
    OrderModification = 5
}
