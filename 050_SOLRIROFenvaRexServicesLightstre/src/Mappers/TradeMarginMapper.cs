/*
 * Binds MapperBase to TradeMarginDTO, handing the base the injected map or a new TradeMarginMap
 * when the argument is null or omitted.
 */
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;


namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers
{
	public class TradeMarginMapper: MapperBase<TradeMarginDTO>
	{
		public TradeMarginMapper(IMap<TradeMarginDTO> tradeMarginMap = null)
			: base(tradeMarginMap ?? new TradeMarginMap())
		{
		}
	}
	
}
