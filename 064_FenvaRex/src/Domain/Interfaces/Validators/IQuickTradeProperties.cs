/*
 * Exposes the market and optional quantity that quick-trade validation reads.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Interfaces.Validators
{
    public interface IQuickTradeProperties
    {
        IMarket Market { get; }

        decimal? Quantity { get; }
    }
}
