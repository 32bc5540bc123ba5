/*
 * Captures a search query together with the CFD, spread and options market filter toggles. The
 * toggles are read once from the settings' current config at construction, so later setting
 * changes do not reach an existing form.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Inputs.Interfaces;

namespace SOLRIRO.Markets.Contracts.Inputs;

public class MarketSearchForm : IMarketSearchForm
{
    public MarketSearchForm(string query, IFilterSettings settings)
    {
        Query = query;
        var marketFilter = settings.GetCurrentConfig();
        FilterByCFDS = marketFilter[SearchFilters.Cfds];
        FilterBySpreads = marketFilter[SearchFilters.Spread];
        FilterByOptionsMarket = marketFilter[SearchFilters.OptionsMarket];
    }

    public string Query { get; }

    public bool FilterBySpreads { get; }

    public bool FilterByCFDS { get; }

    public bool FilterByOptionsMarket { get; }
}
