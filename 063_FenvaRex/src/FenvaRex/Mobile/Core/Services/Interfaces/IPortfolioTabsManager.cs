/*
 * Coordinates the portfolio's positions and orders tabs. It is given both view models, exposes
 * whichever one is current, and raises property changes. It also passes on prepare, start, pause
 * and reset calls, and is disposable.
 */
using System.ComponentModel;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IPortfolioTabsManager : INotifyPropertyChanged, System.IDisposable
    {
        IPortfolioItemViewModelBase CurrentItem { get; set; }

        ICiInteraction SubscriptionsInteraction { get; }

        /// <summary>
        /// Both arguments implement IPortfolioItemViewModelBase, the type of CurrentItem.
        /// </summary>
        void SetItems(IPositionsViewModel positionsViewModel, IOrdersViewModel ordersViewModel);

        void Prepare(IPortfolioPrepareParams parameter);

        void PerformStart();

        void PerformPause();

        void Reset();
    }
}
