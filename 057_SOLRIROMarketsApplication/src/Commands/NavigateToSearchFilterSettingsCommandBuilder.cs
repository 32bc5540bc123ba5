/*
 * Navigation command that does two steps before navigating through the base builder. First it
 * dismisses the alert-updated snackbar. Then, if the attached filter-settings action targets a
 * filter view model whose Settings are still null, it runs that action between busy Started and
 * Finished messages. AttachInitializeSearchFilterSettingsAction must be called first. Without it
 * the field stays null and the loading step is skipped.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Mobile.Core.Services.Navigation.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Commands.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.Commands;

public class NavigateToSearchFilterSettingsCommandBuilder<TNavigatingToViewModel, TParameter, TResult> :
    NavigateToViewModelCommandBuilder<TNavigatingToViewModel, TParameter, TResult>,
    INavigateToSearchFilterSettingsCommandBuilder<TNavigatingToViewModel, TParameter, TResult>
    where TNavigatingToViewModel : IResultViewModelBase<TParameter, TResult>
    where TParameter : IResultParameter<TResult>
    where TResult : class
{
    /// <summary>
    /// Set only through AttachInitializeSearchFilterSettingsAction.
    /// </summary>
    private IInitializeSearchFilterSettingsAction _initializeSearchFilterSettingsAction;

    public NavigateToSearchFilterSettingsCommandBuilder(IExtendedMvxNavigationService navigationService) : base(navigationService)
    {
    }

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        Messenger.RequestDismissingSnackbar(this, SnackBarContentKeys.AlertHasBeenUpdated);

        // Matches only when the action exposes an IFilterSettingsMarketsViewModel data context
        // whose Settings is null. A null action or settings that are already loaded skip straight
        // to navigation.
        if (_initializeSearchFilterSettingsAction is IGuardedDataContextAction<IViewModelBase> { DataContext: IFilterSettingsMarketsViewModel { Settings: null } })
        {
            Messenger.Publish(RunningAsyncOperationMessage.Started(this, this.RetrieveBusyHandlerType(), String.Empty));
            await _initializeSearchFilterSettingsAction.ExecuteGuarded(cancellationToken);
            Messenger.Publish(RunningAsyncOperationMessage.Finished(this, this.RetrieveBusyHandlerType()));
        }

        // Navigation runs after the settings load, so the target screen opens with settings
        // present.
        await base.ExecuteCommandAction(cancellationToken);
    }

    /// <summary>
    /// Returns the builder itself so the call can be chained.
    /// </summary>
    public INavigateToSearchFilterSettingsCommandBuilder<TNavigatingToViewModel, TParameter, TResult> AttachInitializeSearchFilterSettingsAction(IInitializeSearchFilterSettingsAction initializeSearchFilterSettingsAction)
    {
        _initializeSearchFilterSettingsAction = initializeSearchFilterSettingsAction;

        return this;
    }
}
