/*
 * Builds the subscription data object for an account's position updates, pairing the account id
 * with the callback that receives each PositionV2DTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class PositionsV2LsTableSubscriptionDataFactory : IPositionsV2LsTableSubscriptionDataFactory
    {
        /// <summary>
        /// A new object is returned on every call, so repeated calls for one account never share
        /// state.
        /// </summary>
        public IPositionsV2LsTableSubscriptionData Create(int clientAccountId, Action<PositionV2DTO> updateReceivedAction)
        {
            return new PositionsV2LsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
