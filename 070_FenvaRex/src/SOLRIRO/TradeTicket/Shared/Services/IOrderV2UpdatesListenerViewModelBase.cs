namespace SOLRIRO.TradeTicket.Shared.Services
{
    /// <summary>Marks a view model that listens to V2 order updates.</summary>
    public interface IOrderV2UpdatesListenerViewModelBase
    {
    }
}
