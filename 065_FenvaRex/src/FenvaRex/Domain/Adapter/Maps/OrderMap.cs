/*
 * Converts order data from several trading and direct market access API responses, each paired
 * with its market, into domain IOrder objects by registering Mapster conversions whose lambdas
 * call this instance's private mapping methods. Register has to run before any of these pairs are
 * mapped. Each method then builds the order through an order factory, formats quantities and
 * prices with the market's decimal places, and resolves enums through the shared IMapper. A DMA
 * order response is unwrapped to its execution report and mapped again, and stop and limit child
 * orders are found in IfDone and mapped recursively through the stop-limit registration.
 */
using System.Linq;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using Mapster;
using MapsterMapper;
using DMAExecType = FenvaRex.Domain.Enums.DMAExecType;
using DMAOrderStatus = FenvaRex.Domain.Enums.DMAOrderStatus;
using ExecutionReport = SOLRIRO.FenvaRex.Endpoints.DMA.DTO.ExecutionReport;
using OrderV2Type = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderV2Type;
using IOrder = FenvaRex.Domain.Models.Interfaces.IOrder;
using IFormattedDecimalFactory = SOLRIRO.Shared.Abstractions.Factories.IFormattedDecimalFactory;
using ApiOrderDTO = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiOrderDTO;
using ApiOrderV2DTO = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiOrderV2DTO;

namespace FenvaRex.Domain.Adapter.Maps;

public class OrderMap : IMap
{
    /// <summary>
    /// Builds the non-DMA orders: stop-limit, active, single-order and V2 responses.
    /// </summary>
    private readonly IOrderFactory _orderFactory;
    /// <summary>
    /// Builds orders from DMA execution reports only.
    /// </summary>
    private readonly IDMAOrderFactory _dmaOrderFactory;
    private readonly IFormattedDecimalFactory _formattedDecimalFactory;
    /// <summary>
    /// Supplies the market-aware price, formatted price and direction used by every mapping method.
    /// </summary>
    private readonly ITransactionService _transactionService;
    /// <summary>
    /// Resolves enums and nested orders; nested mappings reach this class again only if the mapper
    /// uses the config that Register fills.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// Only stores its dependencies and checks none for null, so a missing one shows up on the
    /// first mapping that uses it.
    /// </summary>
    public OrderMap(
        IOrderFactory orderFactory,
        IDMAOrderFactory dmaOrderFactory,
        IFormattedDecimalFactory formattedDecimalFactory,
        ITransactionService transactionService,
        IMapper mapper)
    {
        _orderFactory = orderFactory;
        _dmaOrderFactory = dmaOrderFactory;
        _formattedDecimalFactory = formattedDecimalFactory;
        _transactionService = transactionService;
        _mapper = mapper;
    }

    /// <summary>
    /// The lambdas capture this instance, so all later mappings of these pairs use its factories;
    /// calling Register again sets each pair's config anew.
    /// </summary>
    public void Register()
    {
        // The ticket's order types and the V2 request's number Stop and Limit the other way round: they map by name.
        TypeAdapterConfig<FenvaRex.Mobile.Core.Enums.TransactionTypeV2, OrderV2Type>.NewConfig().MapWith(src =>
            src == FenvaRex.Mobile.Core.Enums.TransactionTypeV2.Stop ? OrderV2Type.Stop : src == FenvaRex.Mobile.Core.Enums.TransactionTypeV2.Limit ? OrderV2Type.Limit : (OrderV2Type)src);

        // Active orders go to the method whose name ends in "Markets"; single-order responses go
        // to the one ending in "Market".
        TypeAdapterConfig<OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiActiveOrderDTO>, FenvaRex.Domain.Models.Interfaces.IOrder>
                .NewConfig()
                .MapWith(src => MapFromOrderWithMarkets(src));

        TypeAdapterConfig<OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.GetOrderResponseDTO>, FenvaRex.Domain.Models.Interfaces.IOrder>
            .NewConfig()
            .MapWith(src => MapFromOrderWithMarket(src));

        TypeAdapterConfig<OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiStopLimitOrderDTO>, FenvaRex.Domain.Models.Interfaces.IOrder>
            .NewConfig()
            .MapWith(src => MapFromApiStopLimitOrder(src));

        // Runs in two steps: the response is unwrapped and its execution report goes through the
        // registration below.
        TypeAdapterConfig<OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response.DMAOrderResponseDTO>, FenvaRex.Domain.Models.Interfaces.IOrder>
            .NewConfig()
            .MapWith(src => MapFromDMAOrderResponse(src));

        TypeAdapterConfig<OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.DMA.DTO.ExecutionReport>, FenvaRex.Domain.Models.Interfaces.IOrder>
            .NewConfig()
            .MapWith(src => MapFromExecutionReport(src));

        TypeAdapterConfig<OrderWithMarket<ApiOrderV2DTO>, FenvaRex.Domain.Models.Interfaces.IOrder>
            .NewConfig()
            .MapWith(src => MapFromApiOrderV2DTO(src));
    }

