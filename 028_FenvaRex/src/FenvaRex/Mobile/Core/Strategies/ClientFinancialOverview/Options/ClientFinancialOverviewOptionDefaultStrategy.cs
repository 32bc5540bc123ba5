/*
 * Fallback option-list strategy for users who are neither crypto nor cash-equity. It keeps the
 * options whose attribute has IsDefault set and stores its saved order under Default.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Abstractions;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Storage;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options
{
    public class ClientFinancialOverviewOptionDefaultStrategy : ClientFinancialOverviewOptionsStrategyBase, IClientFinancialOverviewOptionDefaultStrategy
    {
        public ClientFinancialOverviewOptionDefaultStrategy(
            ICurrencyRepository currencyRepository,
            ILocalizationProvider localizationProvider,
            ICFOStorage cfoStorage,
            IUserRepository userRepository) : base(currencyRepository, localizationProvider, cfoStorage)
        {
        }

        protected override ClientFinancialOverviewType ClientFinancialOverviewType => ClientFinancialOverviewType.Default;

        /// <summary>
        /// This flag alone decides which enum values become rows. Values without the attribute are
        /// tested against a newly constructed one.
        /// </summary>
        protected override bool IsAppropriateAttribute(ClientFinancialOverviewOptionType optionType) => AttributeOf(optionType).IsDefault;

        /// <summary>
        /// The label key is the option name after the shared prefix, for example
        /// "ClientFinancialOverviewOptionTypePnL".
        /// </summary>
        protected override string GetClientFinancialOverviewText(ClientFinancialOverviewOptionType optionType) =>
            LocalizationProvider[$"ClientFinancialOverviewOptionType{optionType}"];
    }
}
