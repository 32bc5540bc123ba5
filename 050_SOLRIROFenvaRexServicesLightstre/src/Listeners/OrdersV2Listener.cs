/*
 * Builds listeners for V2 order updates, falling back to an OrderV2Mapper and keying updates on
 * the order identifier field.
 */
using System;
using Humanizer;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to orders.
    /// </summary>
    public class OrdersV2Listener : ListenerBase<OrderV2DTO>
    {
        public OrdersV2Listener(Action<OrderV2DTO> updatedReceivedAction, IMapperBase<OrderV2DTO> orderV2Mapper = null, IUpdatesProcessor updatesProcessor = null) 
            : base(updatedReceivedAction, orderV2Mapper ?? new OrderV2Mapper(), updatesProcessor)
        {
            // Underscore turns "OrderId" into "order_id", so the snake_case spelling is what
            // GetPosition receives.
            ChannelKeyPositionInUpdateInfo = GetPosition(nameof(OrderV2DTO.OrderId).Underscore());
        }

        /// <summary>
        /// This is assigned only in the constructor, so any read from the base constructor sees
        /// null.
        /// </summary>
        protected override int? ChannelKeyPositionInUpdateInfo { get; }
    }
}
