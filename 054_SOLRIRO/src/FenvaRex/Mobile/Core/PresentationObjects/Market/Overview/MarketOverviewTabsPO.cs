/*
 * Holds the market screen's tab items and keeps exactly one of them active. Changing
 * SelectedCollectionItem first tears down the old tab by detaching events, cleaning up and
 * deselecting it, and only then announces the change. It then sets up the new tab by selecting,
 * initializing and attaching events, so only the selected tab listens to live data. The
 * constructor picks the starting tab and reports a market view when that tab shows market details.
 */
using System;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Base;
using MvvmCross.ViewModels;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Overview
{
    public class MarketOverviewTabsPO : MvxNotifyPropertyChanged, IMarketOverviewTabsPO
    {
        private IPOBase _selectedCollectionItem;

        public MarketOverviewTabsPO(
            ICiObservableCollection<IPOBase> collectionItems,
            IAnalyticsService analyticsService,
            int selectedItemIndex = 0)
        {
            CollectionItems = collectionItems.NotNull(nameof(collectionItems));

            // With an empty collection the selection stays null and no analytics call is made.
            if (CollectionItems.Count == 0)
                return;

            // An out-of-range index falls back to the first tab: with 3 items, index 5 or -1 gives
            // item 0, while index 2 gives item 2. Assigning through the property runs the full
            // setup for the starting tab.
            SelectedCollectionItem = selectedItemIndex < 0 || selectedItemIndex > CollectionItems.Count - 1
                ? CollectionItems[0]
                : CollectionItems[selectedItemIndex];

            // The view is reported only here, at construction; later tab switches through the
            // setter report nothing.
            if (SelectedCollectionItem is IMarketDetailsPO marketDetailsPO && marketDetailsPO.Market is { } market)
                analyticsService.TrackMarketView(market.MarketUnderlyingTypeName, market.Name);
        }

        public ICiObservableCollection<IPOBase> CollectionItems { get; }

        public IPOBase SelectedCollectionItem
        {
            get => _selectedCollectionItem;
            set
            {
                // Reselecting the current tab is a no-op, so it is not torn down and rebuilt.
                if (Equals(_selectedCollectionItem, value))
                    return;

                _selectedCollectionItem?.DetachEvents();

                if (_selectedCollectionItem is ICleanup cleanup)
                    cleanup.Cleanup();

                if (_selectedCollectionItem is ICollectionItem previousSelectedCollectionItem)
                    previousSelectedCollectionItem.Selected = false;

                _selectedCollectionItem = value;

                RaisePropertyChanged(() => SelectedCollectionItem);

                // The new tab is marked selected and initialized before AttachEvents. For market
                // details this means the chart is initialized before price updates start flowing.
                if (_selectedCollectionItem is ICollectionItem newSelectedCollectionItem)
                    newSelectedCollectionItem.Selected = true;

                if (_selectedCollectionItem is IInitialize initialize)
                    initialize.Initialize();

                _selectedCollectionItem?.AttachEvents();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            // Every item is disposed before the collection is emptied. The null assignment below
            // then runs the setter's teardown on the previously selected item, and its null checks
            // skip the setup half.
            foreach (IPOBase item in CollectionItems)
                item.DisposeIfDisposable();

            CollectionItems.Clear();
            SelectedCollectionItem = null;
        }
    }
}
