/*
 * Presentation object for a watchlist, holding its id, editable name, display order, an edit-mode
 * flag and an observable collection of its markets. The markets collection also serves as the
 * collection items, and the name also serves as the title. HasMarkets is computed from the
 * collection, so a collection-changed handler raises its change notification. That handler is
 * subscribed only between AttachEvents and DetachEvents, which callers pair so that HasMarkets
 * updates while the object is in use.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Application.Models;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.Common;

namespace SOLRIRO.Watchlists.Application.PresentationObjects
{
    public class WatchlistPO : CollectionItemPOBase, IWatchlistPO
    {
        private const int MaxWatchlistNameLength = 32;

        private readonly int _id;
        private string _name;
        private readonly ICiObservableCollection<IWatchlistMarketPO> _markets;
        private int _displayOrder;
        private bool _isInEditMode;

        public WatchlistPO(int id, string name, int displayOrder, IEnumerable<IWatchlistMarketPO> markets)
        {
            _id = id;
            _name = name;

            _displayOrder = displayOrder;

            _markets = new CiObservableCollection<IWatchlistMarketPO>(markets);
        }

        public int Id => _id;

        public string Name
        {
            get => _name;
            set => SetPropertyValue(ref _name, value, nameof(Name));
        }

        public ICiObservableCollection<IWatchlistMarketPO> Markets => _markets;

        public int DisplayOrder
        {
            get => _displayOrder;
            set => SetPropertyValue(ref _displayOrder, value, nameof(DisplayOrder));
        }

        public bool HasMarkets => _markets is not null && _markets.Any();

        public bool IsInEditMode
        {
            get => _isInEditMode;
            set => SetPropertyValue(ref _isInEditMode, value, nameof(IsInEditMode));
        }

        public override string Title => Name;

        public ICiObservableCollection<IWatchlistMarketPO> CollectionItems => Markets;

        /// <summary>
        /// Calling AttachEvents twice without DetachEvents subscribes the handler twice, so
        /// HasMarkets would be raised twice for each change.
        /// </summary>
        public override void AttachEvents()
        {
            this._markets.CollectionChanged += MarketsOnCollectionChanged;
        }

        public override void DetachEvents()
        {
            this._markets.CollectionChanged -= MarketsOnCollectionChanged;
        }

        /// <summary>
        /// Any add, remove, move, replace or reset raises HasMarkets even when its value stays the
        /// same. For example, replacing one market with another still raises it while HasMarkets
        /// stays true.
        /// </summary>
        private void MarketsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(() => HasMarkets);
        }
    }
}
