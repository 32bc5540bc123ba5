/*
 * Watchlist market that also carries an editable display order.
 */
using FenvaRex.Mobile.Core.Models.Common.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market
{
    public interface IWatchlistMarketPO : IMarketPO, INamedItem
    {
        int DisplayOrder { get; set; }
    }
}
