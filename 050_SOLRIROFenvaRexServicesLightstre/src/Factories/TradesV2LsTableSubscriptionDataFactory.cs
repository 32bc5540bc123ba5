/*
 * Builds the subscription data object for an account's trade updates, pairing the account id with
 * the callback that receives each TradeV2DTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class TradesV2LsTableSubscriptionDataFactory : ITradesV2LsTableSubscriptionDataFactory
    {
        /// <summary>
        /// A new object is returned on every call, so repeated calls for one account never share
        /// state.
        /// </summary>
        public ITradesV2LsTableSubscriptionData Create(int clientAccountId, Action<TradeV2DTO> updateReceivedAction)
        {
            return new TradesV2LsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
