/*
 * A market entry in a watchlist that adds a position within its list. DisplayOrder is stored
 * through SetProperty, which is passed the property name so listeners are told which property
 * changed.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Constants.Common;
using FenvaRex.Mobile.Core.Extensions.Base;
using FenvaRex.Mobile.Core.Navigation;
using FenvaRex.Mobile.Core.PresentationObjects;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.Services.Router.Interfaces;
using FenvaRex.Mobile.Core.Streaming.SubscriptionRequestBuilders;
using FenvaRex.Mobile.Core.ViewModels.Market.Watchlist;
using SOLRIRO.Watchlists.Application.Messages.Observers;
using SOLRIRO.Watchlists.Contracts.PresentationObjects.Markets;
using FenvaRex.Domain.Models.Interfaces.Ordering;
using FenvaRex.Mobile.Core.Favourites.Base;
using FenvaRex.Mobile.Core.Language;
using FenvaRex.Mobile.Core.PresentationObjects.Accounts.Authorization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Pricing;
using FenvaRex.Mobile.Core.Services.Managers.Pricing.Interfaces;
using FenvaRex.Mobile.Core.Services.NIGO.Interface;
using FenvaRex.Mobile.Core.Services.Restful.TradingAccounts.Interfaces;
using FenvaRex.Mobile.Core.Services.Styling.Interfaces;
using SOLRIRO.Charts.Contracts.Restful.Converters.Interfaces;
using SOLRIRO.FenvaRex.Adapter.Providers.Interfaces;

namespace SOLRIRO.Watchlists.Application.PresentationObjects
{
    public partial class WatchlistMarketPO : MarketPO,
                                             IWatchlistMarketPO
    {
        #region properties

        /// <summary>
        /// Each assignment, even of the same number, goes through SetProperty. Any skipping of
        /// equal values or notifying is up to that helper.
        /// </summary>
        public int DisplayOrder
        {
            get
            {
                return displayOrder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetProperty(ref displayOrder, value, nameof(DisplayOrder));
            }
        }

        #endregion
    }
}
