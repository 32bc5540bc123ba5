/*
 * Watchlist row contract: an id, a settable name and display order, an edit-mode flag, a
 * has-markets flag and an observable collection of the market rows it holds as collection items.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces
{
    public interface IWatchlistPO : IPOBase, ICollectionItem, ICollectionItemsHolder<IWatchlistMarketPO>
    {
        string Name { get; set; }
        bool IsInEditMode { get; set; }
        int DisplayOrder { get; set; }
        bool HasMarkets { get; }
        int Id { get; }
        ICiObservableCollection<IWatchlistMarketPO> Markets { get; }
    }
}
