/*
 * Subscribes to the contract adapter for one client account in Raw mode, sending each update to a
 * listener of ContractDTO. The adapter name is a public constant, so other code can refer to the
 * same channel.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Enums;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData
{
    public class ContractLsTableSubscriptionData
        : ClientAccountLsTableSubscriptionDataBase, IContractLsTableSubscriptionData
    {
        /// <summary>
        /// Returned by DataAdapter below, so changing it changes the adapter this subscription asks
        /// for.
        /// </summary>
        public const string ChannelName = "CONTRACT";
        public ContractLsTableSubscriptionData(int clientAccountId, Action<ContractDTO> updateReceivedAction, IListenerBase<ContractDTO> contractListener = null) : base(clientAccountId)
        {
            // The injected listener wins; the callback is wrapped in a ContractListener only when
            // no listener is supplied, and is ignored otherwise.
            UpdatesListener = contractListener ??
                              new ContractListener(updateReceivedAction);
        }

        public override SubscriptionMode Mode => SubscriptionMode.Raw;

        public override string DataAdapter => ChannelName;
    }
}
