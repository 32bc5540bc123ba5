/*
 * Contract for recording market browsing, search, trade and order placement, order edits, partial
 * closes and price alerts as analytics events.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Enums.Localytics;

namespace FenvaRex.Mobile.Core.Services.Analytics.Interfaces
{
    public interface IAnalyticsService
    {
        void TrackMarketView(string assetClass, string marketName);

        void TrackBrowseMarkets(string tagName);

        void TrackSearchMarkets(string searchText, int resultsCount);

        void TrackTradePlaced(Direction direction, string assetClass, string marketName, bool takeProfitSet, bool stopLossSet);

        void TrackOrderPlaced(Direction direction, string assetClass, string marketName, bool takeProfitSet = false, bool stopLossSet = false, string source = null);

        /// <summary>
        /// A call with exactly four arguments binds to this overload rather than the
        /// optional-parameter one above, so setting only takeProfitSet there needs a named
        /// argument.
        /// </summary>
        void TrackOrderPlaced(Direction direction, string assetClass, string marketName, bool isSimulatedOrder);

        void TrackEditOrder(Direction direction, string assetClass, string marketName, bool takeProfitSet = false, bool stopLossSet = false, string source = null);

        void TrackSuccessfulTrade();

        void TrackPositionClosedPartial(Direction direction, string assetClass, string marketName, RealisedProfitAndLossType result);

        void TrackPriceAlertCreated(Direction direction, string assetClass, string marketName);
    }
}
