/*
 * Builds the subscription data object for an account's trade margin changes, pairing the account
 * id with the callback that receives each TradeMarginDTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class TradeMarginChangesLsTableSubscriptionDataFactory : ITradeMarginChangesLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// Each call constructs a fresh object; nothing is cached or shared between calls.
        /// </summary>
        public ITradeMarginChangesLsTableSubscriptionData Create(int clientAccountId, Action<TradeMarginDTO> updateReceivedAction)
        {
            return new TradeMarginChangesLsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
