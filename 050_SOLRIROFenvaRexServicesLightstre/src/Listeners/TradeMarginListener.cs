/*
 * Builds listeners for trade margin updates, falling back to a TradeMarginMapper. Margin updates
 * are keyed on the order identifier rather than on a margin-specific one.
 */
using System;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to trade margins.
    /// </summary>
    internal class TradeMarginListener : ListenerBase<TradeMarginDTO>
    {
        /// <param name="updatesProcessor">The updates processor.</param>
        public TradeMarginListener(Action<TradeMarginDTO> updateReceivedAction, IMapperBase<TradeMarginDTO> tradeMarginMapper = null, IUpdatesProcessor updatesProcessor = null)
            : base(updateReceivedAction, tradeMarginMapper ?? new TradeMarginMapper(), updatesProcessor)
        {
            // The name is passed as "OrderId" with no Underscore conversion, unlike the V2
            // listeners, so GetPosition looks up that exact spelling.
            ChannelKeyPositionInUpdateInfo = GetPosition(nameof(TradeMarginDTO.OrderId));
        }

        /// <summary>
        /// This is assigned only in the constructor, so the base constructor would read null.
        /// </summary>
        protected override int? ChannelKeyPositionInUpdateInfo { get; }
    }
}
