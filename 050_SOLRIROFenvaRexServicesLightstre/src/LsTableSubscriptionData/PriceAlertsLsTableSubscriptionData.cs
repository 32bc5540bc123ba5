/*
 * Describes a client account's subscription to the PRICEALERTS adapter. It is the only account
 * subscription here that uses Merge mode rather than Raw.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    internal class PriceAlertsLsTableSubscriptionData : ClientAccountLsTableSubscriptionDataBase, IPriceAlertsLsTableSubscriptionData
    {
        public PriceAlertsLsTableSubscriptionData(int clientAccountId, Action<PriceAlertDTO> updateReceivedAction, IListenerBase<PriceAlertDTO> priceAlertListener = null) 
            : base(clientAccountId)
        {
            // If priceAlertListener is supplied, updateReceivedAction is ignored.
            UpdatesListener = priceAlertListener ?? new PriceAlertListener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Merge;

        public override string DataAdapter => "PRICEALERTS";
    }
}
