/*
 * Gives digital gold accounts the option behaviour of
 * ClientFinancialOverviewOptionDefaultStrategy, changing only the account type it reports, which
 * is DigitalGold.
 */
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Storage;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Options
{
    public class ClientFinancialOverviewOptionDigitalGoldStrategy : ClientFinancialOverviewOptionDefaultStrategy, IClientFinancialOverviewOptionDigitalGoldStrategy
    {
        /// <summary>
        /// Takes the same four services as the base strategy and passes them through unchanged, so
        /// it keeps no state of its own.
        /// </summary>
        public ClientFinancialOverviewOptionDigitalGoldStrategy(
            ICurrencyRepository currencyRepository,
            ILocalizationProvider localizationProvider,
            ICFOStorage cfoStorage,
            IUserRepository userRepository) : base(currencyRepository,
                                                    localizationProvider,
                                                    cfoStorage,
                                                    userRepository)
        {
        }

        /// <summary>
        /// This is the only override, and every other member is inherited as is.
        /// </summary>
        protected override ClientFinancialOverviewType ClientFinancialOverviewType => ClientFinancialOverviewType.DigitalGold;
    }
}
