/*
 * Handles immediate changes to the watchlist collection. UpdateQuickTradingMarketQuantity
 * recalculates market buy sizes for both the previous and the new watchlists through
 * RecalculateMarketsBuySize. The same quick-trade flag is applied to both sets.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SOLRIRO.Watchlists.Contracts.PresentationObjects.General;
using SOLRIRO.Watchlists.Contracts.PresentationObjects.Markets;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Pricing;
using FenvaRex.Mobile.Core.Services.Loaders.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.Managers.DialogHost.Interfaces;
using FenvaRex.Mobile.Core.Services.Managers.Pricing.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Common;
using FenvaRex.Mobile.Core.Services.Managers.DialogHost.Internal.Host;
using FenvaRex.Mobile.Core.Services.Managers.Pricing;
using FenvaRex.Mobile.Core.Streaming.SubscriptionRequestBuilders.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Market.Watchlist;
using SOLRIRO.FenvaRex.Adapter.Providers.Interfaces;
using SOLRIRO.Watchlists.Application.Messages;
using SOLRIRO.Watchlists.Application.Messages.Observers;
using SOLRIRO.Watchlists.Application.PresentationObjects;
using SOLRIRO.Watchlists.Application.Services;

namespace SOLRIRO.Watchlists.Application.Messages.Observers
{
    public partial class WatchlistsCollectionImmediateChangedObserver : MessageObserver<WatchlistsCollectionImmediateChangedMessage>
    {
        #region methods

        #region private
        /// <summary>
        /// Both the old and the new collections are recalculated, so markets in watchlists that
        /// were dropped or replaced are also brought in line with the current quick-trade state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateQuickTradingMarketQuantity(IEnumerable<IWatchlistPO> oldWatchlists,
                                                      IEnumerable<IWatchlistPO> newWatchlists,
                                                      bool isInQuickTradeState)
        {
            // The old set is processed before the new one. A market present in both sets is
            // recalculated twice, and the pass over the new set is the last to touch it.
            RecalculateMarketsBuySize(oldWatchlists, isInQuickTradeState);
            RecalculateMarketsBuySize(newWatchlists, isInQuickTradeState);
        }
        #endregion

        #endregion
    }
}
