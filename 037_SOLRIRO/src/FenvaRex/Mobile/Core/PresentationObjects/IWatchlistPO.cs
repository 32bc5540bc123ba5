/*
 * Watchlist presentation contract: an editable, named holder of watchlist markets with edit-mode
 * state, a display order among watchlists, an identifier and an observable market collection.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Market;

namespace FenvaRex.Mobile.Core.PresentationObjects
{
    public interface IWatchlistPO : ISimplePOBase, IEditableNamedItem, ICollectionItemsHolder<IWatchlistMarketPO>
    {
        bool IsInEditMode { get; set; }
        int DisplayOrder { get; set; }
        bool HasMarkets { get; }
        int Id { get; }
        ICiObservableCollection<IWatchlistMarketPO> Markets { get; }
    }
}
