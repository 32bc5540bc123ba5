/*
 * Builds DMA order subscription data for one account, with a callback typed for DMAOrderDTO.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces
{
    public interface IDMAOrdersLsTableSubscriptionDataFactory
    {
        IDmaOrdersLsTableSubscriptionData Create(int clientAccountId, Action<DMAOrderDTO> updateReceivedAction);
    }
}
