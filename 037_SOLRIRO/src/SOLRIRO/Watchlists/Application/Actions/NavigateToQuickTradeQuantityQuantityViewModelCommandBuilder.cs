/*
 * Builds a command that opens the quick-trade quantity prompt for a quick-trade market and writes
 * the entered quantity back onto that market. The prompt parameter carries a localized
 * placeholder, a localized button label, the market's current quantity and the market itself.
 * Navigation awaits a typed result from the prompt view model. The market's quantity changes only
 * when that result reports success.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.Dialogs.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using MvvmCross.Navigation;
using SOLRIRO.Watchlists.Application.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.Models.QuickTradingQuantityInputPrompt;
using SOLRIRO.Watchlists.Application.ViewModels;

namespace SOLRIRO.Watchlists.Application.Actions;

public class NavigateToQuickTradeQuantityQuantityViewModelCommandBuilder : AsyncGuardedCommandBuilder<IQuickTradeMarketPO>,
    INavigateToQuickTradeQuantityViewModelCommandBuilder
{
    private readonly IExtendedMvxNavigationService _navigationService;
    private readonly ILocalizationProvider _localizationProvider;

    public NavigateToQuickTradeQuantityQuantityViewModelCommandBuilder(IExtendedMvxNavigationService navigationService,
        ILocalizationProvider localizationProvider)
    {
        _navigationService = navigationService;
        _localizationProvider = localizationProvider;
    }

    /// <summary>
    /// Tells the base command builder to report a long operation while this command runs.
    /// </summary>
    protected override bool ShouldNotifyAboutLongOperation => true;

    protected override async Task ExecuteCoreAsync(CancellationToken cancellationToken,
        IQuickTradeMarketPO quickTradeMarketPO)
    {
        // Both labels are looked up by key on every run rather than cached in the builder.
        var parameter = new QuickTradeQuantityInputPromptParameter(_localizationProvider["QuickTradingQuantityPlaceholder"],
            _localizationProvider["Done"], quickTradeMarketPO.Quantity, quickTradeMarketPO.Market);
        var result = await _navigationService.Navigate<QuickTradeInputPromptViewModel, IQuickTradeQuantityInputPromptParameter, IQuickTradeQuantityInputPromptResult>(
            parameter, InvocationOrigin.ListControl, cancellationToken);
        // The property pattern also rejects a null result, so a null or unsuccessful result leaves
        // the existing quantity as it was.
        if (result is { IsSuccessful: true })
        {
            quickTradeMarketPO.Quantity = result.Result.Value;
        }
    }
}