    /// <summary>
    /// Price and stop price share one fallback for both values; for example, with Price null and
    /// StopPrice 1.2345, the formatted and the plain price both come from 1.2345. OrderId goes to
    /// GetPrice as it stands, with no ToString call.
    /// </summary>
    private FenvaRex.Domain.Models.Interfaces.IOrder? MapFromExecutionReport(OrderWithMarket<ExecutionReport> src)
        => _dmaOrderFactory.Create(
            src.Market,
            _mapper.Map<OrderV2Type>(src.Order.OrderType),
            src.Order.ClientOrderId,
            src.Order.TradingAccountId,
            _formattedDecimalFactory.Create(src.Order.OrderQuantity, src.Market.QuantityDecimalPlaces),
            _formattedDecimalFactory.CreatePrice(GetDMAPrice(src.Order.Price, src.Order.StopPrice), src.Market.GetPricePrecision(), src.Market.FractionalPipSuperscriptIndex),
            _transactionService.GetPrice(src.Order.Price ?? src.Order.StopPrice, src.Market, src.Order.OrderId),
            _mapper.Map<FenvaRex.Domain.Enums.Direction>(src.Order.Direction),
            src.Order.TransactionDateTime,
            _mapper.Map<FenvaRex.Domain.Enums.OrderApplicability>(src.Order.TimeInForce),
            src.Order.ExpireDateTime,
            src.Order.ExpireTimeMs,
            _mapper.Map<PositionMethod>(src.Order.PositionMethodId),
            _mapper.Map<DMAOrderStatus>(src.Order.OrderStatus),
            _mapper.Map<DMAExecType>(src.Order.ExecType),
            src.Order.OrderId);

    /// <summary>
    /// Gives the limit price when one is present and falls back to the stop price; it is null only
    /// when both are null.
    /// </summary>
    private decimal? GetDMAPrice(decimal? orderPrice, decimal? orderStopPrice) => orderPrice ?? orderStopPrice;

    /// <summary>
    /// The third wrapper value is null, so the execution report mapping has no extra data to read.
    /// </summary>
    private IOrder MapFromDMAOrderResponse(OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response.DMAOrderResponseDTO> src)
        => _mapper.Map<IOrder>(new OrderWithMarket<ExecutionReport>(src.Order.ExecutionReport, src.Market, null));
    
