/*
 * Read-only description of a market: its display name, an integer identifier, and the current
 * price as a formatted decimal from the domain models.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces
{
    public interface IMarketProperties
    {
        string MarketName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        int MarketId { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        IFormattedDecimal CurrentPrice { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
