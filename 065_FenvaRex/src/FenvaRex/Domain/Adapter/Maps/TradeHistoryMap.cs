/*
 * Builds TradeHistory models from V1 and V2 trade-history DTOs, each paired with its market,
 * through two Mapster MapWith registrations. The V1 mapping carries PnL currency, last-changed
 * time, spread cost and a knockout level formatted to the market's knockout decimal places. The V2
 * mapping instead carries currency id, tax and fill action type, and uses the position id as order
 * id. Both convert the DTO direction to the Direction enum through the injected mapper, so a
 * conversion for that source type must be registered.
 */
using System.Linq.Expressions;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Adapter.Maps
{
    public class TradeHistoryMap : IMap
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IMapper _mapper;

        public TradeHistoryMap(IMapper mapper, IFormattedDecimalFactory formattedDecimalFactory)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
            _mapper = mapper;
        }
        
        public void Register()
        {

            // Two registrations keyed on different DTO types let Mapster choose the overload by
            // source type.
            TypeAdapterConfig<EntityWithMarket<ApiTradeHistoryDTO>, ITradeHistory>.NewConfig().MapWith(src => MapTradeHistory(src));
            TypeAdapterConfig<EntityWithMarket<ApiTradeHistoryV2DTO>, ITradeHistory>.NewConfig().MapWith(src => MapTradeHistory(src));
            
        }

        private TradeHistory MapTradeHistory(EntityWithMarket<ApiTradeHistoryDTO> src)
        {
            return new TradeHistory()
            {
                Market = src.Market,
                MarketName = src.Entity.MarketName,
                ExecutedDateTimeUtc = src.Entity.ExecutedDateTimeUTC,
                Direction = _mapper.Map<Direction>(src.Entity.Direction),
                OriginalQuantity = src.Entity.OriginalQuantity,
                Price = src.Entity.Price,
                RealisedPnlCurrency = src.Entity.RealisedPnlCurrency,
                RealisedPnl = src.Entity.RealisedPnl,
                OrderId = (long)src.Entity.OrderId,
                LastChangedDateTimeUtc = src.Entity.LastChangedDateTimeUTC,
                Commissions = src.Entity.Commission,
                SpreadCost = src.Entity.SpreadCost,
                KnockoutLevel = src.Entity.KnockOutLevel,
                KnockoutLevelFormatted = _formattedDecimalFactory.Create(src.Entity.KnockOutLevel, src.Market?.KnockoutLevelDecimalPlaces, false)
            };
        }

        private TradeHistory MapTradeHistory(EntityWithMarket<ApiTradeHistoryV2DTO> src)
        {
            return new TradeHistory
            {
                Market = src.Market,
                MarketName = src.Entity.MarketName,
                OrderId = src.Entity.PositionId,
                CurrencyId = src.Entity.CurrencyId,
                ExecutedDateTimeUtc = src.Entity.TradeDateTimeUtc,
                Direction = _mapper.Map<Direction>(src.Entity.PositionDirectionId),
                OriginalQuantity = src.Entity.FillQuantity ?? default(decimal),
                Price = src.Entity.FillPrice,
                Commissions = src.Entity.Commission,
                Tax = src.Entity.Tax,
                FillActionType = src.Entity.FillActionType,
                RealisedPnl = src.Entity.RealizedPnL
            };
        }
    }
}
