/*
 * Exposes the status summary of the market an object holds.
 */
using FenvaRex.Domain.Enums;

namespace SOLRIRO.Markets.Contracts.PresentationObjects;

public interface IMarketStatusHolder
{
    MarketStatusSummary MarketStatusSummary { get; }
}
