/*
 * Builds the CalculationInput that the position PnL calculators share. Prices and quantity come
 * from the position, and the point, quantity and bet factors come from its market. A null
 * position, a null market or an empty underlying price is rejected with a thrown exception.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using System;
using SOLRIRO.FenvaRex.Common.Exceptions;

namespace FenvaRex.Domain.Calculators.Abstractions
{
    public abstract class PositionPnLCalculatorBase : MarketCalculatorBase
    {
        /// <summary>
        /// Derived calculators call this before their own PnL step. position.Quantity.Value is read
        /// as it is, with no emptiness check, unlike UnderlyingPrice below.
        /// </summary>
        protected CalculationInput ValidateAndCreateInput(IPosition position, decimal currentPrice)
        {
            if (position == null)
            {
                throw CiException<ArgumentNullException>.WithParameterName(nameof(position));
            }

            // The market is checked separately because its factors feed the input, and the
            // exception is named after the Market property rather than a method parameter.
            var market = position.Market ?? throw CiException<ArgumentNullException>.WithParameterName("Market");

            var ci = new CalculationInput
                     {
                         CurrentPrice = currentPrice,
                         PointFactorDivisor = market.PointFactorDivisor,
                         Direction = position.UnderlyingDirection,
                         Quantity = position.Quantity.Value,
                         QuantityConversionFactor = market.QuantityConversionFactor,
                         BetPer = market.BetPer
                     };

            // Stream positions from SP only provide OpenPrice
            // Therefore, instead of checking for null, we need to check for whether it is empty or not.
            ci.OpenPrice = position.UnderlyingPrice != FormattedDecimal.Empty ? position.UnderlyingPrice.Value
                                                                                 : throw CiException<ArgumentException>.WithMessage(
                                                                                       "UnderlyingPrice parameter in position cannot be empty");
            ci.Market = market;
            return ci;
        }
    }
}
