using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <inheritdoc />
    internal class ClientAccountMarginListener
        : ListenerBase<ClientAccountMarginDTO>
    {
        /// <inheritdoc />
        public ClientAccountMarginListener(
            Action<ClientAccountMarginDTO> updateReceivedAction,
            IMapperBase<ClientAccountMarginDTO> clientAccountMarginMapper = null,
            IUpdatesProcessor updatesProcessor = null
            ) : base(
            updateReceivedAction,
            clientAccountMarginMapper ?? new ClientAccountMarginMapper(),
            updatesProcessor)
        {
        }
    }
}
