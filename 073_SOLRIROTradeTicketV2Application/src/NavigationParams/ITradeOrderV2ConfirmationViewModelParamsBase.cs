using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;

namespace SOLRIRO.TradeTicketV2.Application.NavigationParams;

/// <inheritdoc />
public interface ITradeOrderV2ConfirmationViewModelParamsBase : IResultParameter<ITradeOrderV2ConfirmationResult>
{
    /// <summary>
    /// Gets order summary presentation object
    /// </summary>
    IOrderSummaryV2PO OrderSummaryPO { get; }
    
    /// <summary>
    /// Gets transaction type
    /// </summary>
    TransactionTypeV2 TransactionType { get; }

    /// <summary>
    /// Gets direction
    /// </summary>
    Direction Direction { get; }

    /// <summary>
    /// Gets quantity
    /// </summary>
    IFormattedDecimal? Quantity { get; }

    /// <summary>
    /// Gets market
    /// </summary>
    IMarket Market { get; }

    /// <summary>
    /// Gets notional value currency id
    /// </summary>
    int? NotionalValueCurrencyId { get; }

    MarketOrderQuantityType QuantityType { get; }
}
