/*
 * Exposes one read-write flag, AdvancedTradeTicketUser, behind a storage abstraction.
 */
namespace SOLRIRO.TradeTicketV1.Application.Storage;

public interface ITradeTicketV1Storage
{
    bool AdvancedTradeTicketUser { get; set; }
}
