/*
 * Builds the Trading Central widget address for a market and widget type from a configured
 * template. Execute returns null when the template is empty or no user can be obtained. Otherwise
 * it makes sure slot zero exists, fills the numbered placeholders and appends the UTM medium query
 * value. Unlike the information tab address, slot zero here carries the lowercased widget type.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Helpers;
using FenvaRex.Mobile.Core.Services.Interfaces;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.MarketOverview.Application.Actions.Interfaces;
using SOLRIRO.MarketOverview.Application.NavigationParams;
using SOLRIRO.Shared.Abstractions.Constants;
using SOLRIRO.Shared.Abstractions.Extensions;

namespace SOLRIRO.MarketOverview.Application.Actions;

public class PrepareTradingCentralWidgetUrlAction(
    IInterestingItemsRepository interestingItemsRepository,
    IUserRepository userRepository,
    ICulturesRepository culturesRepository,
    IThemeRepository themeRepository,
    IChartThemeProvider chartThemeProvider)
    : GuardedResultAction<IMarketTradingWidgetPrepareParam, string>, IPrepareTradingCentralWidgetUrlAction
{
    private const string FirstAppendingIndex = "{0}";

    protected override Task<string> Execute(IMarketTradingWidgetPrepareParam parameter,
        CancellationToken cancellationToken = default)
    {
        var tradingCentralWidgetUrl = interestingItemsRepository.GetItem("TCW_APP_URL");
        if (string.IsNullOrEmpty(tradingCentralWidgetUrl) ||
            !userRepository.TryGetUser(out var user))
        {
            return Task.FromResult<string>(null);
        }

        var theme = chartThemeProvider.GetWebTheme(themeRepository.CurrentTheme);

        // Prepending {0} puts the widget type at the start of a template that lacks it. For
        // example, /w?s={1} with News formats to news/w?s= followed by the identifier code.
        if (!tradingCentralWidgetUrl.Contains(FirstAppendingIndex))
        {
            tradingCentralWidgetUrl = tradingCentralWidgetUrl.Insert(0, FirstAppendingIndex);
        }

        // The slots are {0} widget type (news or fundamentals), {1} identifier code, {2} session,
        // {3} market id, {4} username, {5} client account, {6} theme and {7} culture.
        var formattedUrl = string.Format(
            tradingCentralWidgetUrl,
            $"{parameter.TradingWidgetType}".ToLower(),
            parameter.Market.IdentifierCode,
            user.SessionId,
            parameter.Market.Id,
            user.LogonUsername,
            user.CurrentClientAccountId,
            theme,
            culturesRepository.CultureId);

        return Task.FromResult(formattedUrl.AddQueryValues([AppUrlQueryConstants.UtmMedium]));
    }
}
