/*
 * Gives digital gold accounts the header behaviour of ClientFinancialOverviewHeaderDefaultStrategy
 * with one change: the TotalMargin option shows the IMargin Consideration figure and reports its
 * property name. Labels are not overridden, so TotalMargin keeps the base strategy's label text.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Formatters.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header
{
    public class ClientFinancialOverviewHeaderDigitalGoldStrategy : ClientFinancialOverviewHeaderDefaultStrategy, IClientFinancialOverviewHeaderDigitalGoldStrategy
    {
        public ClientFinancialOverviewHeaderDigitalGoldStrategy(ILocalizationProvider localizationProvider, 
                                                IThemeRepository themeRepository,
                                                IPnLColorFormatter pnLColorFormatter,
                                                IUserRepository userRepository) : base(localizationProvider, themeRepository, pnLColorFormatter, userRepository)
        {
        }

        /// <summary>
        /// margin must be non-null for TotalMargin. Every other option, including PnL and Cash, is
        /// left to the base strategy.
        /// </summary>
        public override string GetOptionFormattedText(ClientFinancialOverviewOptionType optionType, IMargin margin)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.TotalMargin:
                    return margin.Consideration.FormattedWithShortCurrencySymbol;
                default:
                    return base.GetOptionFormattedText(optionType, margin);
            }

        }

        /// <summary>
        /// Returns Consideration for TotalMargin so the property name matches the value shown
        /// above, which means the two switches must change together.
        /// </summary>
        public override string GetMarginPropertyName(ClientFinancialOverviewOptionType optionType)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.TotalMargin:
                    return nameof(IMargin.Consideration);
                default:
                    return base.GetMarginPropertyName(optionType);
            }
        }
    }
}
