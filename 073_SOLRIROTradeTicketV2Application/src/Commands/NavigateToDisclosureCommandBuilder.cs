/*
 * Builds a guarded asynchronous command that opens the crypto disclosure screen and passes it the
 * full disclosure HTML from the disclaimer provider.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using SOLRIRO.Shared.Abstractions.Providers;
using SOLRIRO.TradeTicketV2.Application.ViewModels;

namespace SOLRIRO.TradeTicketV2.Application.Commands;

public class NavigateToDisclosureCommandBuilder : AsyncGuardedCommandBuilder, INavigateToDisclosureCommandBuilder
{
    private readonly IExtendedMvxNavigationService _navigationService;
    private readonly ICryptoDisclaimerProvider _cryptoDisclaimerProvider;

    public NavigateToDisclosureCommandBuilder(
        IExtendedMvxNavigationService navigationService,
        ICryptoDisclaimerProvider cryptoDisclaimerProvider
    )
    {
        _navigationService = navigationService;
        _cryptoDisclaimerProvider = cryptoDisclaimerProvider;
    }

    /// <summary>
    /// The command stays disabled unless the base guard allows it and the disclosure HTML is
    /// neither empty nor only whitespace.
    /// </summary>
    protected override bool CanExecute()
    {
        return base.CanExecute() && !string.IsNullOrWhiteSpace(_cryptoDisclaimerProvider.FullDisclosureHtml);
    }

    /// <summary>
    /// Reads the HTML again at execution time and forwards the cancellation token to navigation.
    /// </summary>
    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        await _navigationService.Navigate<ZeroHashDisclosureViewModel, string>(_cryptoDisclaimerProvider.FullDisclosureHtml, cancellationToken: cancellationToken);
    }
}
