using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;

/// <summary>The tabs of a market's details screen; exactly one is selected and live.</summary>
public interface IMarketOverviewTabsPO : ISelectableCollectionItemsHolder<IPOBase>, IDisposable
{
}
