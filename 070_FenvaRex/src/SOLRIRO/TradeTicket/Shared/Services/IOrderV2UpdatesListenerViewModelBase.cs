/*
 * Empty interface that declares no members and extends nothing.
 */
namespace SOLRIRO.TradeTicket.Shared.Services
{
    public interface IOrderV2UpdatesListenerViewModelBase
    {
    }
}
