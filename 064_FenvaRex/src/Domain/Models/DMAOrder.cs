/*
 * Order subtype for direct-market-access orders. It adds client and internal ids, trading account,
 * expiry in milliseconds, DMA status and execution type on top of the base Order. The constructor
 * fills several base arguments with fixed values: null for the second one, false for two flags and
 * FormattedDecimal.Empty.
 */
using System;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;

namespace FenvaRex.Domain.Models
{
    public class DMAOrder : Order, IDMAOrder
    {
        /// <summary>
        /// The internal id string is parsed as a long for the base order id; the empty default or
        /// any non-numeric text gives 0, while "12345" gives 12345, and the string itself is still
        /// kept in InternalOrderId.
        /// </summary>
        public DMAOrder(
            IMarket market,
            OrderV2Type orderType,
            string clientOrderId,
            int tradingAccountId,
            IFormattedDecimal quantity,
            IFormattedDecimal triggerPrice,
            decimal? underlyingTriggerPrice,
            Direction orderDirection,
            DateTime lastChangedDateTimeUtc,
            IFormattedDecimalFactory formattedDecimalFactory,
            OrderApplicability applicability,
            DateTime? expiryDateTimeUtc,
            long? expireTimeMs,
            PositionMethod? positionMethod,
            DMAOrderStatus dmaOrderStatus,
            DMAExecType execType,
            IDistanceAwayCalculator distanceAwayCalculator,
            string internalOrderId = "")
            : base(market, null, orderType, long.TryParse(internalOrderId, out var orderId) ? orderId : 0L, quantity, triggerPrice,
                underlyingTriggerPrice, orderDirection, false, false, lastChangedDateTimeUtc, FormattedDecimal.Empty,
                formattedDecimalFactory, applicability, expiryDateTimeUtc, positionMethod, distanceAwayCalculator)
        {
            ClientOrderId = clientOrderId;
            TradingAccountId = tradingAccountId;
            ExpireTimeMs = expireTimeMs;
            DMAOrderStatus = dmaOrderStatus;
            ExecType = execType;
            InternalOrderId = internalOrderId;
        }

        public string ClientOrderId { get; }

        public string InternalOrderId { get; }

        public int TradingAccountId { get; }

        /// <summary>
        /// Optional expiry in milliseconds, kept alongside the base's UTC expiry date.
        /// </summary>
        public long? ExpireTimeMs { get; }

        public DMAOrderStatus DMAOrderStatus { get; }

        public DMAExecType ExecType { get; }
    }
}
