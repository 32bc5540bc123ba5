using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Utilities.Interfaces;

namespace FenvaRex.Domain.Utilities
{
    /// <summary>
    /// Converts a position's profit and loss from its market's currency into the account's currency at the FX rate for
    /// the position's direction; without a rate the profit and loss stays in the market's currency.
    /// </summary>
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

        public Money Convert(decimal profitAndLoss, CalculationInput calculationInput)
        {
            var marketCurrencyId = calculationInput.Market.MarketCurrencyId;
            var accountCurrency = _currencyRepository.FindAccountCurrency();
            var rate = accountCurrency == null ? null : _fxConversionRepository.Find(marketCurrencyId, accountCurrency.Id, calculationInput.Direction);

            return rate.HasValue
                ? _moneyFactory.Create(profitAndLoss * rate.Value, accountCurrency)
                : _moneyFactory.Create(profitAndLoss, marketCurrencyId);
        }
    }
}
