using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to price alerts.
    /// </summary>
    public class PriceAlertListener : ListenerBase<PriceAlertDTO>
    {
        /// <param name="updatesProcessor">The updates processor.</param>
        public PriceAlertListener(Action<PriceAlertDTO> updateReceivedAction, IMapperBase<PriceAlertDTO> priceAlertMapper = null, IUpdatesProcessor updatesProcessor = null)
            : base(updateReceivedAction, priceAlertMapper ?? new PriceAlertMapper(), updatesProcessor)
        {
        }
    }
}
