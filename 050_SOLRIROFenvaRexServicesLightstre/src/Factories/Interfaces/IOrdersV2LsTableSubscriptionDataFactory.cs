/*
 * Builds orders-V2 subscription data for one account, with a callback typed for OrderV2DTO.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces
{
    public interface IOrdersV2LsTableSubscriptionDataFactory
    {
        IOrdersV2LsTableSubscriptionData Create(int clientAccountId, Action<OrderV2DTO> updateReceivedAction);
    }
}
