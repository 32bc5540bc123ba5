/*
 * Describes a per-market price subscription in Merge mode on the PRICES adapter. It is keyed by
 * market id rather than by client account, and it asks for a snapshot.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class PriceLsTableSubscriptionData : LsTableSubscriptionDataBase, IPriceLsTableSubscriptionData
    {
        public PriceLsTableSubscriptionData(int marketId, Action<PriceDTO> updateReceivedAction, IListenerBase<PriceDTO> priceListener = null)
        {
            MarketId = marketId;
            // A supplied priceListener takes precedence over building one from
            // updateReceivedAction.
            UpdatesListener = priceListener ?? new PriceListener(updateReceivedAction);
        }

        public int MarketId { get; }
        /// <summary>
        /// For example, MarketId 42 gives "ID.42", which makes Id "PRICES_ID.42".
        /// </summary>
        public override string GroupName => $"ID.{MarketId}";
        public override SubscriptionMode Mode => SubscriptionMode.Merge;
        public override string DataAdapter => "PRICES";
        /// <summary>
        /// This overrides the base default of false.
        /// </summary>
        public override bool IsSnapshotRequired => true;
    }
}
