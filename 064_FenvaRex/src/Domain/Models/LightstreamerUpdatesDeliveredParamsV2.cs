using System.Collections.Generic;
using FenvaRex.Domain.Listeners.Interfaces;

namespace FenvaRex.Domain.Models
{
    /// <summary>Delivered updates of the V2 streams: the changes that arrived for one trading account.</summary>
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
