/*
 * Builds the subscription data object for one market's price updates, which passes each PriceDTO
 * to the given callback.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class PriceLsTableSubscriptionDataFactory : IPriceLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// Keyed by a market id rather than an account id; every call returns a new object.
        /// </summary>
        public IPriceLsTableSubscriptionData Create(int marketId, Action<PriceDTO> updateReceivedAction)
        {
            return new PriceLsTableSubscriptionData(marketId, updateReceivedAction);
        }
    }
}
