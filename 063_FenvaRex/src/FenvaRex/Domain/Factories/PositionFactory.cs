/*
 * Builds Position domain objects either from full position details or from the reduced field set
 * of a V2 position DTO. Both methods call the same Position constructor with the shared
 * formatted-decimal factory. The V2 path fills everything it lacks with fixed defaults and formats
 * the book cost itself.
 */
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;

namespace FenvaRex.Domain.Factories
{
    public class PositionFactory : IPositionFactory
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public PositionFactory(IFormattedDecimalFactory formattedDecimalFactory)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
        }

        public IPosition Create(
            IMarket market,
            OrderV2Type orderType,
            long orderId,
            IFormattedDecimal quantity,
            IFormattedDecimal underlyingPrice,
            IFormattedDecimal openPrice,
            Direction underlyingDirection,
            Direction orderDirection,
            DateTime createdAt,
            IOrder stopOrder,
            IOrder limitOrder,
            bool autoRollover,
            PositionMethod positionMethod,
            IOrder associatedOrderStop = null,
            IOrder associatedOrderLimit = null,
            string orderReference = "",
            decimal? knockoutLevel = null,
            IFormattedDecimal bookCost = null)
        {
            // Associated stop and limit orders, when given, take precedence over stopOrder and
            // limitOrder. Each falls back on its own, so the stop can come from one source and the
            // limit from the other. orderReference is passed into two constructor positions, so
            // both receive the same value.
            return new Position(
                market,
                orderType,
                orderId,
                quantity,
                underlyingPrice,
                openPrice,
                underlyingDirection,
                orderDirection,
                createdAt,
                associatedOrderStop ?? stopOrder,
                associatedOrderLimit ?? limitOrder,
                autoRollover,
                positionMethod,
                _formattedDecimalFactory,
                orderReference,
                orderReference,
                knockoutLevel,
                bookCost);
        }

        public IPosition CreateFromV2PositionDTO(
            IMarket market,
            long positionId,
            IFormattedDecimal quantity,
            IFormattedDecimal underlyingPrice,
            IFormattedDecimal openPrice,
            decimal? bookCost,
            Direction underlyingDirection,
            Direction orderDirection,
            DateTime createdAt)
        {
            // V2 defaults: Market order type, the position id used as the order id, no stop or
            // limit order, autoRollover false, the OneWay position method, empty references and no
            // knockout level. A null bookCost becomes 0 before formatting, so null gives Create(0,
            // 2, false) and the position always receives a book cost object.
            return new Position(
                market,
                OrderV2Type.Market,
                positionId,
                quantity,
                underlyingPrice,
                openPrice,
                underlyingDirection,
                orderDirection,
                createdAt,
                null,
                null,
                false,
                PositionMethod.OneWay,
                _formattedDecimalFactory,
                string.Empty,
                string.Empty,
                null,
                _formattedDecimalFactory.Create(bookCost ?? 0, 2, false));
        }
    }
}
