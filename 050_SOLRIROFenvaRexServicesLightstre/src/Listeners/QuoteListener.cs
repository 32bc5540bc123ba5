using System;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Base;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Utilities.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners
{
    /// <summary>
    /// This listener will listen for updates to QUOTES.
    /// </summary>
    internal class QuoteListener : ListenerBase<QuoteDTO>
    {
        /// <param name="updatesProcessor">The updates processor.</param>
        public QuoteListener(Action<QuoteDTO> updateReceivedAction, IMapperBase<QuoteDTO> quoteMapper = null, IUpdatesProcessor updatesProcessor = null)
            : base(updateReceivedAction, quoteMapper ?? new QuoteMapper(), updatesProcessor)
        {
        }
    }
}
