/*
 * Registers Mapster conversions from three history sources into IStopLimitOrderHistory built by
 * IStopLimitOrderFactory. The three sources are the stop/limit order history DTO, the order
 * history V2 DTO and the DMA execution report, each wrapped with its market in EntityWithMarket.
 * Enums are translated through the injected IMapper, and the currency ISO code is looked up in
 * ICurrencyRepository when the source has only an id. The formatted decimal factory is handed to
 * the created object. Register must run before mapping these pairs.
 */
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using Mapster;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using System.Collections.Generic;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using Direction = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.Direction;
using OrderStatus = SOLRIRO.FenvaRex.Endpoints.DMA.Enums.OrderStatus;
using DomainDirection = FenvaRex.Domain.Enums.Direction;
using DomainOrderStatus = FenvaRex.Domain.Enums.OrderStatus;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using ExecutionReport = SOLRIRO.FenvaRex.Endpoints.DMA.DTO.ExecutionReport;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Adapter.Maps
{
    public class StopLimitOrderHistoryMap : Interfaces.IMap
    {
        private readonly IStopLimitOrderFactory _stopLimitOrderFactory;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IMapper _mapper;

        public StopLimitOrderHistoryMap(IStopLimitOrderFactory stopLimitOrderFactory, ICurrencyRepository currencyRepository, IMapper mapper, IFormattedDecimalFactory formattedDecimalFactory)
        {
            _stopLimitOrderFactory = stopLimitOrderFactory;
            _currencyRepository = currencyRepository;
            _formattedDecimalFactory = formattedDecimalFactory;
            _mapper = mapper;
        }

        public void Register()
        {
            TypeAdapterConfig<EntityWithMarket<ApiStopLimitOrderHistoryDTO>, IStopLimitOrderHistory>.NewConfig()
                .MapWith(src => MapFromStopLimitOrderHistory(src.Entity, src.Market));

            TypeAdapterConfig<EntityWithMarket<ApiOrderHistoryV2DTO>, IStopLimitOrderHistory>.NewConfig()
                .MapWith(src => MapFromOrderHistoryV2(src.Entity, src.Market));

            TypeAdapterConfig<EntityWithMarket<ExecutionReport>, IStopLimitOrderHistory>.NewConfig()
                .MapWith(src => MapFromExecutionReport(src.Entity, src.Market));
        }

        /// <summary>
        /// Passes false, and the DMA order status as the fixed cast (DMAOrderStatus)(-1), instead
        /// of mapping one; the DTO's own Currency string is used directly.
        /// </summary>
        private IStopLimitOrderHistory MapFromStopLimitOrderHistory(ApiStopLimitOrderHistoryDTO src, IMarket market)
            => _stopLimitOrderFactory.Create(market, src.MarketName, src.OrderId.ToString(), _mapper.Map<OrderV2Type>(src.OrderType),
                src.CreatedDateTimeUTC, _mapper.Map<DomainDirection>(src.Direction), src.OriginalQuantity, src.Price, src.TriggerPrice,
                _mapper.Map<DomainOrderStatus>(src.OrderStatus), src.LastChangedDateTimeUTC, _mapper.Map<OrderApplicability>(src.OrderApplicability),
                src.Currency, _mapper.Map<AccountType>(src.TradingAccountId), _formattedDecimalFactory, false, (DMAOrderStatus)(-1), src.KnockOutLevel);

        /// <summary>
        /// A missing ExpiryTypeId means GoodTillCancelled. An unknown CurrencyId gives a null ISO
        /// rather than an exception. Filled quantity, FillLevel (cast to decimal) and the corporate
        /// action type are passed on from the DTO.
        /// </summary>
        private IStopLimitOrderHistory MapFromOrderHistoryV2(ApiOrderHistoryV2DTO src, IMarket market)
            => _stopLimitOrderFactory.Create(market, src.MarketName, src.OrderId.ToString(), src.OrderTypeId, src.CreatedDateTimeUtc,
                _mapper.Map<DomainDirection>(src.DirectionId), src.OriginalQuantity, src.TriggerPrice, _mapper.Map<DomainOrderStatus>(src.StatusId),
                src.ExpiryTypeId.HasValue ? _mapper.Map<OrderApplicability>(src.ExpiryTypeId.Value) : OrderApplicability.GoodTillCancelled,
                _currencyRepository.Find(src.CurrencyId)?.ISO, _mapper.Map<AccountType>(src.ClientAccountId), _formattedDecimalFactory,
                src.FilledQuantity, (decimal)src.FillLevel, src.CorporateActionType);

        /// <summary>
        /// A null market yields null market name and currency rather than throwing.
        /// TransactionDateTime serves as both created and last-changed time. This is the only
        /// builder that passes true and a mapped DMA status.
        /// </summary>
        private IStopLimitOrderHistory MapFromExecutionReport(ExecutionReport src, IMarket market)
            => _stopLimitOrderFactory.Create(market, market?.Name, src.ClientOrderId, _mapper.Map<OrderV2Type>(src.OrderType), src.TransactionDateTime,
                _mapper.Map<DomainDirection>(src.Direction), src.OrderQuantity, GetPrice(src), src.StopPrice, GetStatus(src.OrderStatus),
                src.TransactionDateTime, _mapper.Map<OrderApplicability>(src.TimeInForce), market == null ? null : _currencyRepository.Find(market.MarketCurrencyId)?.ISO,
                _mapper.Map<AccountType>(src.TradingAccountId), _formattedDecimalFactory, true, _mapper.Map<DMAOrderStatus>(src.OrderStatus), null,
                src.CumulativeQuantity);

        // The exchange's statuses read as the app's of equal name; those the app lacks read as pending, expired as closed.
        private static DomainOrderStatus GetStatus(OrderStatus status) => status switch
        {
            OrderStatus.Expired => DomainOrderStatus.Closed,
            _ => System.Enum.TryParse<DomainOrderStatus>(status.ToString(), out var equal) ? equal : DomainOrderStatus.Pending,
        };

        /// <summary>
        /// Filled orders report AveragePrice. Otherwise buys report StopPrice and all other
        /// directions report Price, with 0 when the chosen value is null. Example: an unfilled Buy
        /// with StopPrice 101.5 gives 101.5, and an unfilled Sell with no Price gives 0.
        /// </summary>
        private decimal GetPrice(SOLRIRO.FenvaRex.Endpoints.DMA.DTO.ExecutionReport src)
        {
            if (src.OrderStatus == OrderStatus.Filled)
                return src.AveragePrice;

            return src.Direction == Direction.Buy ? src.StopPrice.GetValueOrDefault() : src.Price.GetValueOrDefault();
        }
    }
}
