/*
 * Result type of the filter settings screen, holding a settable filter settings value.
 */
using FenvaRex.Domain.Inputs.Interfaces;

namespace SOLRIRO.Markets.Application.NavigationResults.Interfaces;

public interface ISearchFilterSettingsViewModelResult
{
    IFilterSettings FilterSettings { get; set; }
}
