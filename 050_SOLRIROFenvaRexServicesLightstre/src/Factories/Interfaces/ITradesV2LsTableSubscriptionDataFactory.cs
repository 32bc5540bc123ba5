/*
 * Builds trades-V2 subscription data for one client account, with a callback typed for TradeV2DTO.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces
{
    public interface ITradesV2LsTableSubscriptionDataFactory
    {
        ITradesV2LsTableSubscriptionData Create(int clientAccountId, Action<TradeV2DTO> updateReceivedAction);
    }
}
