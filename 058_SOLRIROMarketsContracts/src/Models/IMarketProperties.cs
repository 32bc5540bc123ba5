/*
 * Read-only view of a market: its name, its id and its current price as formatted text.
 */
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Models.FormattedText;

namespace SOLRIRO.Markets.Contracts.Models;

public interface IMarketProperties
{
    string MarketName { get; }
    MarketId MarketId { get; }
    FormattedText CurrentPriceFormatted { get; }
}
