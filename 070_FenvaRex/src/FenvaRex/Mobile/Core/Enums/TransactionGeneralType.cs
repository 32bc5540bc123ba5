/*
 * Broad categories a transaction screen can fall into.
 */
namespace FenvaRex.Mobile.Core.Enums;

public enum TransactionGeneralType
{
    Trade,
    Order,
    Disabled,
    Orders,
    BetNow,
    AddFunds,
    Failed
}
