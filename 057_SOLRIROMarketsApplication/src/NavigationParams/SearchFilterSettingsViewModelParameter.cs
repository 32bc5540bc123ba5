/*
 * Navigation parameter that passes a filter settings configuration into the filter settings screen
 * and holds an async callback through which that screen's result comes back.
 */
using FenvaRex.Domain.Inputs.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using System;
using System.Threading.Tasks;
using SOLRIRO.Markets.Application.NavigationParams.Interfaces;
using SOLRIRO.Markets.Application.NavigationResults.Interfaces;

namespace SOLRIRO.Markets.Application.NavigationParams
{
    public class SearchFilterSettingsViewModelParameter : ISearchFilterSettingsViewModelParameter, IResultParameter<ISearchFilterSettingsViewModelResult>
    {
        public SearchFilterSettingsViewModelParameter(IFilterSettingsConfig settingsConfig)
        {
            SettingsConfig = settingsConfig;
        }

        public IFilterSettingsConfig SettingsConfig { get; set; }

        /// <summary>
        /// The constructor does not set this, so it stays null unless the caller assigns it.
        /// </summary>
        public Func<ISearchFilterSettingsViewModelResult, Task> OnResult { get; set; }
    }
}
