/*
 * Fluent builder: ConfigureFilter returns the builder for chaining, and Build yields the filter
 * settings.
 */
using FenvaRex.Domain.Inputs.Interfaces;

namespace SOLRIRO.Markets.Application.Inputs.Interfaces;

public interface IFilterSettingsBuilder
{
    IFilterSettingsBuilder ConfigureFilter(IFilterSettingsConfig config);
    IFilterSettings Build();
}
