/*
 * Collection item view model that shows a list of market presentation objects and has a command
 * taking the selected market. The inner tag view model holds two of these, one for popular markets
 * and one for all markets.
 */
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace SOLRIRO.Markets.Application.ViewModels.Interfaces;

public interface IMarketsPopularityTypeViewModel : IViewModelBase, ICollectionItem
{
    IMvxCommand<IMarketPO> MarketSelectedCommand { get; }

    ICiObservableCollection<IMarketPO> Items { get; }
}
