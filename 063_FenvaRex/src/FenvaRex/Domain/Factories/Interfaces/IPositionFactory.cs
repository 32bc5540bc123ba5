/*
 * Declares two ways to build domain IPosition objects from a market, quantities, prices,
 * directions and creation time. Create works from an order: it takes its type and id, attached
 * stop and limit orders, rollover and position method. CreateFromV2PositionDTO takes a position id
 * and a plain nullable book cost, with no orders attached.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using System;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using PositionMethod = FenvaRex.Domain.Enums.PositionMethod;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IPositionFactory
    {
        /// <summary>
        /// Trailing parameters default to null or an empty reference, so callers without associated
        /// orders, a knockout level or a book cost can omit them.
        /// </summary>
        IPosition Create(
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
            IFormattedDecimal bookCost = null);

        /// <summary>
        /// Unlike Create, bookCost here is a raw nullable decimal rather than an IFormattedDecimal.
        /// </summary>
        IPosition CreateFromV2PositionDTO(
            IMarket market,
            long positionId,
            IFormattedDecimal quantity,
            IFormattedDecimal underlyingPrice,
            IFormattedDecimal openPrice,
            decimal? bookCost,
            Direction underlyingDirection,
            Direction orderDirection,
            DateTime createdAt);
    }
}
