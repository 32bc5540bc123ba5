/*
 * Picks the value text, backing margin property and label for each overview option on cash equity
 * accounts. Three options, AvailableToTrade, TotalMarginRequirement and TradableFunds, read cash
 * equity fields of the IMargin, and any other option falls back to
 * ClientFinancialOverviewHeaderDefaultStrategy. The value switch and the property-name switch
 * cover the same three cases with the same properties, so the name returned for an option is the
 * property whose text is shown.
 */
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Formatters.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header
{
    [SingleInstanceIoCRegistration(false)]
    public class ClientFinancialOverviewHeaderCashEquityStrategy : ClientFinancialOverviewHeaderDefaultStrategy, IClientFinancialOverviewHeaderCashEquityStrategy
    {
        public ClientFinancialOverviewHeaderCashEquityStrategy(ILocalizationProvider localizationProvider,
                                                                IThemeRepository themeRepository,
                                                                IPnLColorFormatter pnLColorFormatter,
                                                                IUserRepository userRepository) : base(localizationProvider,
                                                                                                        themeRepository,
                                                                                                        pnLColorFormatter,
                                                                                                        userRepository)
        {
        }

        /// <summary>
        /// Each handled case reads a property straight off margin, so margin must not be null for
        /// them. For example, AvailableToTrade returns TradingResource's text with its short
        /// currency symbol.
        /// </summary>
        public override string GetOptionFormattedText(ClientFinancialOverviewOptionType optionType, IMargin margin)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.AvailableToTrade:
                    return margin.TradingResource.FormattedWithShortCurrencySymbol;
                case ClientFinancialOverviewOptionType.TotalMarginRequirement:
                    return margin.TotalMarginRequirement.FormattedWithShortCurrencySymbol;
                case ClientFinancialOverviewOptionType.TradableFunds:
                    return margin.TradeableFunds.FormattedWithShortCurrencySymbol;
                default: 
                    return base.GetOptionFormattedText(optionType, margin);
            }
            
        }
        /// <summary>
        /// Must stay in step with GetOptionFormattedText. Adding a case there without the matching
        /// one here would pair the new value with the base strategy's property name for that
        /// option.
        /// </summary>
        public override string GetMarginPropertyName(ClientFinancialOverviewOptionType optionType)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.AvailableToTrade:
                    return nameof(IMargin.TradingResource);
                case ClientFinancialOverviewOptionType.TotalMarginRequirement:
                    return nameof(IMargin.TotalMarginRequirement);
                case ClientFinancialOverviewOptionType.TradableFunds:
                    return nameof(IMargin.TradeableFunds);
                default:
                    return base.GetMarginPropertyName(optionType);
            }
        }

        /// <summary>
        /// Labels cover six options, including NetEquity, PnL and Cash, whose values still come
        /// from the base strategy. So NetEquity shows the base value under the
        /// ClientFinancialOverviewAccountValue text.
        /// </summary>
        public override string GetOptionTranslation(ClientFinancialOverviewOptionType optionType)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.NetEquity:
                    return LocalizationProvider["ClientFinancialOverviewAccountValue"];
                case ClientFinancialOverviewOptionType.PnL:
                    return LocalizationProvider["ClientFinancialOverviewCEPnL"];
                case ClientFinancialOverviewOptionType.AvailableToTrade:
                    return LocalizationProvider["ClientFinancialOverviewAvailableToTradeFull"];
                case ClientFinancialOverviewOptionType.Cash:
                    return LocalizationProvider["ClientFinancialOverviewCashBalance"];
                // TotalMarginRequirement is labelled with the ClientFinancialOverviewUnsettledCash
                // text and TradableFunds with ClientFinancialOverviewMarketValue, so these label
                // keys differ from the option names.
                case ClientFinancialOverviewOptionType.TotalMarginRequirement:
                    return LocalizationProvider["ClientFinancialOverviewUnsettledCash"];
                case ClientFinancialOverviewOptionType.TradableFunds:
                    return LocalizationProvider["ClientFinancialOverviewMarketValue"];
                default:
                    return base.GetOptionTranslation(optionType);
            }
        }
    }
}
