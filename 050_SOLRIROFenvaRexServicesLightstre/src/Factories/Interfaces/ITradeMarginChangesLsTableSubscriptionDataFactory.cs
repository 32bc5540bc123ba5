/*
 * Creates trade-margin-change subscription data for an account, with a callback that takes
 * TradeMarginDTO values.
 */
using System;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces
{
    public interface ITradeMarginChangesLsTableSubscriptionDataFactory
    {
        ITradeMarginChangesLsTableSubscriptionData Create(int clientAccountId, Action<TradeMarginDTO> updateReceivedAction);
    }
}
