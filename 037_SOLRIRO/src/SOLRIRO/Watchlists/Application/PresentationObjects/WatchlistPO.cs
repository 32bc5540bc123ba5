using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using MapsterMapper;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Application.Models;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Base;
using FenvaRex.Mobile.Core.PresentationObjects.ScreenInformation;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Domain.Analytics.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using SOLRIRO.Watchlists.Contracts.Models;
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

        public WatchlistPO(IWatchlist sourceWatchlist, IMapper mapper)
        {
            _id = sourceWatchlist.WatchlistId;
            _name = sourceWatchlist.Name;

            _displayOrder = sourceWatchlist.DisplayOrder;

            _markets = new CiObservableCollection<IWatchlistMarketPO>(mapper.Map<IList<IWatchlistMarketPO>>(sourceWatchlist.Markets));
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

        public override void AttachEvents()
        {
            this._markets.CollectionChanged += MarketsOnCollectionChanged;
        }

        public override void DetachEvents()
        {
            this._markets.CollectionChanged -= MarketsOnCollectionChanged;
        }

        private void MarketsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChanged(() => HasMarkets);
        }
    }
}