    /// <summary>
    /// Also serves child stop and limit orders, whose wrappers carry a null third value, so
    /// Knockout?.KnockOutLevel gives null for them. The trailing distance is always formatted to
    /// one decimal place, whatever the market's precision.
    /// </summary>
    private IOrder? MapFromApiStopLimitOrder(OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiStopLimitOrderDTO> src)
        => _orderFactory.Create(
            src.Market,
            _mapper.Map<OrderStatus>(src.Order.OrderStatus),
            _mapper.Map<OrderV2Type>(src.Order.OrderType),
            src.Order.OrderId,
            _formattedDecimalFactory.Create(src.Order.Quantity, src.Market.QuantityDecimalPlaces),
            _transactionService.GetFormattedPrice(src.Order.TriggerPrice, src.Market, src.Knockout?.KnockOutLevel),
            _transactionService.GetPrice(src.Order.TriggerPrice, src.Market, src.Order.OrderId.ToString()),
            _transactionService.GetDirection(_mapper.Map<Direction>(src.Order.Direction), src.Market),
            src.Order.Associated,
            src.Order.Guaranteed,
            src.Order.LastChangedDateTimeUTC,
            _formattedDecimalFactory.Create(src.Order.TrailingDistance, 1),
            _mapper.Map<FenvaRex.Domain.Enums.OrderApplicability>(src.Order.Applicability),
            src.Order.ExpiryDateTimeUTC,
            _mapper.Map<PositionMethod>(src.Order.PositionMethodId),
            GetStopOrder(src.Order, src.Market),
            GetLimitOrder(src.Order, src.Market),
            src.Order.OrderReference);
    
    /// <summary>
    /// Reads every field from the nested StopLimitOrder, including its own order type and knock-out
    /// level.
    /// </summary>
    private IOrder MapFromOrderWithMarket(OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.GetOrderResponseDTO> src)
        => _orderFactory.Create(
            src.Market,
            _mapper.Map<OrderStatus>(src.Order.StopLimitOrder.OrderStatus),
            _mapper.Map<OrderV2Type>(src.Order.StopLimitOrder.OrderType),
            src.Order.StopLimitOrder.OrderId,
            _formattedDecimalFactory.Create(src.Order.StopLimitOrder.Quantity, src.Market.QuantityDecimalPlaces),
            _transactionService.GetFormattedPrice(src.Order.StopLimitOrder.TriggerPrice, src.Market, src.Order.StopLimitOrder.KnockOutLevel),
            _transactionService.GetPrice(src.Order.StopLimitOrder.TriggerPrice, src.Market, src.Order.StopLimitOrder.OrderId.ToString()),
            _transactionService.GetDirection(_mapper.Map<Direction>(src.Order.StopLimitOrder.Direction), src.Market),
            src.Order.StopLimitOrder.Associated,
            src.Order.StopLimitOrder.Guaranteed,
            src.Order.StopLimitOrder.LastChangedDateTimeUTC,
            _formattedDecimalFactory.Create(src.Order.StopLimitOrder.TrailingDistance, 1),
            _mapper.Map<FenvaRex.Domain.Enums.OrderApplicability>(src.Order.StopLimitOrder.Applicability),
            src.Order.StopLimitOrder.ExpiryDateTimeUTC,
            _mapper.Map<PositionMethod>(src.Order.StopLimitOrder.PositionMethodId),
            GetStopOrder(src.Order.StopLimitOrder, src.Market),
            GetLimitOrder(src.Order.StopLimitOrder, src.Market),
            src.Order.StopLimitOrder.OrderReference);

    /// <summary>
    /// Differs from the single-order mapping only in taking the order type from the outer TypeId,
    /// not from StopLimitOrder.OrderType.
    /// </summary>
    private IOrder MapFromOrderWithMarkets(OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiActiveOrderDTO> src)
        => _orderFactory.Create(
            src.Market,
            _mapper.Map<OrderStatus>(src.Order.StopLimitOrder.OrderStatus),
            _mapper.Map<OrderV2Type>(src.Order.TypeId),
            src.Order.StopLimitOrder.OrderId,
            _formattedDecimalFactory.Create(src.Order.StopLimitOrder.Quantity, src.Market.QuantityDecimalPlaces),
            _transactionService.GetFormattedPrice(src.Order.StopLimitOrder.TriggerPrice, src.Market, src.Order.StopLimitOrder.KnockOutLevel),
            _transactionService.GetPrice(src.Order.StopLimitOrder.TriggerPrice, src.Market, src.Order.StopLimitOrder.OrderId.ToString()),
            _transactionService.GetDirection(_mapper.Map<Direction>(src.Order.StopLimitOrder.Direction), src.Market),
            src.Order.StopLimitOrder.Associated,
            src.Order.StopLimitOrder.Guaranteed,
            src.Order.StopLimitOrder.LastChangedDateTimeUTC,
            _formattedDecimalFactory.Create(src.Order.StopLimitOrder.TrailingDistance, 1),
            _mapper.Map<FenvaRex.Domain.Enums.OrderApplicability>(src.Order.StopLimitOrder.Applicability),
            src.Order.StopLimitOrder.ExpiryDateTimeUTC,
            _mapper.Map<PositionMethod>(src.Order.StopLimitOrder.PositionMethodId),
            GetStopOrder(src.Order.StopLimitOrder, src.Market),
            GetLimitOrder(src.Order.StopLimitOrder, src.Market),
            src.Order.StopLimitOrder.OrderReference);

