/*
 * Converts a profit-and-loss amount from the market's currency into the account currency. When no
 * account currency or rate exists, it keeps the market currency. The FX rate depends on the trade
 * direction, and the money factory builds the resulting Money in either case.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Utilities.Interfaces;

namespace FenvaRex.Domain.Utilities
{
    public class PnLCurrencyConverter : IPnLCurrencyConverter
    {
        private readonly ICurrencyRepository _currencyRepository;
        private readonly IFxConversionRepository _fxConversionRepository;
        private readonly IMoneyFactory _moneyFactory;

        public PnLCurrencyConverter(ICurrencyRepository currencyRepository, IFxConversionRepository fxConversionRepository,
            IMoneyFactory moneyFactory)
        {
            _currencyRepository = currencyRepository;
            _fxConversionRepository = fxConversionRepository;
            _moneyFactory = moneyFactory;
        }

        /// <summary>
        /// Example: P&amp;L 100 with rate 0.8 gives 80 in the account currency; with no rate it
        /// gives 100 in the market currency.
        /// </summary>
        public Money Convert(decimal profitAndLoss, CalculationInput calculationInput)
        {
            var marketCurrencyId = calculationInput.Market.MarketCurrencyId;
            var accountCurrency = _currencyRepository.FindAccountCurrency();
            // The rate lookup is skipped when there is no account currency, which leaves rate
            // null.
            var rate = accountCurrency == null ? null : _fxConversionRepository.Find(marketCurrencyId, accountCurrency.Id, calculationInput.Direction);

            return rate.HasValue
                ? _moneyFactory.Create(profitAndLoss * rate.Value, accountCurrency)
                : _moneyFactory.Create(profitAndLoss, marketCurrencyId);
        }
    }
}
