/*
 * Applies a message that moves one market between watchlists in the loaded watchlist view models.
 * Watchlists named only in the remove list lose the market. Watchlists in the add list gain it
 * unless they already contain it. Ids with no loaded view model, or whose view model has no
 * WatchlistPO, are skipped. Each watchlist that actually changes is passed to
 * RestoreMarketToQuickTradeState.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Constants.Localization;
using FenvaRex.Mobile.Core.Favourites.Base;
using FenvaRex.Mobile.Core.Language;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Models.Base.Order;
using FenvaRex.Mobile.Core.Models.WorkFlow.Interfaces;
using FenvaRex.Mobile.Core.Navigation;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Collections;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Pricing;
using FenvaRex.Mobile.Core.PresentationObjects.Watchlist;
using FenvaRex.Mobile.Core.Services.Managers.ChartablePricing.Interfaces;
using FenvaRex.Mobile.Core.Services.Managers.Pricing.Interfaces;
using FenvaRex.Mobile.Core.Services.Math.Interfaces;
using FenvaRex.Mobile.Core.Services.Pricing;
using FenvaRex.Mobile.Core.Services.Pricing.Interfaces;
using FenvaRex.Mobile.Core.Services.Router.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Market.Watchlist;
using SOLRIRO.FenvaRex.Adapter.Providers.Interfaces;
using SOLRIRO.Watchlists.Application.Messages.Observers;
using SOLRIRO.Shared.Abstractions.PresentationObjects;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Contracts.PresentationObjects.General;
using SOLRIRO.Watchlists.Contracts.PresentationObjects.Quotes;
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Validators.Interfaces;
using SOLRIRO.FenvaRex.Domain.Attributes.Base.Messaging.Sender.Interfaces;

namespace SOLRIRO.Watchlists.Application.Messages.Observers
{
    public partial class WatchlistCollectionMarketOnWatchlistChangedMessageObserver : MessageObserver<MarketOnWatchlistChangedMessage>
    {
        #region methods

        #region private

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveMarketFromOldWatchlists(MarketOnWatchlistChangedMessage messageToHandle)
        {
            // Except returns distinct ids from the remove list that are absent from the add list.
            // For example, remove {1, 2, 3} and add {2, 5} give {1, 3}, so watchlist 2 keeps the
            // market instead of losing it and regaining it.
            var diff = messageToHandle.WatchlistIdsToRemove.Except(messageToHandle.WatchlistIdsToAdd);

            foreach (var watchlistId in diff)
            {
                // The watchlist is looked up by id in the current view models. If no view model
                // matches, the id is skipped without error.
                var watchlistVM = WatchlistViewModels.FirstOrDefault(matchedVM => matchedVM.WatchlistPO.Id == watchlistId);
                var watchlistPO = watchlistVM?.WatchlistPO;

                if (watchlistPO == null)
                {
                    continue;
                }

                // Every entry whose Id equals the message's MarketId is removed, including any
                // duplicates.
                watchlistPO.MarketsCollection.RemoveAll(market => market.Transform((itemToRemove, itemProperty) => itemToRemove.Id == itemProperty),
                                                        messageToHandle.MarketToWatchlistPOs.MarketId);
                // Called only for watchlists that went through the removal step. Skipped ids never
                // reach this call.
                RestoreMarketToQuickTradeState(watchlistVM.WatchlistPO);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddMarketToNewWatchlists(MarketOnWatchlistChangedMessage messageToHandle)
        {
            // The full add list is walked. Overlap with the remove list is harmless, because the
            // removal step excluded those ids.
            foreach (var watchlistId in messageToHandle.WatchlistIdsToAdd)
            {
                var watchlistVM = WatchlistViewModels.FirstOrDefault(matchedVM => matchedVM.WatchlistPO.Id == watchlistId);
                var watchlistPO = watchlistVM?.WatchlistPO;

                if (watchlistPO == null)
                {
                    continue;
                }

                // This check makes the add idempotent. A watchlist that already holds the market
                // is left unchanged and gets no state restore.
                var containedMarket = watchlistPO.MarketsCollection.FirstOrDefault(containedMarketInWatchlist => containedMarketInWatchlist.Id == messageToHandle.MarketToWatchlistPOs.MarketId);

                if (containedMarket != null)
                {
                    continue;
                }

                // The message payload is cast to WatchlistMarketPO. A payload of another type
                // makes the cast throw InvalidCastException.
                watchlistPO.MarketsCollection.Add((WatchlistMarketPO) messageToHandle.MarketToWatchlistPOs);
                RestoreMarketToQuickTradeState(watchlistVM.WatchlistPO);
            }
        }

        #endregion

        #endregion
    }
}
