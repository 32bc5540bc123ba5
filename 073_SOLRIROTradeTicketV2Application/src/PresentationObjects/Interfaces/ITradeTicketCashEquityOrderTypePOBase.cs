using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Models;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Trade ticket cash equity order type presentation object
/// </summary>
public interface ITradeTicketCashEquityOrderTypePOBase: ITradeTicketOrderTypePOBase, IMarketStatusPresenter
{
    /// <summary>
    /// Gets cash equity order summary
    /// </summary>
    ICashEquityOrderSummaryV2PO OrderSummaryPO { get; }

    /// <summary>
    /// Gets market statuses in which the order type can be traded
    /// </summary>
    MarketStatusSummary[] TradeableMarketStatuses { get; }

    /// <summary>
    /// Gets market statuses in which only selling is allowed
    /// </summary>
    MarketStatusSummary[] SellOnlyMarketStatuses { get; }
}
