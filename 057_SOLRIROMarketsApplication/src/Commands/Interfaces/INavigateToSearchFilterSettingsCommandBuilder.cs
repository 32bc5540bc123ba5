/*
 * Generic command builder contract that extends the non-generic builder and the async guarded
 * command builder. It adds a fluent step that attaches the filter settings initialization action
 * and returns the same builder type, so calls can chain.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.NavigationResults.Interfaces;

namespace SOLRIRO.Markets.Application.Commands.Interfaces;

public interface INavigateToSearchFilterSettingsCommandBuilder<TNavigatingToViewModel, TParameter, TResult> :
    INavigateToSearchFilterSettingsCommandBuilder,
    IAsyncGuardedCommandBuilder
{
    INavigateToSearchFilterSettingsCommandBuilder<TNavigatingToViewModel, TParameter, TResult>
        AttachInitializeSearchFilterSettingsAction(
            IInitializeSearchFilterSettingsAction initializeSearchFilterSettingsAction
        );
}
