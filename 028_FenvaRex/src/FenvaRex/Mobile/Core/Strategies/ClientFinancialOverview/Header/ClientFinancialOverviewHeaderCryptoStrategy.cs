/*
 * Picks the value text, backing margin property and label for each overview option on crypto
 * accounts. CryptoValue and CryptoPnl read the crypto fields of the IMargin, and all other values
 * and property names come from ClientFinancialOverviewHeaderDefaultStrategy. Labels are overridden
 * more widely, covering the shared options as well as the two crypto ones, so a crypto account
 * shows the base value under crypto-specific text.
 */
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Formatters.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header
{
    [SingleInstanceIoCRegistration(false)]
    public class ClientFinancialOverviewHeaderCryptoStrategy : ClientFinancialOverviewHeaderDefaultStrategy, IClientFinancialOverviewHeaderCryptoStrategy
    {
        public ClientFinancialOverviewHeaderCryptoStrategy(ILocalizationProvider localizationProvider,
                                                IThemeRepository themeRepository,
                                                IPnLColorFormatter pnLColorFormatter,
                                                IUserRepository userRepository) : base(localizationProvider,
                                                                                themeRepository,
                                                                                pnLColorFormatter,
                                                                                userRepository)
        {
        }

        /// <summary>
        /// margin must be non-null for the two crypto cases, which dereference it directly.
        /// </summary>
        public override string GetOptionFormattedText(ClientFinancialOverviewOptionType optionType, IMargin margin)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.CryptoValue:
                    return margin.CryptoValue.FormattedWithShortCurrencySymbol;
                case ClientFinancialOverviewOptionType.CryptoPnl:
                    // The raw CryptoPnl.Value goes to both calls. AddSignForPositiveValue gets it
                    // alongside the formatted text, and WrapInColor gets it alongside that result,
                    // so the sign step runs before the colour wrapping and both see the same
                    // number, for example 12.5.
                    return PnLColorFormatter.WrapInColor(margin.CryptoPnl.Value, margin.CryptoPnl.FormattedWithShortCurrencySymbol.AddSignForPositiveValue(margin.CryptoPnl.Value));
                default:
                    return base.GetOptionFormattedText(optionType, margin);
            }
        }

        /// <summary>
        /// Returns the property read by the matching case of GetOptionFormattedText, so both
        /// switches must gain or lose cases together.
        /// </summary>
        public override string GetMarginPropertyName(ClientFinancialOverviewOptionType optionType)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.CryptoValue:
                    return nameof(IMargin.CryptoValue);
                case ClientFinancialOverviewOptionType.CryptoPnl:
                    return nameof(IMargin.CryptoPnl);
                default:
                    return base.GetMarginPropertyName(optionType);
            }
        }

        public override string GetOptionTranslation(ClientFinancialOverviewOptionType optionType)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.NetEquity:
                    return LocalizationProvider["ClientFinancialOverviewHeaderPOEquity"];
                case ClientFinancialOverviewOptionType.PnL:
                    return LocalizationProvider["ClientFinancialOverviewHeaderPOFxPnL"];
                case ClientFinancialOverviewOptionType.AvailableToTrade:
                    return LocalizationProvider["ClientFinancialOverviewHeaderPOAvailableToTrade"];
                case ClientFinancialOverviewOptionType.Cash:
                    return LocalizationProvider["ClientFinancialOverviewHeaderPOCash"];
                // TotalMargin is the one label here without a fixed key, and its text comes from
                // the inherited GetTotalMarginText.
                case ClientFinancialOverviewOptionType.TotalMargin:
                    return GetTotalMarginText();
                case ClientFinancialOverviewOptionType.MarginIndicator:
                    return LocalizationProvider["ClientFinancialOverviewHeaderPOMarginIndicator"];
                // CryptoValue and CryptoPnl take keys named after
                // ClientFinancialOverviewOptionType, unlike the header-style keys used for the
                // shared options above.
                case ClientFinancialOverviewOptionType.CryptoValue:
                    return LocalizationProvider["ClientFinancialOverviewOptionTypeCryptoValue"];
                case ClientFinancialOverviewOptionType.CryptoPnl:
                    return LocalizationProvider["ClientFinancialOverviewOptionTypeCryptoPnl"];
                default:
                    return base.GetOptionTranslation(optionType);
            }
        }
    }
}
