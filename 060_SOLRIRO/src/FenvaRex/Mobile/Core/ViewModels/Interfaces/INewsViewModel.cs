/*
 * View model contract for the news screen, taking a market as its parameter and exposing its news
 * state.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces;

public interface INewsViewModel : IViewModelBase<IMarket>, ICollectionItem
{
    FenvaRex.Mobile.Core.PresentationObjects.News.Interfaces.INewsPO PresentationObject { get; }
}
