/*
 * Computes the margin needed for an option market as quantity times the market's buy price, in the
 * currency the repository finds for the market's currency id.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Calculators
{
    public class MarginRequiredCalculator : IMarginRequiredCalculator
    {
        private readonly ICurrencyRepository _currencyRepository;

        public MarginRequiredCalculator(ICurrencyRepository currencyRepository)
        {
            _currencyRepository = currencyRepository;
        }

        /// <summary>
        /// Buy is used whatever side the trade is, and with no knockout level the plain initial
        /// price comes back; for example 3 × 12.5 gives 37.5.
        /// </summary>
        public Money CalculateForOptionsMarket(decimal quantity, IMarket market) =>
            new Money(quantity * market.GetPriceForDirection(Direction.Buy), _currencyRepository.Find(market.MarketCurrencyId));
    }
}
