using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.TradeTicketV2.Application.Models;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Trade ticket cash equity RFQ order presentation object
/// </summary>
public interface ITradeTicketCashEquityRfqOrderPO : ITradeTicketCashEquityOrderTypePOBase, IMarketWorkingHoursPresenter
{
    /// <summary>
    /// Gets quantity
    /// </summary>
    decimal? Quantity { get; }
}
