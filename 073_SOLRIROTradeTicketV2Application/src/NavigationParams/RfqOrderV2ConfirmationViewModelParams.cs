/*
 * Packs the order summary, transaction type, direction, quantity and market into one parameter
 * object by handing them all to a shared base class.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Services.Navigation;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.NavigationParams;

/// <summary>
/// Declares no members of its own, so every value it carries comes from the base class.
/// </summary>
public class RfqOrderV2ConfirmationViewModelParams : TradeOrderV2ConfirmationViewModelParamsBase, IRfqOrderV2ConfirmationViewModelParams
{
    /// <summary>
    /// Passes each argument unchanged and in the same order to the base constructor, and checks
    /// none of them for null here.
    /// </summary>
    public RfqOrderV2ConfirmationViewModelParams(
        ICashEquityOrderSummaryV2PO orderSummaryPO,
        TransactionTypeV2 transactionType,
        Direction direction,
        IFormattedDecimal quantity,
        IMarket market) :
        base(orderSummaryPO, transactionType, direction, quantity, market)
    {
    }
}
