/*
 * Creates distance-away calculators per market, passing along the shared formatted-decimal factory
 * and the market's pricing settings.
 */
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Domain.Factories
{
    public class DistanceAwayCalculatorFactory : IDistanceAwayCalculatorFactory
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public DistanceAwayCalculatorFactory(IFormattedDecimalFactory formattedDecimalFactory)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
        }

        /// <summary>
        /// The market's PointFactorDivisor and PriceDecimalPlaces are read at the time of this
        /// call, and a null market throws a NullReferenceException here.
        /// </summary>
        public IDistanceAwayCalculator Create(IMarket market)
            => new DistanceAwayCalculator(_formattedDecimalFactory, market.PointFactorDivisor, market.PriceDecimalPlaces);
    }
}
