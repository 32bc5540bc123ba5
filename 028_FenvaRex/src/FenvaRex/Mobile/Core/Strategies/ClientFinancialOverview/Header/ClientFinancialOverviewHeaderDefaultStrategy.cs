/*
 * Turns one overview option and a margin snapshot into three things the header needs: the
 * formatted value, the name of the IMargin property behind it, and its localized label. The
 * methods share one option-to-field mapping, so NetEquity, PnL, AvailableToTrade, Cash,
 * TotalMargin and MarginIndicator line up with NetEquity, OpenTradeEquity, TradeableFunds, Cash,
 * Margin and MarginIndicator in both switches. All three methods are virtual, so a derived
 * strategy can change one mapping and keep the rest.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.ClientFinancialOverview;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.ClientFinancialOverview.Application.Formatters.Interfaces;
using FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header.Interfaces;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Strategies.ClientFinancialOverview.Header
{
    [SingleInstanceIoCRegistration(false)]
    public class ClientFinancialOverviewHeaderDefaultStrategy : IClientFinancialOverviewHeaderDefaultStrategy
    {
        private readonly IPnLColorFormatter _pnLColorFormatter;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IThemeRepository _themeRepository;
        private readonly IUserRepository _userRepository;

        public ClientFinancialOverviewHeaderDefaultStrategy(
            ILocalizationProvider localizationProvider,
            IThemeRepository themeRepository,
            IPnLColorFormatter pnLColorFormatter,
            IUserRepository userRepository)
        {
            _localizationProvider = localizationProvider;
            _themeRepository = themeRepository;
            _pnLColorFormatter = pnLColorFormatter;
            _userRepository = userRepository;
        }

        /// <summary>
        /// Protected accessors let derived strategies reach the formatter and localization provider
        /// without touching the private fields.
        /// </summary>
        protected IPnLColorFormatter PnLColorFormatter => _pnLColorFormatter;
        protected ILocalizationProvider LocalizationProvider => _localizationProvider;

        /// <summary>
        /// Money options return the margin value's text with the short currency symbol. PnL is the
        /// only option that passes through two helpers, AddSignForPositiveValue and WrapInColor,
        /// and each gets the raw OpenTradeEquity.Value along with the text.
        /// </summary>
        public virtual string GetOptionFormattedText(ClientFinancialOverviewOptionType optionType, IMargin margin)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.NetEquity:
                    return margin.NetEquity.FormattedWithShortCurrencySymbol;
                case ClientFinancialOverviewOptionType.PnL:
                    return PnLColorFormatter.WrapInColor(margin.OpenTradeEquity.Value,
                        margin.OpenTradeEquity.FormattedWithShortCurrencySymbol.AddSignForPositiveValue(margin.OpenTradeEquity.Value));
                case ClientFinancialOverviewOptionType.AvailableToTrade:
                    return margin.TradeableFunds.FormattedWithShortCurrencySymbol;
                case ClientFinancialOverviewOptionType.Cash:
                    return margin.Cash.FormattedWithShortCurrencySymbol;
                case ClientFinancialOverviewOptionType.TotalMargin:
                    return margin.Margin.FormattedWithShortCurrencySymbol;
                case ClientFinancialOverviewOptionType.MarginIndicator:
                    // The "0.##" format keeps at most two decimals and drops trailing zeros, so
                    // 33.3333 gives "33.33%" and 40 gives "40%".
                    return $"{margin.MarginIndicator:0.##}%";
                // Options with no value, such as Empty and the two separators, produce an empty
                // string rather than null.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// nameof gives compile-time IMargin property names, so a renamed property changes these
        /// strings with it. For example, PnL gives "OpenTradeEquity" and AvailableToTrade gives
        /// "TradeableFunds".
        /// </summary>
        public virtual string GetMarginPropertyName(ClientFinancialOverviewOptionType optionType)
        {
            switch (optionType)
            {
                case ClientFinancialOverviewOptionType.NetEquity:
                    return nameof(IMargin.NetEquity);
                case ClientFinancialOverviewOptionType.PnL:
                    return nameof(IMargin.OpenTradeEquity);
                case ClientFinancialOverviewOptionType.AvailableToTrade:
                    return nameof(IMargin.TradeableFunds);
                case ClientFinancialOverviewOptionType.Cash:
                    return nameof(IMargin.Cash);
                case ClientFinancialOverviewOptionType.TotalMargin:
                    return nameof(IMargin.Margin);
                case ClientFinancialOverviewOptionType.MarginIndicator:
                    return nameof(IMargin.MarginIndicator);
                // Unlike GetOptionFormattedText, unmapped options give null here, so callers must
                // check for null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The label key is the option name after a fixed prefix, for example
        /// "ClientFinancialOverviewOptionTypeCash". TotalMargin goes through GetTotalMarginText,
        /// which here resolves the same key but is a separate protected member.
        /// </summary>
        public virtual string GetOptionTranslation(ClientFinancialOverviewOptionType optionType) =>
            optionType == ClientFinancialOverviewOptionType.TotalMargin
                ? GetTotalMarginText()
                : LocalizationProvider[$"ClientFinancialOverviewOptionType{optionType}"];

        protected string GetTotalMarginText() => LocalizationProvider[$"ClientFinancialOverviewOptionType{ClientFinancialOverviewOptionType.TotalMargin}"];
    }
}
