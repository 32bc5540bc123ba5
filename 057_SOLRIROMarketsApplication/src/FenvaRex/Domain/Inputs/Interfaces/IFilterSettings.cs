/*
 * Declares a SearchFilters-keyed dictionary of filter properties, plus a user-filter flag, a value
 * setter and a current-config getter.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Inputs.Interfaces;

public interface IFilterSettings : IDictionary<SearchFilters, IFilterProperty>
{
    bool CanUserFilter { get; }

    void SetSettingValue(SearchFilters key, bool value);

    IFilterSettingsConfig GetCurrentConfig();
}
