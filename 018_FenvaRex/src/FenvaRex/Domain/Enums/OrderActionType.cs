namespace FenvaRex.Domain.Enums;

/// <summary>What an order's action did to another order or position (the server's order action type id).</summary>
public enum OrderActionType
{
    Unknown = 0,
    PositionClose,
    OrderModification,
    PartialClose,
    FullClose
}
