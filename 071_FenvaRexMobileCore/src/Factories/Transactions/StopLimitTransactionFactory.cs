/*
 * Converts stop-loss, take-profit and knockout options into stop and limit requests built by
 * IStopLimitRequestFactory. On knockout markets, the price is the option's underlying open price,
 * else its current knockout price, else 0. The matching service converts it into an underlying
 * price, and direction follows whether the market is a down-knockout. On other markets, direction
 * comes from ToOppositeDirection of the option's direction, and the trigger price is the option's
 * price value passed through Truncate. An option marked ToBeRemoved sends 0 as quantity and
 * trigger price, and a trailing stop also sends 0 as trailing points.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Transactions
{
    public class StopLimitTransactionFactory : IStopLimitTransactionFactory
    {
        private readonly IStopLimitRequestFactory _stopLimitRequestFactory;
        private readonly ITransactionStopLossService _transactionStopLossService;
        private readonly ITransactionTakeProfitService _transactionTakeProfitService;

        public StopLimitTransactionFactory(IStopLimitRequestFactory stopLimitRequestFactory, ITransactionStopLossService transactionStopLossService, ITransactionTakeProfitService transactionTakeProfitService)
        {
            _stopLimitRequestFactory = stopLimitRequestFactory;
            _transactionStopLossService = transactionStopLossService;
            _transactionTakeProfitService = transactionTakeProfitService;
        }

        public ILimitRequest CreateLimitRequest(ITakeProfitSelectableTransactionOption takeProfitTransactionOption)
        {
            decimal? knockoutPrice = null;
            Direction direction;
            // Knockout markets take the service-converted price path. Other markets take the
            // option's own price value.
            if (takeProfitTransactionOption.Market.IsKnockout)
            {
                // The price is read before Refresh is called, while PointsValue is read after it,
                // so reordering these lines changes which state each value comes from. A missing
                // PointsValue is sent as 0.
                var price = takeProfitTransactionOption.UnderlyingOpenPrice ?? takeProfitTransactionOption.KnockoutUpDownCurrentPrice ?? 0M;
                takeProfitTransactionOption.Refresh();
                knockoutPrice = _transactionTakeProfitService.CalculateUnderlyingPriceFromKnockoutPrice(price, takeProfitTransactionOption.PointsValue ?? 0m, takeProfitTransactionOption.Market);
                // Direction here depends only on the market: down-knockout gives Short, anything
                // else Long, whatever the option's direction.
                direction = takeProfitTransactionOption.Market.IsDownKnockoutMarket() ? Direction.Short : Direction.Long;
            }
            else
            {
                direction = takeProfitTransactionOption.Direction.ToOppositeDirection();
                knockoutPrice = GetTriggerPrice(takeProfitTransactionOption);
            }

            // A limit request never carries a trigger-level calculation type, value or trailing
            // value; those three arguments are null.
            return _stopLimitRequestFactory.Create<ILimitRequest>(
                direction,
                takeProfitTransactionOption.OrderApplicability, 
                takeProfitTransactionOption.ExpiryDateTime,
                takeProfitTransactionOption.Guaranteed,
                GetQuantity(takeProfitTransactionOption),
                knockoutPrice,
                null,
                null,
                null,
                orderId: takeProfitTransactionOption.OrderId);
        }

        public IStopRequest CreateStopRequest(IStopLossSelectableTransactionOption stopLossTransactionOption)
        {
            decimal? knockoutPrice = null;
            Direction direction;

            if (stopLossTransactionOption.Market.IsKnockout)
            {
                // Same ordering as the take-profit path: the price is captured before Refresh and
                // PointsValue after it, and the stop-loss service does the conversion.
                var price = stopLossTransactionOption.UnderlyingOpenPrice ?? stopLossTransactionOption.KnockoutUpDownCurrentPrice ?? 0M;
                stopLossTransactionOption.Refresh();
                knockoutPrice = _transactionStopLossService.CalculateUnderlyingPriceFromKnockoutPrice(price, stopLossTransactionOption.PointsValue ?? 0m,
                    stopLossTransactionOption.Market);
                direction = stopLossTransactionOption.Market.IsDownKnockoutMarket() ? Direction.Short : Direction.Long;
            }
            else
            {
                // This call binds to the stop-loss overload, so a trailing stop gets a null
                // trigger price and relies on the trailing value instead.
                knockoutPrice = GetTriggerPrice(stopLossTransactionOption);
                direction = stopLossTransactionOption.Direction.ToOppositeDirection();
            }

            // Unlike the limit request, the trailing value is passed here as the last
            // price-related argument.
            return _stopLimitRequestFactory.Create<IStopRequest>(
                direction,
                stopLossTransactionOption.OrderApplicability,
                stopLossTransactionOption.ExpiryDateTime,
                stopLossTransactionOption.Guaranteed,
                GetQuantity(stopLossTransactionOption),
                knockoutPrice,
                null,
                null,
                GetPointsForTrailingValue(stopLossTransactionOption),
                orderId: stopLossTransactionOption.OrderId);
        }

        /// <summary>
        /// Knockout options supply their trigger price and trigger-level calculation type and value
        /// directly; no service conversion and no trailing value.
        /// </summary>
        public IStopRequest CreateStopRequest(IKnockoutTransactionOption knockoutTransactionOption)
        {
            return _stopLimitRequestFactory.Create<IStopRequest>(
                knockoutTransactionOption.Direction.ToOppositeDirection(),
                knockoutTransactionOption.OrderApplicability,
                knockoutTransactionOption.ExpiryDateTime,
                knockoutTransactionOption.Guaranteed,
                GetQuantity(knockoutTransactionOption),
                knockoutTransactionOption.TriggerPrice,
                knockoutTransactionOption.TriggerLevelCalculationType,
                knockoutTransactionOption.TriggerLevelCalculationValue,
                null,
                orderId: knockoutTransactionOption.OrderId);
        }

        /// <summary>
        /// Non-trailing stops give null. Trailing stops give 0 when marked for removal, otherwise
        /// PointsForTrailingValue.
        /// </summary>
        private static decimal? GetPointsForTrailingValue(IStopLossSelectableTransactionOption stopLossTransactionOption)
        {
            return stopLossTransactionOption.IsTrailingStop ? 
                stopLossTransactionOption.ToBeRemoved ? 0 : stopLossTransactionOption.PointsForTrailingValue :
                null;
        }

        private static decimal? GetTriggerPrice(IStopLossSelectableTransactionOption stopLossTransactionOption)
        {
            // The cast selects the limit-option overload; without it this call would resolve back
            // to this same method.
            return stopLossTransactionOption.IsTrailingStop ? null : GetTriggerPrice((ISelectableTransactionLimitOption)stopLossTransactionOption);
        }

        private static decimal? GetTriggerPrice(ISelectableTransactionLimitOption transactionLimitOption)
        {
            // Removal wins over any entered price: a 0 trigger is sent even if PriceValue is set.
            if (transactionLimitOption.ToBeRemoved)
            {
                return 0;
            }

            if (!transactionLimitOption.PriceValue.HasValue)
            {
                return null;
            }

            var precision = transactionLimitOption.Market.GetPricePrecision();
            // Example: on a market whose GetPricePrecision is 2, a price value of 1.23456 is
            // passed to Truncate with 2.
            return transactionLimitOption.PriceValue.Value.Truncate(precision);
        }

        /// <summary>
        /// A removed option and an option without a quantity both give 0.
        /// </summary>
        private static decimal GetQuantity(ISelectableTransactionLimitOption transactionLimitOption)
        {
            if (transactionLimitOption.ToBeRemoved)
            {
                return 0;
            }
            if (transactionLimitOption.Quantity.HasValue)
            {
                return transactionLimitOption.Quantity.Value;
            }
            return 0;
        }

        /// <summary>
        /// A null quantity becomes 0; this overload has no ToBeRemoved check.
        /// </summary>
        private static decimal GetQuantity(IStopLimitProperties stopLimitProperties)
        {
            return stopLimitProperties.Quantity ?? 0;
        }
    }
}
