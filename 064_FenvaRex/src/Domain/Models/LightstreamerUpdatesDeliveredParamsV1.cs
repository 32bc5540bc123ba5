/*
 * Delivery payload naming the affected pages and the trading accounts involved; both are stored as
 * given, and the account list is kept by reference.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Listeners.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class LightstreamerUpdatesDeliveredParamsV1 : ILightstreamerUpdatesDeliveredParams
    {
        public LightstreamerUpdatesDeliveredParamsV1(LightstreamerUpdateAffectedPages affectedPages, IList<int> tradingAccountIds)
        {
            AffectedPages = affectedPages;
            TradingAccountIds = tradingAccountIds;
        }

        public LightstreamerUpdateAffectedPages AffectedPages { get; }

        public IList<int> TradingAccountIds { get; }
    }
}
