/*
 * Builds listeners for order updates, falling back to a new OrderMapper and keying each update on
 * the order identifier.
 */
using System;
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
    internal class OrdersListener : ListenerBase<OrderDTO>
    {
        /// <param name="updatesProcessor">The updates processor.</param>
        public OrdersListener(Action<OrderDTO> updateReceivedAction, IMapperBase<OrderDTO> orderMapper = null, IUpdatesProcessor updatesProcessor = null)
            : base(updateReceivedAction, orderMapper ?? new OrderMapper(), updatesProcessor)
        {
            // The name goes to GetPosition exactly as "OrderId", without the Underscore conversion
            // that the V2 listeners apply.
            ChannelKeyPositionInUpdateInfo = GetPosition(nameof(OrderDTO.OrderId));
        }

        /// <summary>
        /// This is assigned only in the constructor, so the base constructor would see null if it
        /// read it.
        /// </summary>
        protected override int? ChannelKeyPositionInUpdateInfo { get; }
    }
}
