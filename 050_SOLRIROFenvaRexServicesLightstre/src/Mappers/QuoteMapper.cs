/*
 * Specializes MapperBase for QuoteDTO; the constructor forwards the supplied map, or a new
 * QuoteMap when given null or nothing.
 */
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers
{
    public class QuoteMapper : MapperBase<QuoteDTO>
    { 
        public QuoteMapper(IMap<QuoteDTO> quoteMap = null)
            :base(quoteMap ?? new QuoteMap())
		{
		}
    }
}
