/*
 * Turns streamed V2 order changes into domain orders by registering two Mapster configurations.
 * One builds a new IOrder from a change paired with its market. The other updates an order that
 * already exists. New orders go through the order factory: quantities are formatted to the
 * market's quantity decimal places, and the trigger price is formatted by the transaction service.
 * The update path takes the market from the existing order, so that order must already carry one.
 * Register must run before Mapster maps these type pairs.
 */
using System.Linq.Expressions;
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Adapter.Outputs;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Adapter.Maps.LightstreamerChanges
{
    public class OrderV2ChangeToOrderMap : IMap
    {
        private readonly IOrderFactory _orderFactory;
        private readonly ITransactionService _transactionService;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IMapper _mapper;

        public OrderV2ChangeToOrderMap(IMapper mapper, IOrderFactory orderFactory, ITransactionService transactionService, IFormattedDecimalFactory formattedDecimalFactory)
        {
            _orderFactory = orderFactory.NotNull(nameof(orderFactory));
            _transactionService = transactionService.NotNull(nameof(transactionService));
            _formattedDecimalFactory = formattedDecimalFactory.NotNull(nameof(formattedDecimalFactory));
            _mapper = mapper;
        }

        public void Register()
        {
            // MapWith makes Mapster call the creating overload whenever an
            // OrderWithMarket<OrderV2Change> is mapped to a new IOrder.
            TypeAdapterConfig<OrderWithMarket<OrderV2Change>, IOrder>.NewConfig().MapWith(src => OrderV2ChangeToOrder(src));
            // MapToTargetWith is used when mapping onto an existing IOrder. The destination is
            // passed straight to the update overload, which dereferences it without a null check.
            TypeAdapterConfig<OrderV2Change, IOrder>.NewConfig().MapToTargetWith((src, existingDest) => OrderV2ChangeToOrder(src, existingDest));
        }

        private IOrder OrderV2ChangeToOrder(OrderWithMarket<OrderV2Change> src)
        {
            // The trigger price is passed twice, once formatted for the market and once raw.
            // TransactionId is read through .Value, so the change must carry a transaction id.
            return _orderFactory.CreateV2(
                market: src.Market,
                orderStatus: src.Order.StatusId,
                orderType: src.Order.OrderTypeId,
                orderId: src.Order.OrderId,
                quantity: _formattedDecimalFactory.Create(src.Order.Quantity, src.Market.QuantityDecimalPlaces),
                triggerPrice: _transactionService.GetFormattedPrice(src.Order.TriggerPrice, src.Market),
                underlyingTriggerPrice: src.Order.TriggerPrice,
                orderDirection: src.Order.OrderDirectionId,
                expiryDateTimeUtc: src.Order.ExpiryDateTimeUtc,
                orderApplicability: _mapper.Map<OrderApplicability>(src.Order.OrderExpiryId),
                originalQuantity: _formattedDecimalFactory.Create(src.Order.OriginalQuantity, src.Market.QuantityDecimalPlaces),
                transactionId: src.Order.TransactionId.Value);
        }

        private IOrder OrderV2ChangeToOrder(OrderV2Change src, IOrder existingDest)
        {
            // Only the trigger price, quantity, original quantity and status are refreshed.
            // Direction, type, expiry and applicability keep the values set when the order was
            // created. The same instance is returned, so callers holding it see the change.
            existingDest.UpdateOrder(_transactionService.GetFormattedPrice(src.TriggerPrice, existingDest.Market),
                                     _formattedDecimalFactory.Create(src.Quantity, existingDest.Market.QuantityDecimalPlaces),
                                     _formattedDecimalFactory.Create(src.OriginalQuantity, existingDest.Market.QuantityDecimalPlaces),
                                     src.StatusId);
            return existingDest;
        }
    }
}
