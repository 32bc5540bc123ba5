/*
 * Inner tag screen contract, parameterized by params that carry a market tag. It combines the tags
 * view model with a collection of popularity-type child view models and adds a list of popular
 * items. It also holds separate busy handlers and settable child view models for popular markets
 * and for all markets.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.Markets.Application.BusyHandlers;
using SOLRIRO.Markets.Application.NavigationParams.Interfaces;

namespace SOLRIRO.Markets.Application.ViewModels.Interfaces;

public interface IMarketsSearchInnerTagViewModel : IViewModelBase<IMarketsSearchInnerParams>, IMarketsSearchTagsViewModel, ICollectionViewModel<IMarketsPopularityTypeViewModel>
{
    ICiObservableCollection<IPOBase> PopularItems { get; }

    AllMarketsBusyHandler AllMarketsBusyHandler { get; }
    PopularMarketsBusyHandler PopularMarketsBusyHandler { get; }
    IMarketsPopularityTypeViewModel PopularMarketsVM { get; set; }
    IMarketsPopularityTypeViewModel AllMarketsVM { get; set; }
}
