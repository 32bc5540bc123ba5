/*
 * Declares a disposable holder of selectable IPOBase items, adding no members.
 */
using FenvaRex.Mobile.Core.Models.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;

namespace FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;

public interface IMarketOverviewTabsPO : ISelectableCollectionItemsHolder<IPOBase>, IDisposable
{
}
