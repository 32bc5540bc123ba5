/*
 * Creates positions-V2 subscription data for a client account, with a callback that takes
 * PositionV2DTO values.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces
{
    public interface IPositionsV2LsTableSubscriptionDataFactory
    {
        IPositionsV2LsTableSubscriptionData Create(int clientAccountId, Action<PositionV2DTO> updateReceivedAction);
    }
}
