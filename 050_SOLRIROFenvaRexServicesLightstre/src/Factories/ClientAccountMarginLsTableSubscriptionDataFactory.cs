/*
 * Builds the subscription data object for a client account's margin updates, binding the account
 * id to the callback that receives each ClientAccountMarginDTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class ClientAccountMarginLsTableSubscriptionDataFactory : IClientAccountMarginLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// Returns a new object on every call with no caching, so two calls for the same account
        /// give two independent objects.
        /// </summary>
        public IClientAccountMarginLsTableSubscriptionData Create(int clientAccountId, Action<ClientAccountMarginDTO> updateReceivedAction)
        {
            return new ClientAccountMarginLsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
