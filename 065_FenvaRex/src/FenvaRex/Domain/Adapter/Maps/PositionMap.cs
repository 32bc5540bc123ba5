/*
 * Registers Mapster conversions that turn four order and position DTO shapes, each paired with its
 * market in OrderWithMarket, into IPosition objects built by IPositionFactory. Each conversion
 * formats quantity with the market's decimal places, and formats price and trading direction
 * through ITransactionService. Enums and nested stop and limit orders go back through the injected
 * IMapper, with OrderWithMarket<ApiStopLimitOrderDTO> as the source type for the nested orders.
 * Register has to run before any mapper call on these source types, because the lambdas it
 * installs are what route each pair to the private builders below.
 */
using System.Linq;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Adapter.Maps
{
    public class PositionMap : Interfaces.IMap
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IPositionFactory _positionFactory;
        private readonly ITransactionService _transactionService;
        private readonly IMapper _mapper;

        public PositionMap(IPositionFactory positionFactory, IFormattedDecimalFactory formattedDecimalFactory, ITransactionService transactionService, IMapper mapper)
        {
            _positionFactory = positionFactory;
            _formattedDecimalFactory = formattedDecimalFactory;
            _transactionService = transactionService;
            _mapper = mapper;
        }

        /// <summary>
        /// Each NewConfig call sets up the named source/destination pair on Mapster's global config
        /// and replaces any earlier setup for that pair. The MapWith lambdas capture this instance,
        /// so its factories, service and mapper serve every later conversion of these types.
        /// </summary>
        public void Register()
        {
            Mapster.TypeAdapterConfig<OrderWithMarket<ApiActiveOrderDTO>, IPosition>.NewConfig()
                .MapWith(src => MapFromApiActiveOrder(src));

            Mapster.TypeAdapterConfig<OrderWithMarket<ApiPositionV2DTO>, IPosition>.NewConfig()
                .MapWith(src => MapFromApiApiPositionV2(src));

            Mapster.TypeAdapterConfig<OrderWithMarket<GetOrderResponseDTO>, IPosition>.NewConfig()
                .MapWith(src => MapFromGetOrderResponse(src));

            Mapster.TypeAdapterConfig<OrderWithMarket<ApiOpenPositionDTO>, IPosition>.NewConfig()
                 .MapWith(src => MapFromApiOpenPosition(src));

        }

        /// <summary>
        /// Stop and limit orders come straight from StopOrder and LimitOrder, and this is the only
        /// builder that also fills the two associated-order slots. The knockout level is taken from
        /// StopOrder. The order reference is an empty string, and quantity is formatted with
        /// trailing zeroes kept (false).
        /// </summary>
        private IPosition MapFromApiOpenPosition(OrderWithMarket<ApiOpenPositionDTO> src)
        {
            return _positionFactory.Create(
                 src.Market,
                    SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderV2Type.DEFAULT,
                    src.Order.OrderId,
                    _formattedDecimalFactory.Create(src.Order.Quantity, src.Market.QuantityDecimalPlaces, false),
                    _transactionService.GetFormattedPrice(src.Order.Price, src.Market),
                    _transactionService.GetFormattedPrice(src.Order.Price, src.Market, src.Order.StopOrder?.KnockOutLevel),
                    _mapper.Map<Direction>(src.Order.Direction),
                    _transactionService.GetDirection(_mapper.Map<Direction>(src.Order.Direction), src.Market),
                    src.Order.CreatedDateTimeUTC,
                    GetStopOrder(src.Order, src.Market),
                    GetLimitOrder(src.Order, src.Market),
                    src.Order.AutoRollover,
                    _mapper.Map<PositionMethod>(src.Order.PositionMethodId),
                    GetAssociatedOrdersStop(src.Order, src.Market),
                    GetAssociatedOrdersLimit(src.Order, src.Market),
                    "",
                    src.Order.StopOrder?.KnockOutLevel,
                    null);
        }

        /// <summary>
        /// Same shape as MapFromApiActiveOrder, reading TradeOrder, except that quantity always
        /// keeps trailing zeroes. Associated-order slots are null here because stop and limit are
        /// resolved from IfDone or AssociatedOrders by the ApiTradeOrderDTO overloads.
        /// </summary>
        private IPosition MapFromGetOrderResponse(OrderWithMarket<GetOrderResponseDTO> src)
        {
            return _positionFactory.Create(
                src.Market,
                SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderV2Type.DEFAULT,
                src.Order.TradeOrder.OrderId,
                _formattedDecimalFactory.Create(src.Order.TradeOrder.Quantity, src.Market.QuantityDecimalPlaces, false),
                _transactionService.GetFormattedPrice(src.Order.TradeOrder.Price, src.Market),
                _transactionService.GetFormattedPrice(src.Order.TradeOrder.Price, src.Market, GetKnockout(src.Order.TradeOrder)?.KnockOutLevel),
                _mapper.Map<Direction>(src.Order.TradeOrder.Direction),
                _transactionService.GetDirection(_mapper.Map<Direction>(src.Order.TradeOrder.Direction), src.Market),
                src.Order.TradeOrder.CreatedDateTimeUTC,
                GetStopOrder(src.Order.TradeOrder, src.Market),
                GetLimitOrder(src.Order.TradeOrder, src.Market),
                src.Order.TradeOrder.AutoRollover,
                _mapper.Map<PositionMethod>(src.Order.TradeOrder.PositionMethodId),
                null,
                null,
                src.Order.TradeOrder.OrderReference,
                GetKnockout(src.Order.TradeOrder)?.KnockOutLevel,
                null);
        }

        /// <summary>
        /// Whether trailing zeroes are trimmed from quantity follows the market's
        /// CanTruncateTrailingZeroes. The knockout level comes from the first IfDone entry whose
        /// stop carries one.
        /// </summary>
        private IPosition MapFromApiActiveOrder(OrderWithMarket<ApiActiveOrderDTO> src)
        {
            return _positionFactory.Create(
                src.Market,
                SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderV2Type.DEFAULT,
                src.Order.TradeOrder.OrderId,
                _formattedDecimalFactory.Create(src.Order.TradeOrder.Quantity, src.Market.QuantityDecimalPlaces, src.Market.CanTruncateTrailingZeroes()),
                _transactionService.GetFormattedPrice(src.Order.TradeOrder.Price, src.Market),
                _transactionService.GetFormattedPrice(src.Order.TradeOrder.Price, src.Market, GetKnockout(src.Order.TradeOrder)?.KnockOutLevel),
                _mapper.Map<Direction>(src.Order.TradeOrder.Direction),
                _transactionService.GetDirection(_mapper.Map<Direction>(src.Order.TradeOrder.Direction), src.Market),
                src.Order.TradeOrder.CreatedDateTimeUTC,
                GetStopOrder(src.Order.TradeOrder, src.Market),
                GetLimitOrder(src.Order.TradeOrder, src.Market),
                src.Order.TradeOrder.AutoRollover,
                _mapper.Map<PositionMethod>(src.Order.TradeOrder.PositionMethodId),
                null,
                null,
                src.Order.TradeOrder.OrderReference,
                GetKnockout(src.Order.TradeOrder)?.KnockOutLevel,
                null);
        }

        /// <summary>
        /// Builds through CreateFromV2PositionDTO, which takes no stop, limit or knockout data. A
        /// null DateOpenedUtc becomes default(DateTime) rather than failing.
        /// </summary>
        private IPosition MapFromApiApiPositionV2(OrderWithMarket<ApiPositionV2DTO> src)
        {
            // The formatted OriginalPrice is computed once and passed in both price slots, since
            // there is no knockout level to distinguish the second.
            var price = _transactionService.GetFormattedPrice(src.Order.OriginalPrice, src.Market);
            var direction = _mapper.Map<Direction>(src.Order.DirectionId);

            return _positionFactory.CreateFromV2PositionDTO(
                src.Market,
                src.Order.PositionId,
                _formattedDecimalFactory.Create(src.Order.Quantity, src.Market.QuantityDecimalPlaces, src.Market.CanTruncateTrailingZeroes()),
                price,
                price,
                src.Order.BookCost,
                direction,
                _transactionService.GetDirection(direction, src.Market),
                src.Order.DateOpenedUtc.GetValueOrDefault());
        }

        /// <summary>
        /// These four ApiOpenPositionDTO helpers return null when their nested order is absent.
        /// Otherwise they wrap the order with the market and map it to IOrder without a knockout
        /// stop.
        /// </summary>
        private IOrder GetLimitOrder(ApiOpenPositionDTO order, IMarket market)
        {
            if (order.LimitOrder == null)
                return null;

            return _mapper.Map<IOrder>(new OrderWithMarket<ApiStopLimitOrderDTO>(order.LimitOrder, market));
        }

        private IOrder GetStopOrder(ApiOpenPositionDTO order, IMarket market)
        {
            if (order.StopOrder == null)
                return null;

            return _mapper.Map<IOrder>(new OrderWithMarket<ApiStopLimitOrderDTO>(order.StopOrder, market));
        }

        private IOrder GetAssociatedOrdersLimit(ApiOpenPositionDTO order, IMarket market)
        {
            // The null-conditional covers a missing AssociatedOrders as well as a missing Limit.
            if (order.AssociatedOrders?.Limit == null)
                return null;

            return _mapper.Map<IOrder>(new OrderWithMarket<ApiStopLimitOrderDTO>(order.AssociatedOrders.Limit, market));
        }

        private IOrder GetAssociatedOrdersStop(ApiOpenPositionDTO order, IMarket market)
        {
            if (order.AssociatedOrders?.Stop == null)
                return null;

            return _mapper.Map<IOrder>(new OrderWithMarket<ApiStopLimitOrderDTO>(order.AssociatedOrders.Stop, market));
        }

        /// <summary>
        /// When IfDone is null or empty, the stop falls back to AssociatedOrders.Stop with no
        /// knockout. Once IfDone has entries, AssociatedOrders is not consulted at all. Example:
        /// IfDone [A: stop with knockout 95, B: stop without] yields B's stop, mapped together with
        /// A's stop as the knockout.
        /// </summary>
        private IOrder GetStopOrder(ApiTradeOrderDTO apiTradeOrderDTO, IMarket market)
        {
            if (apiTradeOrderDTO.IfDone == null || !apiTradeOrderDTO.IfDone.Any())
            {
                if (apiTradeOrderDTO.AssociatedOrders?.Stop == null)
                    return null;

                return _mapper.Map<IOrder>(new OrderWithMarket<ApiStopLimitOrderDTO>(apiTradeOrderDTO.AssociatedOrders.Stop, market));
            }

            // A stop carrying a knockout level is never chosen as the plain stop; it can only be
            // passed as the knockout companion.
            var stop = apiTradeOrderDTO.IfDone.FirstOrDefault(i => i.Stop != null && i.Stop.KnockOutLevel == null);
            var knockout = apiTradeOrderDTO.IfDone.FirstOrDefault(i => i.Stop?.KnockOutLevel != null);
            // Reached when no IfDone entry holds a knockout-free stop, for example when the only
            // stop is a knockout. In that case the result is null even if AssociatedOrders has a
            // stop.
            if (stop?.Stop == null)
                return null;

            return _mapper.Map<IOrder>(new OrderWithMarket<ApiStopLimitOrderDTO>(stop.Stop, market, knockout?.Stop));
        }

        /// <summary>
        /// Mirrors GetStopOrder, but LastOrDefault picks the last IfDone entry with a limit and the
        /// last entry with a knockout stop. Example: [A: limit 110, B: limit 120] maps B's limit.
        /// </summary>
        private IOrder GetLimitOrder(ApiTradeOrderDTO apiTradeOrderDTO, IMarket market)
        {
            if (apiTradeOrderDTO.IfDone == null || !apiTradeOrderDTO.IfDone.Any())
            {
                if (apiTradeOrderDTO.AssociatedOrders?.Limit == null)
                    return null;

                return _mapper.Map<IOrder>(new OrderWithMarket<ApiStopLimitOrderDTO>(apiTradeOrderDTO.AssociatedOrders.Limit, market));
            }

            var limit = apiTradeOrderDTO.IfDone.LastOrDefault(i => i.Limit != null);
            var knockout = apiTradeOrderDTO.IfDone.LastOrDefault(i => i.Stop?.KnockOutLevel != null);

            if (limit?.Limit == null)
                return null;

            return _mapper.Map<IOrder>(new OrderWithMarket<ApiStopLimitOrderDTO>(limit.Limit, market, knockout?.Stop));
        }

        /// <summary>
        /// Returns the stop of the first IfDone entry that has a knockout level, or null when the
        /// DTO, IfDone or any such entry is missing. It matches GetStopOrder's first-match choice,
        /// while GetLimitOrder takes the last match, so with two knockout entries the two can pair
        /// different knockouts.
        /// </summary>
        private static ApiStopLimitOrderDTO GetKnockout(ApiTradeOrderDTO apiTradeOrderDTO)
        {
            if (apiTradeOrderDTO == null)
                return null;

            var ifDwdDtos = apiTradeOrderDTO.IfDone;
            if (ifDwdDtos == null)
                return null;

            var ifDone = ifDwdDtos.FirstOrDefault(i => i.Stop?.KnockOutLevel != null);
            return ifDone?.Stop;
        }
    }
}
