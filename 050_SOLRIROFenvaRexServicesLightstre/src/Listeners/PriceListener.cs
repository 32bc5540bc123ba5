using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to market prices.
    /// </summary>
    internal class PriceListener : ListenerBase<PriceDTO>
    {
        /// <param name="updatesProcessor">The updates processor.</param>
        public PriceListener(Action<PriceDTO> updateReceivedAction, IMapperBase<PriceDTO> priceMapper = null, IUpdatesProcessor updatesProcessor = null)
            : base(updateReceivedAction, priceMapper ?? new PriceMapper(), updatesProcessor)
        {
        }
    }
}
