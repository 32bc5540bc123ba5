/*
 * Builds the address of a market information web page from a configured template. Execute reads
 * the template from the interesting-items repository and returns null when it is blank. Otherwise
 * it fills the numbered placeholders with market, user, culture and theme values and appends the
 * UTM medium query value. The result is returned as a completed task, and no asynchronous work is
 * done.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Helpers;
using FenvaRex.Mobile.Core.Services.Interfaces;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.MarketOverview.Application.Actions.Interfaces;
using SOLRIRO.Shared.Abstractions.Constants;
using SOLRIRO.Shared.Abstractions.Extensions;

namespace SOLRIRO.MarketOverview.Application.Actions;

public class PrepareMarketInformationTabAction(
    IInterestingItemsRepository interestingItemsRepository,
    IUserRepository userRepository,
    ICulturesRepository culturesRepository,
    IThemeRepository themeRepository,
    IChartThemeProvider chartThemeProvider)
    : GuardedResultAction<IMarket, string>, IPrepareMarketInformationTabAction
{
    /// <summary>
    /// Marks placeholder slot zero, which is always filled with an empty string, so it only
    /// reserves index 0.
    /// </summary>
    private const string FirstAppendingIndex = "{0}";

    protected override Task<string> Execute(IMarket parameter, CancellationToken cancellationToken = default)
    {
        var marketWebViewBaseUrl = interestingItemsRepository.GetItem("MarketInfoLITE_url");
        if (string.IsNullOrWhiteSpace(marketWebViewBaseUrl))
        {
            return Task.FromResult<string>(null);
        }

        var marketId = (int)parameter.Id;
        var user = userRepository.GetUser();
        var sessionId = user.SessionId;
        var clientId = user.CurrentClientAccountId;
        var cultureId = culturesRepository.CultureId;
        var username = user.LogonUsername;
        var theme = chartThemeProvider.GetWebTheme(themeRepository.CurrentTheme);
        // Lowercased so that the flag reads true or false rather than True or False.
        var isCryptoMarket = $"{parameter.IsCryptoMarket()}".ToLower();
        // A template without {0} gets it prepended, which changes nothing in the output. For
        // example, page?m={1} becomes {0}page?m={1} and then formats to page?m=42 for market 42.
        if (!marketWebViewBaseUrl.Contains(FirstAppendingIndex))
        {
            marketWebViewBaseUrl = marketWebViewBaseUrl.Insert(0, FirstAppendingIndex);
        }

        // The argument order fixes what each slot means: {1} is the market id, {2} the session,
        // {3} the client account, {4} the culture, {5} the username, {6} the theme and {7} the
        // crypto flag.
        var formattedUrl = string.Format(
            marketWebViewBaseUrl,
            string.Empty,
            marketId,
            sessionId,
            clientId,
            cultureId,
            username,
            theme,
            isCryptoMarket);

        return Task.FromResult(formattedUrl.AddQueryValues([AppUrlQueryConstants.UtmMedium]));
    }
}
