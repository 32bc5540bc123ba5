/*
 * Builds the subscription data object for an account's quote updates, pairing the account id with
 * the callback that receives each QuoteDTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class QuoteLsTableSubscriptionDataFactory : IQuoteLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// A new object is returned on every call, so two calls for one account stay independent.
        /// </summary>
        public IQuoteLsTableSubscriptionData Create(int clientAccountId, Action<QuoteDTO> updateReceivedAction)
        {
            return new QuoteLsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
