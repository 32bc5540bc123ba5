/*
 * Pairs an endpoint alert with the market it refers to; both are set once in the constructor and
 * read by the price-alert maps.
 */
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.PriceAlert.DTO;

namespace SOLRIRO.PriceAlerts.Infrastructure.Models
{
    public class PriceAlertsWithMarkets
    {
        public PriceAlertsWithMarkets(AlertDTO alert, IMarket market)
        {
            Alert = alert;
            Market = market;
        }

        public AlertDTO Alert { get; }
        public IMarket Market { get; }
    }
}
