/*
 * Builds DMAOrder domain objects from order fields and adds the collaborators each order needs.
 * The factory holds a formatted-decimal factory, a distance-away calculator factory and an
 * order-id service. On each Create it passes the first into the order and asks the second for a
 * calculator bound to the order's market. It uses the third only when the caller supplies no
 * client order id.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.FenvaRex.Common.Extensions;
using FenvaRex.Domain.Values;
using SOLRIRO.Shared.Abstractions.Factories;
using OrderApplicability = FenvaRex.Domain.Enums.OrderApplicability;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;

namespace FenvaRex.Domain.Factories
{
    public class DMAOrderFactory : IDMAOrderFactory
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IDistanceAwayCalculatorFactory _distanceAwayCalculatorFactory;

        private readonly IDMAOrdersIDService _dmaOrdersIdService;

        public DMAOrderFactory(
            IFormattedDecimalFactory formattedDecimalFactory,
            IDistanceAwayCalculatorFactory distanceAwayCalculatorFactory,
            IDMAOrdersIDService dmaOrdersIdService)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
            _distanceAwayCalculatorFactory = distanceAwayCalculatorFactory;

            _dmaOrdersIdService = dmaOrdersIdService;
        }

        public IOrder Create(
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
            string internalOrderId = "")
        {
            // A null or empty clientOrderId gets a fresh id from the order-id service, so every
            // order leaves here with an id; a supplied id is kept as given. A new distance-away
            // calculator is created on each call from the given market, so the market passed in is
            // the one the calculator works against.
            return new DMAOrder(
                market,
                orderType,
                clientOrderId.IsNullOrEmpty() ? _dmaOrdersIdService.GetNewOrderID() : clientOrderId,
                tradingAccountId,
                quantity,
                triggerPrice,
                underlyingTriggerPrice,
                orderDirection,
                lastChangedDateTimeUtc,
                _formattedDecimalFactory,
                applicability,
                expiryDateTimeUtc,
                expiryDateTimeMs,
                positionMethod,
                orderStatus,
                execType,
                _distanceAwayCalculatorFactory.Create(market),
                internalOrderId);
        }
    }
}
