/*
 * Writes each SearchFilterSettingPO's Use flag into the view model's Settings under its Key. The
 * work is synchronous and shows no long-operation notice. OfType skips items of any other type,
 * and a later item with the same Key overwrites an earlier one.
 */
using FenvaRex.Mobile.Core.Commands.Base;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.ViewModels;

namespace SOLRIRO.Markets.Application.Commands;

public class SearchFilterSettingsGetSettingsCommandBuilder : AsyncGuardedDataContextCommandBuilder<SearchFilterSettingsViewModel>
{
    protected override bool ShouldNotifyAboutLongOperation => false;

    protected override Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        foreach (var searchFilterSettingPO in DataContext.Items.OfType<SearchFilterSettingPO>())
        {
            DataContext.Settings.SetSettingValue(searchFilterSettingPO.Key, searchFilterSettingPO.Use);
        }

        return Task.CompletedTask;
    }
}
