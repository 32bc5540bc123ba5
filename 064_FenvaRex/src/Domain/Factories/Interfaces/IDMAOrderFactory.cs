/*
 * Contract for building an IOrder from DMA order data, identified by a client order id and a
 * trading account and carrying a DMA status and exec type. The aliases make OrderApplicability and
 * PositionMethod resolve to the Domain enums rather than to any same-named types in the imported
 * endpoint enums namespace.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IDMAOrderFactory
    {
        IOrder Create(
            IMarket market,
            OrderV2Type orderType,
            string clientOrderId,
            int tradingAccountId,
            IFormattedDecimal quantity,
            IFormattedDecimal triggerPrice,
            decimal? underlyingTriggerPrice,
            Direction orderDirection,
            DateTime lastChangedDateTimeUtc,
            OrderApplicability applicability,
            DateTime? expiryDateTimeUtc,
            long? expiryDateTimeMs,
            PositionMethod? positionMethod,
            DMAOrderStatus orderStatus,
            DMAExecType execType,
            string internalOrderId = ""
        );
    }
}
