/*
 * Contract that carries only the market whose details screen should open.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces;

public interface INavigateToMarketDetailsParam
{
    public IMarket Market { get; }
}
