/*
 * Builds listeners for simulated V2 order updates, falling back to an OrderSimulatedV2Mapper.
 * Updates are keyed on the transaction identifier rather than an order identifier.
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
    public class OrdersSimulatedV2Listener : ListenerBase<OrderSimulatedV2DTO>
    {
        public OrdersSimulatedV2Listener(Action<OrderSimulatedV2DTO> updatedReceivedAction, IMapperBase<OrderSimulatedV2DTO> orderSimulatedV2DTO = null, IUpdatesProcessor updatesProcessor = null)
            : base(updatedReceivedAction, orderSimulatedV2DTO ?? new OrderSimulatedV2Mapper(), updatesProcessor)
        {
            // Underscore turns "TransactionId" into "transaction_id" before GetPosition looks it
            // up.
            ChannelKeyPositionInUpdateInfo = GetPosition(nameof(OrderSimulatedV2DTO.TransactionId).Underscore());
        }

        /// <summary>
        /// This get-only override is set once in the constructor, and reads made before that, such
        /// as from the base constructor, return null.
        /// </summary>
        protected override int? ChannelKeyPositionInUpdateInfo { get; }
    }
}
