/*
 * What an order action does, with Unknown as the zero default.
 */
namespace FenvaRex.Domain.Enums
{
    public enum OrderActionType
    {
        Unknown = 0,
        Open = 1,
        PartialClose = 2,
        FullClose = 3,
        PositionClose = 4,
        OrderModification = 5
    }
}
