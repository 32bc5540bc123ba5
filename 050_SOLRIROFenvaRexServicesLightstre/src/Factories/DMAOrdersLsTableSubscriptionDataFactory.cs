/*
 * Builds the subscription data object for an account's DMA order updates, pairing the account id
 * with the callback that receives each DMAOrderDTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class DMAOrdersLsTableSubscriptionDataFactory : IDMAOrdersLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// A new object is returned on every call, so repeated calls for one account never share
        /// state.
        /// </summary>
        public IDmaOrdersLsTableSubscriptionData Create(int clientAccountId, Action<DMAOrderDTO> updateReceivedAction)
        {
            return new DmaOrdersLsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
