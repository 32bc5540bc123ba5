/*
 * Creates simulated-order (V2) subscription data for one account, with a callback that takes
 * OrderSimulatedV2DTO values.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces
{
    public interface IOrdersSimulatedV2LsTableSubscriptionDataFactory
    {
        IOrdersSimulatedV2LsTableSubscriptionData Create(int clientAccountId, Action<OrderSimulatedV2DTO> updateReceivedAction);
    }
}
