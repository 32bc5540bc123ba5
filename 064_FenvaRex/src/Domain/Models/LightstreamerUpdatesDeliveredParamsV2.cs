/*
 * Generic delivery payload for one trading account, carrying a list of collection changes of type
 * T, kept by reference.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Listeners.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class LightstreamerUpdatesDeliveredParamsV2<T> : ILightstreamerUpdatesDeliveredParams
    {
        public LightstreamerUpdatesDeliveredParamsV2(int tradingAccountId, IList<T> collectionChanges)
        {
            TradingAccountId = tradingAccountId;
            CollectionChanges = collectionChanges;
        }

        public int TradingAccountId { get; }

        public IList<T> CollectionChanges { get; }
    }
}
