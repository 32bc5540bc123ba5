/*
 * Read-only search input: query text plus three market type filter flags.
 */
namespace SOLRIRO.Markets.Contracts.Inputs;

public interface IMarketSearchForm
{    
    string Query { get; }
    bool FilterBySpreads { get; }
    bool FilterByCFDS { get; }
    bool FilterByOptionsMarket { get; }
}
