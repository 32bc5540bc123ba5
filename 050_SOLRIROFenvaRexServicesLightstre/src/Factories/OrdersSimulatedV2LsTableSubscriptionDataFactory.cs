/*
 * Builds the subscription data object for an account's simulated order updates, pairing the
 * account id with the callback for each OrderSimulatedV2DTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class OrdersSimulatedV2LsTableSubscriptionDataFactory : IOrdersSimulatedV2LsTableSubscriptionDataFactory
    {
        /// <summary>
        /// A new object is returned on every call, so two calls for one account stay independent.
        /// </summary>
        public IOrdersSimulatedV2LsTableSubscriptionData Create(int clientAccountId, Action<OrderSimulatedV2DTO> updateReceivedAction)
        {
            return new OrdersSimulatedV2LsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
