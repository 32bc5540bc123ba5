/*
 * Records user actions as analytics events through an IAnalyticsTracker. Each public method passes
 * its own name and named string attributes to Track, which strips the "Track" prefix to form the
 * event name and drops attributes whose value is null. The transaction-style events share one
 * attribute set built by TrackTransaction.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Enums.Localytics;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Analytics
{
    [SingleInstanceIoCRegistration]
    public class AnalyticsService : IAnalyticsService
    {
        private readonly IAnalyticsTracker _tracker;

        public AnalyticsService(IAnalyticsTracker tracker)
        {
            _tracker = tracker;
        }

        public void TrackMarketView(string assetClass, string marketName)
            => Track(nameof(TrackMarketView), ("AssetClass", assetClass), ("MarketName", marketName));

        public void TrackBrowseMarkets(string tagName)
            => Track(nameof(TrackBrowseMarkets), ("Tag", tagName));

        /// <summary>
        /// The count is sent as text, e.g. 12 becomes "12", because the tracker accepts only string
        /// values.
        /// </summary>
        public void TrackSearchMarkets(string searchText, int resultsCount)
            => Track(nameof(TrackSearchMarkets), ("SearchText", searchText), ("ResultsCount", resultsCount.ToString()));

        /// <summary>
        /// Passes a null source, so trade events never carry a Source attribute.
        /// </summary>
        public void TrackTradePlaced(Direction direction, string assetClass, string marketName, bool takeProfitSet, bool stopLossSet)
            => TrackTransaction(nameof(TrackTradePlaced), direction, assetClass, marketName, takeProfitSet, stopLossSet, null);

        public void TrackOrderPlaced(Direction direction, string assetClass, string marketName, bool takeProfitSet = false, bool stopLossSet = false, string source = null)
            => TrackTransaction(nameof(TrackOrderPlaced), direction, assetClass, marketName, takeProfitSet, stopLossSet, source);

        /// <summary>
        /// Reports the same "OrderPlaced" event as the overload above but with an IsSimulatedOrder
        /// attribute instead of the take-profit, stop-loss and source ones.
        /// </summary>
        public void TrackOrderPlaced(Direction direction, string assetClass, string marketName, bool isSimulatedOrder)
            => Track(nameof(TrackOrderPlaced), ("Direction", direction.ToString()), ("AssetClass", assetClass), ("MarketName", marketName),
                ("IsSimulatedOrder", isSimulatedOrder.ToString()));

        public void TrackEditOrder(Direction direction, string assetClass, string marketName, bool takeProfitSet = false, bool stopLossSet = false, string source = null)
            => TrackTransaction(nameof(TrackEditOrder), direction, assetClass, marketName, takeProfitSet, stopLossSet, source);

        public void TrackSuccessfulTrade() => Track(nameof(TrackSuccessfulTrade));

        public void TrackPositionClosedPartial(Direction direction, string assetClass, string marketName, RealisedProfitAndLossType result)
            => Track(nameof(TrackPositionClosedPartial), ("Direction", direction.ToString()), ("AssetClass", assetClass),
                ("MarketName", marketName), ("Result", result.ToString()));

        public void TrackPriceAlertCreated(Direction direction, string assetClass, string marketName)
            => Track(nameof(TrackPriceAlertCreated), ("Direction", direction.ToString()), ("AssetClass", assetClass), ("MarketName", marketName));

        /// <summary>
        /// Builds the six attributes common to placed trades, placed orders and edited orders; a
        /// null source leaves Source out of the event.
        /// </summary>
        private void TrackTransaction(string eventName, Direction direction, string assetClass, string marketName,
            bool takeProfitSet, bool stopLossSet, string source)
            => Track(eventName, ("Direction", direction.ToString()), ("AssetClass", assetClass), ("MarketName", marketName),
                ("TakeProfitSet", takeProfitSet.ToString()), ("StopLossSet", stopLossSet.ToString()), ("Source", source));

        /// <summary>
        /// Expects a name beginning with "Track", as every caller supplies through nameof.
        /// </summary>
        private void Track(string methodName, params (string Name, string Value)[] attributes)
        {
            var eventAttributes = new Dictionary<string, string>();
            foreach (var (name, value) in attributes)
            {
                // Null values are skipped rather than sent, so an attribute is either present with
                // text or absent.
                if (value != null)
                {
                    // Indexer assignment means a repeated attribute name keeps its last value
                    // instead of throwing.
                    eventAttributes[name] = value;
                }
            }

            // Removes the first five characters, e.g. "TrackMarketView" becomes "MarketView" and
            // "TrackSuccessfulTrade" becomes "SuccessfulTrade".
            _tracker.TrackEvent(methodName.Substring("Track".Length), eventAttributes);
        }
    }
}
