/*
 * Opens the knockout level picker for the ticket's market, passing the current selection and the
 * available levels. When the picker returns a level, it is written back as the ticket's selected
 * level. No long-operation notification is raised.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using JetBrains.Annotations;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Commands.Trade;

[ManualIoCRegistration]
public class SelectKnockoutLevelCommandBuilder : AsyncGuardedDataContextCommandBuilder<IKnockoutTradeTicketViewModel>, ISelectKnockoutLevelCommandBuilder
{
    private readonly IExtendedMvxNavigationService _navigationService;

    public SelectKnockoutLevelCommandBuilder(IExtendedMvxNavigationService navigationService)
    {
        _navigationService = navigationService;
    }

    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        var navigationParams = new KnockoutLevelsViewModelParams(DataContext.SelectedKnockoutLevel, DataContext.Market.Id, DataContext.KnockoutLevels);
        var result = await _navigationService.Navigate<KnockoutLevelsViewModel, IKnockoutLevelsViewModelParams, IKnockoutLevelsViewModelResult>(navigationParams);
        // A null result, or one without a level, leaves the current selection unchanged.
        if (result is { KnockoutLevelPO: not null })
        {
            DataContext.SelectedKnockoutLevel = result.KnockoutLevelPO;
        }
    }
}
