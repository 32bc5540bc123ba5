/*
 * Builds the subscription data object for an account's order updates in OrderV2DTO form, pairing
 * the account id with the receiving callback.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class OrdersV2LsTableSubscriptionDataFactory : IOrdersV2LsTableSubscriptionDataFactory
    {
        /// <summary>
        /// Each call constructs a fresh object; nothing is cached or shared between calls.
        /// </summary>
        public IOrdersV2LsTableSubscriptionData Create(int clientAccountId, Action<OrderV2DTO> updateReceivedAction)
        {
            return new OrdersV2LsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
