/*
 * Supplies a DMA order listener that passes updates to the given action. It creates a
 * DMAOrderMapper when the caller passes no mapper and forwards the updates processor unchanged to
 * ListenerBase, whether or not it is null.
 */
using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    internal class DmaOrdersListener
        : ListenerBase<DMAOrderDTO>
    {
        public DmaOrdersListener(
            Action<DMAOrderDTO> updateReceivedAction,
            IMapperBase<DMAOrderDTO> dmaOrdersMapper = null,
            IUpdatesProcessor updatesProcessor = null
            ) : base(
            updateReceivedAction,
            dmaOrdersMapper ?? new DMAOrderMapper(),
            updatesProcessor)
        {
        }
    }
}
