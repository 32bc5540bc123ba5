/*
 * Yields a cash equity order summary presentation object from no input.
 */
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories.PresentationObjects;

public interface ICashEquityOrderSummaryV2POFactory
{
    ICashEquityOrderSummaryV2PO Create();
}
