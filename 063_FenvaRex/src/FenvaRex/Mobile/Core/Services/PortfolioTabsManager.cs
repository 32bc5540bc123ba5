/*
 * Keeps one of two portfolio tab view models, positions or orders, as the current item and relays
 * view lifecycle calls to it. SetItems supplies both tabs; Prepare either switches tabs right away
 * while started or stores the navigation parameter until PerformStart applies it. Switching pauses
 * the old tab, starts and resumes the new one, and republishes its refresh interaction through
 * SubscriptionsInteraction. PerformPause clears the started flag, and Dispose pauses and destroys
 * both tabs.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Enums;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using MvvmCross.ViewModels;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services;

[SingleInstanceIoCRegistration]
public class PortfolioTabsManager : IPortfolioTabsManager, INotifyPropertyChanged, IDisposable
{
    public event PropertyChangedEventHandler PropertyChanged;

    private IPositionsViewModel _positionsViewModel;
    private IOrdersViewModel _ordersViewModel;
    private IPortfolioItemViewModelBase _currentItem;
    /// <summary>
    /// Holds a default interaction until the first tab switch replaces it with that tab's own.
    /// </summary>
    private ICiInteraction _subscriptionsInteraction = new CiInteraction();

    /// <summary>
    /// Navigation input received while not started; PerformStart applies it once and then clears it
    /// to null.
    /// </summary>
    private IPortfolioPrepareParams _navigationParameter;

    /// <summary>
    /// True between PerformStart and PerformPause, and decides whether Prepare acts now or defers.
    /// </summary>
    private bool _started;

    public IPortfolioItemViewModelBase CurrentItem
    {
        get => _currentItem;
        set
        {
            // Assigning the tab already shown returns early, so it is not paused and restarted.
            if (Equals(_currentItem, value))
            {
                return;
            }

            _currentItem?.ViewPause();
            _currentItem = value;
            OnPropertyChanged();
            _currentItem.ViewStart();
            _currentItem.ViewResume();
            // Raises a second PropertyChanged, for SubscriptionsInteraction, after the one for
            // CurrentItem.
            SubscriptionsInteraction = _currentItem.RefreshCollectionSubscriptionsInteraction;
        }
    }

    public ICiInteraction SubscriptionsInteraction
    {
        get => _subscriptionsInteraction;
        private set
        {
            if (Equals(_subscriptionsInteraction, value))
            {
                return;
            }

            _subscriptionsInteraction = value;
            OnPropertyChanged();
        }
    }

    public void SetItems(IPositionsViewModel positionsViewModel, IOrdersViewModel ordersViewModel)
    {
        _positionsViewModel = positionsViewModel;
        _ordersViewModel = ordersViewModel;
    }

    public void Prepare(IPortfolioPrepareParams parameter)
    {
        if (_started)
        {
            // Any screen other than Positions selects the orders tab; status is set after the
            // switch so it lands on the newly chosen tab.
            CurrentItem = parameter.InitialScreen != PortfolioScreen.Positions
                ? _ordersViewModel
                : _positionsViewModel;
            CurrentItem.ItemsStatus = parameter.Status;
        }
        else
        {
            _navigationParameter = parameter;
        }
    }

    public void PerformStart()
    {
        if (_started)
        {
            return;
        }

        if (_navigationParameter != null)
        {
            CurrentItem = _navigationParameter.InitialScreen != PortfolioScreen.Positions
                ? _ordersViewModel
                : _positionsViewModel;
            CurrentItem.ItemsStatus = _navigationParameter.Status;
            CurrentItem.ViewStart();
            _navigationParameter = null;
        }
        else if (CurrentItem == null)
        {
            // With no pending parameter and no tab yet, falls back to positions with open items.
            Reset();
        }
        else
        {
            CurrentItem.ViewStart();
        }

        _started = true;
    }

    public void PerformPause()
    {
        // Clearing the flag makes later Prepare calls wait for the next PerformStart.
        _started = false;
        _currentItem?.ViewPause();
    }

    public void Reset()
    {
        // Already on positions with open status, so nothing is reassigned.
        if (CurrentItem == _positionsViewModel && CurrentItem.ItemsStatus == PortfolioItemStatus.Open)
        {
            return;
        }

        CurrentItem = _positionsViewModel;
        CurrentItem.ItemsStatus = PortfolioItemStatus.Open;
    }

    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
        {
            return;
        }

        // Both tabs are torn down, not only the current one.
        _positionsViewModel?.ViewPause();
        _positionsViewModel?.ViewDestroy(true);

        _ordersViewModel?.ViewPause();
        _ordersViewModel?.ViewDestroy(true);
    }
}
