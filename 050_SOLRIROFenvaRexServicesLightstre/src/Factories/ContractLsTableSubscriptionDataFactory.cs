/*
 * Builds the subscription data object for an account's contract updates, pairing the account id
 * with the callback that receives each ContractDTO.
 */
namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Factories
{
    using System;
    using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
    using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities;

    public class ContractLsTableSubscriptionDataFactory : IContractLsTableSubscriptionDataFactory
    {
        /// <summary>
        /// Each call constructs a fresh object; nothing is cached or shared between calls.
        /// </summary>
        public IContractLsTableSubscriptionData Create(int clientAccountId, Action<ContractDTO> updateReceivedAction)
        {
            return new ContractLsTableSubscriptionData(clientAccountId, updateReceivedAction);
        }
    }
}
