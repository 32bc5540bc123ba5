/*
 * Creates contract subscription data for a client account, passing each ContractDTO to the
 * supplied callback.
 */
using System;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces
{
    public interface IContractLsTableSubscriptionDataFactory
    {
        IContractLsTableSubscriptionData Create(int clientAccountId, Action<ContractDTO> updateReceivedAction);
    }
}
