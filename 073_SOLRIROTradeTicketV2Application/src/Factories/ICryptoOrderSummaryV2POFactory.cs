/*
 * Declares a factory that yields a crypto order summary presentation object from no input.
 */
using SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories;

public interface ICryptoOrderSummaryV2POFactory
{
    ICryptoOrderSummaryV2PO Create();
}
