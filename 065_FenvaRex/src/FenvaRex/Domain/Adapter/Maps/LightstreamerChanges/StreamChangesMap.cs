/*
 * Registers Mapster conversions from Lightstreamer DTOs into the domain change notifications for
 * orders, V2 orders and V2 positions. Most fields are copied straight across, and market ids are
 * wrapped in MarketId. Direction, order status and execution policy go through the private helpers
 * below, which collapse or rename API values into the domain's smaller sets. Because MapWith
 * replaces Mapster's default mapping, any field not listed in an initializer keeps its default in
 * the result.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Values;
using Mapster;
using SOLRIRO.FenvaRex.Services.Lightstreamer.DTO;
using ApiExecutionPolicyType = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.ExecutionPolicyType;
using ApiOrderStatus = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderStatus;
using OrderDirectionType = SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums.OrderDirectionType;

namespace FenvaRex.Domain.Adapter.Maps.LightstreamerChanges
{
    public class StreamChangesMap : IMap
    {
        public void Register()
        {
            // Only the order id and the reason id are carried into OrdersChange.
            TypeAdapterConfig<OrderDTO, OrdersChange>.NewConfig()
                .MapWith(src => new OrdersChange { OrderId = src.OrderId, ReasonId = src.ReasonId });

            // Field names match one to one except for the three converted enums and MarketId; a
            // new DTO field must be added here by hand to reach OrderV2Change.
            TypeAdapterConfig<OrderV2DTO, OrderV2Change>.NewConfig()
                .MapWith(src => new OrderV2Change
                {
                    MarketId = new MarketId(src.MarketId),
                    MarketName = src.MarketName,
                    OrderDirectionId = ToDirection(src.OrderDirectionId),
                    OrderTypeId = src.OrderTypeId,
                    Quantity = src.Quantity,
                    TriggerPrice = src.TriggerPrice,
                    ExecutionPolicyType = ToExecutionPolicy(src.ExecutionPolicyType),
                    OrderExpiryId = src.OrderExpiryId,
                    ExpiryDateTimeUtc = src.ExpiryDateTimeUtc,
                    OrderId = src.OrderId,
                    StatusId = ToStatus(src.StatusId),
                    CurrencyId = src.CurrencyId,
                    OriginalQuantity = src.OriginalQuantity,
                    ClientAccountId = src.ClientAccountId,
                    Tax = src.Tax,
                    Commission = src.Commission,
                    OrderReasonId = src.OrderReasonId,
                    FxConversionCharge = src.FxConversionCharge,
                    TransactionId = src.TransactionId,
                    FillLevel = src.FillLevel,
                    Version = src.Version,
                    TotalValue = src.TotalValue,
                    OrderValue = src.OrderValue,
                    LastChangedDateTimeUtc = src.LastChangedDateTimeUtc,
                });

            // Positions use the same direction helper as orders, so only a Sell DTO direction
            // becomes Sell.
            TypeAdapterConfig<PositionV2DTO, PositionV2Change>.NewConfig()
                .MapWith(src => new PositionV2Change
                {
                    MarketId = new MarketId(src.MarketId),
                    MarketName = src.MarketName,
                    DirectionId = ToDirection(src.DirectionId),
                    Quantity = src.Quantity,
                    CurrencyId = src.CurrencyId,
                    OriginalPrice = src.OriginalPrice,
                    PositionId = src.PositionId,
                    DateOpenedUtc = src.DateOpenedUtc,
                    ClientAccountId = src.ClientAccountId,
                    BookCost = src.BookCost,
                });
        }

        private static Direction ToDirection(OrderDirectionType direction) => direction == OrderDirectionType.Sell ? Direction.Sell : Direction.Buy;

        /// <summary>
        /// Converts by enum name, case-sensitively. An API status with no same-named domain member
        /// throws ArgumentException, while an undefined numeric value prints as digits and parses
        /// as that number.
        /// </summary>
        private static OrderStatus ToStatus(ApiOrderStatus status) => System.Enum.Parse<OrderStatus>(status.ToString());

        /// <summary>
        /// RequestForQuote and TradeAgainstQuote become Rfq, and Confirmation and Balance become
        /// Auction; every other value, including any not listed, becomes Instant.
        /// </summary>
        private static ExecutionPolicyType ToExecutionPolicy(ApiExecutionPolicyType policy) => policy switch
        {
            ApiExecutionPolicyType.RequestForQuote or ApiExecutionPolicyType.TradeAgainstQuote => ExecutionPolicyType.Rfq,
            ApiExecutionPolicyType.Confirmation or ApiExecutionPolicyType.Balance => ExecutionPolicyType.Auction,
            _ => ExecutionPolicyType.Instant,
        };
    }
}
