/*
 * Rebuilds the bound view model's search filter settings from its initial config, then fills its
 * item list with one toggle entry for each visible filter. The builder is given the config and
 * then built. The result is stored on the view model before any items are added, because
 * AddSettingsItem reads visibility and use state back from DataContext.Settings. Entries are added
 * in a fixed order: CFDS, Spread, then Options.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using SOLRIRO.Markets.Application.Inputs.Interfaces;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.Commands;

public class InitializeSearchFilterSettingsCommandBuilder : AsyncGuardedDataContextCommandBuilder<ISearchFilterSettingsViewModel>
{
    private readonly ILocalizationProvider _localizationProvider;
    private readonly IFilterSettingsBuilder _filterSettingsBuilder;

    public InitializeSearchFilterSettingsCommandBuilder(
        ILocalizationProvider localizationProvider,
        IFilterSettingsBuilder filterSettingsBuilder)
    {
        _localizationProvider = localizationProvider;
        _filterSettingsBuilder = filterSettingsBuilder;
    }

    protected override Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        // Without an initial config the method returns early, leaving both Settings and the
        // current Items untouched.
        if (DataContext.InitialConfig == null)
        {
            return Task.CompletedTask;
        }

        DataContext.Settings = _filterSettingsBuilder
            .ConfigureFilter(DataContext.InitialConfig)
            .Build();
        // Clearing first keeps a repeated run from duplicating entries.
        DataContext.Items.Clear();

        AddSettingsItem(SearchFilters.CFDS);
        AddSettingsItem(SearchFilters.Spread);
        AddSettingsItem(SearchFilters.Options);

        return Task.CompletedTask;
    }

    private void AddSettingsItem(SearchFilters type)
    {
        // Hidden filters get no entry. For Options, a label item is inserted just before its
        // toggle, so the label appears only when Options is visible.
        if (DataContext.Settings[type].Visible)
        {
            if (type == SearchFilters.Options)
            {
                DataContext.Items.Add(new SearchMarketsLabelPO("SearchMarketsLabelPOIncludes"));
            }

            DataContext.Items.Add(new SearchFilterSettingPO(
                DataContext.Settings[type].IsUsed,
                _localizationProvider[type.ToString()],
                type));
        }
    }
}
