/*
 * Builds cash-equity order summaries whose five amounts (FX conversion, order value, commission,
 * tax, total) are Money in the account currency looked up from the currency repository. The
 * parameterised Create turns each nullable amount into Money, treating a missing amount as zero.
 * The parameterless Create gives an empty summary whose five slots all hold one placeholder Money
 * value.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.Factories
{
    public class CashEquityOrderSummaryV2Factory : ICashEquityOrderSummaryV2Factory
    {
        private readonly IMoneyFactory _moneyFactory;
        private readonly ICurrencyRepository _currencyRepository;

        public CashEquityOrderSummaryV2Factory(IMoneyFactory moneyFactory, ICurrencyRepository currencyRepository)
        {
            _moneyFactory = moneyFactory;
            _currencyRepository = currencyRepository;
        }

        public ICashEquityOrderSummaryV2 Create(ICreateCashEquityOrderSummaryV2ActionParameter parameter)
        {
            // The account currency is fetched on every call, so each summary uses whatever the
            // repository reports at that moment.
            var accountCurrency = _currencyRepository.FindAccountCurrency();

            // A null amount becomes 0m, so a parameter with only Commission = 1.5 gives 1.5
            // commission and zero in the other four amounts.
            var fxConversion = GetAccountMoney(parameter.FxConversion ?? 0m, accountCurrency);
            var commission = GetAccountMoney(parameter.Commission ?? 0m, accountCurrency);
            var tax = GetAccountMoney(parameter.Tax ?? 0m, accountCurrency);
            var totalValue = GetAccountMoney(parameter.TotalValue ?? 0m, accountCurrency);
            var orderValue = GetAccountMoney(parameter.OrderValue ?? 0m, accountCurrency);

            // Constructor order is fxConversion, orderValue, commission, tax, totalValue, which
            // differs from the order the amounts are computed above.
            return new CashEquityOrderSummaryV2(fxConversion, orderValue, commission, tax,  totalValue );
        }
        
        public ICashEquityOrderSummaryV2 Create()
        {
            return GetEmptyOrderSummary();
        }

        private Money GetAccountMoney(decimal value, ICurrency accountCurrency)
        {
            return _moneyFactory.Create(value, accountCurrency);
        }
        
        private ICashEquityOrderSummaryV2 GetEmptyOrderSummary()
        {
            var placeholder = GetMoneyPlaceholder();
            // The same placeholder instance fills all five slots.
            return new CashEquityOrderSummaryV2(placeholder, placeholder, placeholder, placeholder, placeholder);
        }
        
        private Money GetMoneyPlaceholder()
        {
            var accountCurrency = _currencyRepository.FindAccountCurrency();

            // With no account currency there is no currency id for a zero amount, so Money.Empty
            // is used; otherwise each slot is a zero amount in the account currency.
            return accountCurrency == null ? Money.Empty : _moneyFactory.CreateZero(accountCurrency.Id);
        }
    }
}