    /// <summary>
    /// Takes the first IfDone entry with a stop and ignores any later ones.
    /// </summary>
    private IOrder? GetStopOrder(ApiOrderDTO orderDTO, IMarket market)
    {
        // A null IfDone short-circuits to null, so an order without contingent orders gets no
        // stop.
        var stop = orderDTO.IfDone?.FirstOrDefault(i => i.Stop != null);
        // Mapping goes through the stop-limit registration, which calls GetStopOrder and
        // GetLimitOrder on the child in turn; the recursion ends at a child whose IfDone holds no
        // stop or limit.
        return stop?.Stop == null ? null : _mapper.Map<IOrder>(new OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiStopLimitOrderDTO>(stop.Stop, market, null));
    }

    /// <summary>
    /// Mirrors GetStopOrder, but for the first IfDone entry carrying a limit.
    /// </summary>
    private IOrder? GetLimitOrder(ApiOrderDTO apiOrderDTO, IMarket market)
    {
        var limit = apiOrderDTO.IfDone?.FirstOrDefault(i => i.Limit != null);
        // The null check covers both a null IfDone and the case where no entry carries a limit.
        return limit?.Limit == null ? null : _mapper.Map<IOrder>(new OrderWithMarket<SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response.ApiStopLimitOrderDTO>(limit.Limit, market, null));
    }

    /// <summary>
    /// Builds its order through CreateV2, with fewer fields than the stop-limit paths: it has no
    /// knock-out level, no child orders and no trailing distance.
    /// </summary>
    private IOrder? MapFromApiOrderV2DTO(OrderWithMarket<ApiOrderV2DTO> src)
    {
        var market = src.Market;
        // Current and original quantity both use the market's quantity decimal places, so they
        // format alike.
        var quantity = _formattedDecimalFactory.Create(src.Order.Quantity, market.QuantityDecimalPlaces);
        // Calls GetFormattedPrice without a knock-out level, unlike the stop-limit paths.
        var price = _transactionService.GetFormattedPrice(src.Order.Level, market);
        var orderExpiryId = _mapper.Map<OrderApplicability>(src.Order.OrderExpiryId);
        // The mapped direction passes through the transaction service with the market, as in the
        // other paths.
        var orderDirectionId = _transactionService.GetDirection(_mapper.Map<FenvaRex.Domain.Enums.Direction>(src.Order.OrderDirectionId), market);
        var originalQuantity = _formattedDecimalFactory.Create(src.Order.OriginalQuantity, market.QuantityDecimalPlaces);
    
        // One formatted price serves as both the display price and, through price.Value, the plain
        // price. OrderTypeId goes to the factory without mapping. TransactionId must be set,
        // because .Value on a null nullable throws InvalidOperationException.
        return _orderFactory.CreateV2(market, _mapper.Map<OrderStatus>(src.Order.StatusId), src.Order.OrderTypeId, src.Order.OrderId, quantity, price, price.Value, orderDirectionId, src.Order.ExpiryDateTimeUtc, orderExpiryId, originalQuantity, src.Order.TransactionId!.Value);
    }
}
