/*
 * Option-list strategy for crypto users. It keeps the options whose attribute has IsCryptoOption
 * set and stores its saved order under the Crypto key.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Abstractions;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Storage;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options
{
    public class ClientFinancialOverviewOptionCryptoStrategy : ClientFinancialOverviewOptionsStrategyBase, IClientFinancialOverviewOptionCryptoStrategy
    {
        public ClientFinancialOverviewOptionCryptoStrategy(
            ICurrencyRepository currencyRepository,
            ILocalizationProvider localizationProvider,
            ICFOStorage cfoStorage) : base(currencyRepository, localizationProvider, cfoStorage)
        {
        }

        protected override ClientFinancialOverviewType ClientFinancialOverviewType => ClientFinancialOverviewType.Crypto;

        /// <summary>
        /// This flag alone decides which enum values become rows. Values without the attribute are
        /// tested against a newly constructed one.
        /// </summary>
        protected override bool IsAppropriateAttribute(ClientFinancialOverviewOptionType optionType) => AttributeOf(optionType).IsCryptoOption;

        /// <summary>
        /// The label key is the option name after the shared prefix, for example
        /// "ClientFinancialOverviewOptionTypeCash".
        /// </summary>
        protected override string GetClientFinancialOverviewText(ClientFinancialOverviewOptionType optionType) =>
            LocalizationProvider[$"ClientFinancialOverviewOptionType{optionType}"];
    }
}
