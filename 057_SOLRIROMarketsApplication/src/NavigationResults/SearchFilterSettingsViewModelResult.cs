/*
 * Wraps the chosen filter settings; it implements the result type that the OnResult callback of
 * SearchFilterSettingsViewModelParameter receives.
 */
using FenvaRex.Domain.Inputs.Interfaces;
using SOLRIRO.Markets.Application.NavigationResults.Interfaces;

namespace SOLRIRO.Markets.Application.NavigationResults
{
    public class SearchFilterSettingsViewModelResult: ISearchFilterSettingsViewModelResult
    {
        public SearchFilterSettingsViewModelResult(IFilterSettings filterSettings)
        {
            FilterSettings = filterSettings;
        }

        public IFilterSettings FilterSettings { get; set; }
    }
}
