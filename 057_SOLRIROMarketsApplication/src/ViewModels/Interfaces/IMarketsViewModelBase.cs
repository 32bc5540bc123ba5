/*
 * Base markets view model contract that exposes a read-only observable collection of presentation
 * objects typed as IPOBase.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace SOLRIRO.Markets.Application.ViewModels.Interfaces;

public interface IMarketsViewModelBase : IViewModelBase
{
    ICiObservableCollection<IPOBase> Items { get; }
}
