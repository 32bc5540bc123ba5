/*
 * Navigation parameter for the filter settings screen. It carries a settings config in and,
 * through IResultParameter, is typed to a result that holds filter settings.
 */
using FenvaRex.Domain.Inputs.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using SOLRIRO.Markets.Application.NavigationResults.Interfaces;

namespace SOLRIRO.Markets.Application.NavigationParams.Interfaces;

public interface ISearchFilterSettingsViewModelParameter : IResultParameter<ISearchFilterSettingsViewModelResult>
{
    IFilterSettingsConfig SettingsConfig { get; set; }
}
