/*
 * Lets the user edit search filter settings and returns an ISearchFilterSettingsViewModelResult to
 * the caller. Prepare stores the incoming config as InitialConfig, and InitializeViewModel
 * executes the initialize command, whose builder is bound to this view model. The get-settings
 * command runs before each read of the final settings and again on ViewDestroy. Back saves the
 * current config to client preferences when it differs and closes with a result holding Settings.
 * Cancel closes without a payload provider.
 */
using FenvaRex.Domain.Inputs.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Markets.Application.Commands;
using SOLRIRO.Markets.Application.NavigationParams.Interfaces;
using SOLRIRO.Markets.Application.NavigationResults;
using SOLRIRO.Markets.Application.NavigationResults.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace SOLRIRO.Markets.Application.ViewModels;

[Title("SearchFilterSettingsTitle")]
public class SearchFilterSettingsViewModel
    : ResultViewModelBase<ISearchFilterSettingsViewModelParameter, ISearchFilterSettingsViewModelResult>,
      ISearchFilterSettingsViewModel
{
    private readonly InitializeSearchFilterSettingsCommandBuilder _searchFilterSettingsCommandBuilder;
    private readonly SearchFilterSettingsGetSettingsCommandBuilder _searchFilterSettingsGetSettingsCommandBuilder;
    private readonly IClientPreferencesRepository _clientPreferencesRepository;
    private readonly ICommandBuilderFactory _commandBuilderFactory;

    private IMvxCommand _backCommand;
    private IMvxCommand _cancelCommand;
    private IFilterSettings _settings;
    private IFilterSettingsConfig _initialConfig;

    public SearchFilterSettingsViewModel(InitializeSearchFilterSettingsCommandBuilder searchFilterSettingsCommandBuilder,
                                         SearchFilterSettingsGetSettingsCommandBuilder searchFilterSettingsGetSettingsCommandBuilder,
                                         IClientPreferencesRepository clientPreferencesRepository,
                                         ICommandBuilderFactory commandBuilderFactory)
    {
        _searchFilterSettingsCommandBuilder = searchFilterSettingsCommandBuilder;
        // Both builders are bound to this view model here, before their commands are built through
        // InitializeSettingsCommand and GetSettingsCommand.
        _searchFilterSettingsCommandBuilder.AttachDataContext(this);
        _searchFilterSettingsGetSettingsCommandBuilder = searchFilterSettingsGetSettingsCommandBuilder;
        _searchFilterSettingsGetSettingsCommandBuilder.AttachDataContext(this);

        _clientPreferencesRepository = clientPreferencesRepository;
        _commandBuilderFactory = commandBuilderFactory;
    }

    public ICiObservableCollection<POBase> Items { get; } = new CiObservableCollection<POBase>();

    public IFilterSettings Settings
    {
        get => _settings;
        set
        {
            if (Equals(_settings, value))
            {
                return;
            }

            _settings = value;
            // BackCommand is cached, but its change is raised with Settings so that bindings
            // re-evaluate it against the new settings.
            RaisePropertyChanged(nameof(BackCommand));
            RaisePropertyChanged();
        }
    }

    public IFilterSettingsConfig InitialConfig
    {
        get => _initialConfig;
        private set
        {
            if (Equals(_initialConfig, value))
            {
                return;
            }

            _initialConfig = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// These two properties are not cached, so each access asks the builder for a command again.
    /// </summary>
    public IMvxCommand InitializeSettingsCommand => _searchFilterSettingsCommandBuilder.BuildCommand();

    public IMvxCommand GetSettingsCommand => _searchFilterSettingsGetSettingsCommandBuilder.BuildCommand();

    /// <summary>
    /// Back and Cancel differ only in the payload provider. Back uses BackAction, which saves and
    /// builds a result. Cancel passes null, so nothing is saved.
    /// </summary>
    public IMvxCommand BackCommand => _backCommand ?? (_backCommand = GetCloseCommandBuilder(BackAction).BuildCommand());

    public IMvxCommand CancelCommand => _cancelCommand ?? (_cancelCommand = GetCloseCommandBuilder(null).BuildCommand());

    public override void ViewDestroy(bool viewFinishing = true)
    {
        // Settings are gathered before the base teardown, so this runs on every destroy, not only
        // when viewFinishing is true.
        GetSettingsCommand.Execute();
        base.ViewDestroy(viewFinishing);
    }

    public override void Prepare(ISearchFilterSettingsViewModelParameter parameter)
    {
        base.Prepare(parameter);
        // A null parameter leaves InitialConfig null instead of throwing.
        InitialConfig = parameter?.SettingsConfig;
    }

    protected sealed override async Task InitializeViewModel()
    {
        await base.InitializeViewModel();
        InitializeSettingsCommand.Execute();
    }

    private IAsyncGuardedDataContextCommandBuilder<SearchFilterSettingsViewModel> GetCloseCommandBuilder(
        Func<ISearchFilterSettingsViewModelResult> backAction)
    {
        return _commandBuilderFactory.Get<ICloseViewModelCommandBuilder<SearchFilterSettingsViewModel,
                                           ISearchFilterSettingsViewModelParameter,
                                           ISearchFilterSettingsViewModelResult>>()
                                     .AttachDataContext(this)
                                     .AttachPayloadProvider(backAction);
    }

    private ISearchFilterSettingsViewModelResult BackAction()
    {
        // GetSettingsCommand runs twice on this path: once inside the compare step and once more
        // here, before Settings is wrapped in the result.
        GatherCompareAndSaveSettingsIfNeccesary();
        GetSettingsCommand.Execute();
        return new SearchFilterSettingsViewModelResult(Settings);
    }

    private void GatherCompareAndSaveSettingsIfNeccesary()
    {
        // The snapshot taken before executing GetSettingsCommand is compared with the one taken
        // after. Settings must be non-null here.
        var initialSettings = Settings.GetCurrentConfig();
        GetSettingsCommand.Execute();
        var backSettings = Settings.GetCurrentConfig();

        // The config is written under the fixed preferences key only when the two snapshots
        // differ. For example, if the user changes nothing, the configs are equal and nothing is
        // saved.
        if (!initialSettings.Equals(backSettings))
        {
            _clientPreferencesRepository.Save("SOLRIRO_filter_settings_config_key",
                                              backSettings);
        }
    }
}
