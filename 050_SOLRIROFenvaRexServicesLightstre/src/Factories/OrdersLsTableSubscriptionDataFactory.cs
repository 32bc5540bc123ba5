/*
 * Builds the subscription data object for an account's order updates, pairing the account id with
 * the callback that receives each OrderDTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class OrdersLsTableSubscriptionDataFactory : IOrdersLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// Each call constructs a fresh object; nothing is cached, so callers own what they get
        /// back.
        /// </summary>
        public IOrdersLsTableSubscriptionData Create(int clientAccountId, Action<OrderDTO> updateReceivedAction)
        {
            return new OrdersLsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
