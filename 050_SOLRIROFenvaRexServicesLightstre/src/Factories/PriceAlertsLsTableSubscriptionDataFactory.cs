/*
 * Builds the subscription data object for an account's price alert updates, pairing the account id
 * with the callback for each PriceAlertDTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class PriceAlertsLsTableSubscriptionDataFactory : IPriceAlertsLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// Each call constructs a fresh object; nothing is cached, so callers own what they get
        /// back.
        /// </summary>
        public IPriceAlertsLsTableSubscriptionData Create(int clientAccountId, Action<PriceAlertDTO> updateReceivedAction)
        {
            return new PriceAlertsLsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
