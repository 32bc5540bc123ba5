/*
 * Builds margin subscription data for one client account, with a callback that takes
 * ClientAccountMarginDTO values.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces
{
    public interface IClientAccountMarginLsTableSubscriptionDataFactory
    {
        IClientAccountMarginLsTableSubscriptionData Create(int clientAccountId, Action<ClientAccountMarginDTO> updateReceivedAction);
    }
}
