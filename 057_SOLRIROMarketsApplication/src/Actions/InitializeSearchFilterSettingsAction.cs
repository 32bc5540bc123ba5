/*
 * Restores the markets filter settings saved in client preferences onto a filter settings view
 * model. Nothing happens without a current user. Otherwise the saved config is read under a fixed
 * key and passed through the filter settings builder, whose result replaces the view model's
 * Settings.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.ViewModels.Base;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Inputs;
using SOLRIRO.Markets.Application.Inputs.Interfaces;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.Actions
{
    public class InitializeSearchFilterSettingsAction : GuardedDataContextAction<IViewModelBase>, IInitializeSearchFilterSettingsAction
    {
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly IUserRepository _userRepository;
        private readonly IFilterSettingsBuilder _filterSettingsBuilder;

        public InitializeSearchFilterSettingsAction(IUserRepository userRepository,
            IClientPreferencesRepository clientPreferencesRepository,
            IFilterSettingsBuilder filterSettingsBuilder)
        {
            _clientPreferencesRepository = clientPreferencesRepository;
            _userRepository = userRepository;
            _filterSettingsBuilder = filterSettingsBuilder;
        }

        protected override async Task Execute(CancellationToken cancellationToken = new CancellationToken())
        {
            // Without a user, the preferences are not read and Settings is left untouched.
            if (!_userRepository.TryGetUser(out _))
                return;

            // The preference is loaded even when DataContext turns out not to be a filter settings
            // view model, in which case the value is discarded.
            var savedSettings = await _clientPreferencesRepository.Get<FilterSettingsConfig>("SOLRIRO_filter_settings_config_key", cancellationToken);

            if (DataContext is IFilterSettingsMarketsViewModel settingsViewModel)
            {
                // When nothing was saved, the builder is configured with null.
                settingsViewModel.Settings = _filterSettingsBuilder
                .ConfigureFilter(savedSettings?.Value)
                .Build();

            }
        }
    }
}
