/*
 * Option-list strategy for cash-equity users. It keeps the options whose attribute has
 * IsCashEquityOption set and stores its saved order under CashEquity.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Abstractions;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Storage;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options
{
    public class ClientFinancialOverviewOptionCashEquityStrategy : ClientFinancialOverviewOptionsStrategyBase, IClientFinancialOverviewOptionCashEquityStrategy
    {
        public ClientFinancialOverviewOptionCashEquityStrategy(
            ICurrencyRepository currencyRepository,
            ILocalizationProvider localizationProvider,
            ICFOStorage cfoStorage) : base(currencyRepository, localizationProvider, cfoStorage)
        {
        }

        protected override ClientFinancialOverviewType ClientFinancialOverviewType => ClientFinancialOverviewType.CashEquity;

        /// <summary>
        /// This flag alone decides which enum values become rows. Values without the attribute are
        /// tested against a newly constructed one.
        /// </summary>
        protected override bool IsAppropriateAttribute(ClientFinancialOverviewOptionType optionType) => AttributeOf(optionType).IsCashEquityOption;

        /// <summary>
        /// Uses the same key pattern as the header strategy, for example
        /// "ClientFinancialOverviewOptionTypeCash".
        /// </summary>
        protected override string GetClientFinancialOverviewText(ClientFinancialOverviewOptionType optionType) =>
            LocalizationProvider[$"ClientFinancialOverviewOptionType{optionType}"];
    }
}
