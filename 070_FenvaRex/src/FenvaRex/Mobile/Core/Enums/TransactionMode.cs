/*
 * Modes a transaction ticket can be in, from new and edit to close and amend.
 */
namespace FenvaRex.Mobile.Core.Enums;

public enum TransactionMode
{
    None,
    NewOrder,
    NewTrade,
    EditOrder,
    EditTrade,
    New,
    Create,
    Edit,
    Add,
    Close,
    Amend,
    Trade,
    TradeAmend,
    OneClick,
    NormalOrder,
    AdvancedOrder,
    NormalTrade,
    AdvancedTrade,
    RemoveStopLoss
}
