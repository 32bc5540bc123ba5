/*
 * Carries a market presentation object, a trade direction and a quantity for navigating to trade.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface IMarketNavigateToTradeParams
    {
        IMarketPO MarketPO { get; }
        Direction Direction { get; }
        decimal Quantity { get; }
    }
}
