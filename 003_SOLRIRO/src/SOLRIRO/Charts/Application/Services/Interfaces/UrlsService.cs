/*
 * Builds the full web address for the simple or extended market chart. A URL template is read from
 * the interesting-items repository by key, its placeholders are filled with session, user, market
 * and display values, a timeout query value is appended, the mobile host name is prefixed, and a
 * UTM medium query value is added last. User data and the theme are read on each call, so the
 * result reflects the current session.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Helpers;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Extensions;
using SOLRIRO.Charts.Application.Models;
using SOLRIRO.Shared.Abstractions.Constants;
using SOLRIRO.Shared.Abstractions.Extensions;
using SOLRIRO.Shared.Abstractions.Storage;

namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public class UrlsService : IUrlsService
    {
        /// <summary>
        /// Number sent as the timeout query value on every chart URL.
        /// </summary>
        private const int Timeout = 4000;

        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly IUserRepository _userRepository;
        private readonly IChartThemeProvider _chartThemeProvider;
        private readonly IThemeRepository _themeRepository;
        private readonly IThemeStorage _themeStorage;
        private readonly ITimeZoneHelper _timeZoneHelper;

        public UrlsService(
            IInterestingItemsRepository interestingItemsRepository,
            IUserRepository userRepository,
            IChartThemeProvider chartThemeProvider,
            IThemeRepository themeRepository,
            IThemeStorage themeStorage,
            ITimeZoneHelper timeZoneHelper)
        {
            _interestingItemsRepository = interestingItemsRepository;
            _userRepository = userRepository;
            _chartThemeProvider = chartThemeProvider;
            _themeRepository = themeRepository;
            _themeStorage = themeStorage;
            _timeZoneHelper = timeZoneHelper;
        }

        /// <summary>
        /// Templates are looked up on each access, not cached.
        /// </summary>
        private string MobileUrlSimple => _interestingItemsRepository.GetItem("mobileURLSimpleXam");
        private string MobileUrlExtended => _interestingItemsRepository.GetItem("mobileURLExtendedXam");

        public string PrepareSimpleChartUrl(IMarket market, IChartUrlSettings settings) =>
            PrepareUrl(GetMarketId(market), settings, MobileUrlSimple);

        public string PrepareExtendedChartUrl(IMarket market, IChartUrlSettings settings) =>
            PrepareUrl(GetMarketId(market), settings, MobileUrlExtended);

        private string PrepareUrl(int marketId, IChartUrlSettings settings, string url)
        {
            var mobileDomain = _interestingItemsRepository.GetItem("mobileHostName");

            // Prepending {0} and filling it with an empty string leaves the text intact while
            // arguments 1 to 13 map in order to session id, escaped username, interval value,
            // escaped time zone, market id, locale, chart theme, close-trade flag,
            // hide-market-name flag, chart type and price type integers, FIFO flag and client
            // account id.
            url = url.Insert(0, "{0}");

            var timezone = _timeZoneHelper.GetLocalIanaStringTimezone();

            var user = _userRepository.GetUser();
            var clientAccountId = user.CurrentClientAccountId;
            var username = user.LogonUsername;
            // Username and time zone are escaped with Uri.EscapeDataString; a null username stays
            // null and string.Format writes it as empty text.
            var usedUrl = string.Format(
                url,
                string.Empty,
                user.SessionId,
                GetEscapedUrlParameterValueSafe(username),
                settings.TimeFrame.GetChartValue(),
                GetEscapedUrlParameterValueSafe(timezone),
                marketId.ToString(),
                settings.Locale,
                _chartThemeProvider.GetChartTheme(_themeRepository.CurrentTheme, _themeStorage.UpDownTheme),
                settings.ShowCloseTradeButton,
                settings.HideMarketName,
                settings.ChartType.GetIntValue(),
                settings.PriceType.GetIntValue(),
                settings.ClosesTradesFifo,
                clientAccountId);

            // Appended with an ampersand, turning e.g. chart?s=1 into chart?s=1&timeout=4000.
            usedUrl = AppendTimeoutParameter(usedUrl);

            // The host name is prepended after formatting and the timeout, so it is never passed
            // through string.Format.
            var linkWithPath = mobileDomain + usedUrl;

            var queryParams = new List<KeyValuePair<string, string>>
            {
                AppUrlQueryConstants.UtmMedium
            };

            return linkWithPath.AddQueryValues(queryParams);
        }

        private string GetEscapedUrlParameterValueSafe(string text)
        {
            if (text == null)
            {
                return null;
            }

            return Uri.EscapeDataString(text);
        }

        private string AppendTimeoutParameter(string url)
        {
            return $"{url}&timeout={Timeout}";
        }

        private static int GetMarketId(IMarket market)
        {
            return (int)market.Id;
        }
    }
}
