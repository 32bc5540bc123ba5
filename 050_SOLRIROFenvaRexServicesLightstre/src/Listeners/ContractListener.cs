/*
 * Builds listeners for contract updates on top of ListenerBase. When no mapper is supplied, a new
 * ContractMapper is used, and each listener records where the contract identifier sits in an
 * update.
 */
using System;
using Humanizer;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to contracts.
    /// </summary>
    public class ContractListener : ListenerBase<ContractDTO>
    {
        public ContractListener(Action<ContractDTO> updateReceivedAction, IMapperBase<ContractDTO> contractMapper = null, IUpdatesProcessor updatesProcessor = null)
            : base(updateReceivedAction, contractMapper ?? new ContractMapper(), updatesProcessor)
        {
            // Humanizer's Underscore turns "ContractId" into "contract_id", so the snake_case name
            // is what GetPosition receives.
            ChannelKeyPositionInUpdateInfo = GetPosition(nameof(ContractDTO.ContractId).Underscore());
        }

        /// <summary>
        /// This get-only override is assigned once in the constructor, so any read before that
        /// assignment, including one made from the base constructor, returns null.
        /// </summary>
        protected override int? ChannelKeyPositionInUpdateInfo { get; }
    }
}
