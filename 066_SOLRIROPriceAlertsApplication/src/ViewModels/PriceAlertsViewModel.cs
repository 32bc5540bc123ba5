/*
 * Backs the price alerts tab. The constructor creates a presentation object with no market and
 * builds two button commands that use this view model as their data context. It also asks
 * Spotlight to hide the Watchlist screen, conditioned on a cash-equity user. InitializeViewModel
 * initializes the presentation object and then subscribes to the price alert pool, whose Started
 * and Stopped events switch IsBusy. RemovedFromCache reverses this by cleaning up the presentation
 * object and dropping the pool subscription.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ViewModels.Base;

using MvvmCross.Commands;

using System;
using System.Reactive.Linq;

using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using SOLRIRO.PriceAlerts.Application.ViewModels.Interfaces;
using SOLRIRO.PriceAlerts.Contracts.Factories;
using SOLRIRO.PriceAlerts.Application.Repositories;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;
using FenvaRex.Mobile.Core.Enums.Spotlight;
using SOLRIRO.Spotlight.Services;

namespace SOLRIRO.PriceAlerts.Application.ViewModels;

[TabBarTitle("PriceAlertsTitle")]
public class PriceAlertsViewModel : CollectionItemViewModelBase, IPriceAlertsViewModel
{
    /// <summary>
    /// This field is kept so that the pool can be subscribed to during initialization, not during
    /// construction.
    /// </summary>
    private readonly IPriceAlertPool _priceAlertPool;
    /// <summary>
    /// This is null until InitializeViewModel runs and null again after RemovedFromCache.
    /// </summary>
    private IDisposable? _priceAlertPoolSubscription;

    public PriceAlertsViewModel(
        IPriceAlertsPOFactory priceAlertsPOFactory,
        IPriceAlertsGridContextualMenuCommandBuilder priceAlertsGridContextualMenuCommandBuilder,
        IAddPriceAlertCommandBuilder addPriceAlertCommandBuilder,
        IUserRepository userRepository,
        ISpotlightInteractor spotlightInteractor,
        IPriceAlertPool priceAlertPool)
    {
        _priceAlertPool = priceAlertPool;

        // The as cast keeps only a PriceAlertsPO. Any other factory result leaves the property
        // null.
        PresentationObject = priceAlertsPOFactory.Create((IMarket?)null) as PriceAlertsPO;
        ContextualMenuCommand = priceAlertsGridContextualMenuCommandBuilder
            .AttachDataContext(this)
            .AttachActionSource(ActionSource.Button)
            .AttachInvocationOrigin(InvocationOrigin.User_Initiated)
            .BuildCommand();

        AddAlertContextCommand = addPriceAlertCommandBuilder
            .AttachDataContext(this)
            .AttachActionSource(ActionSource.Button)
            .AttachInvocationOrigin(InvocationOrigin.User_Initiated)
            .BuildCommand();

        // The condition holds only when a user can be read and that user has the cash-equity role.
        spotlightInteractor.Hide(SpotlightScreen.Watchlist)
             .If(() =>
             {
                 return userRepository.TryGetUser(out var user) && user.Roles.IsCashEquityUser;
             });


    }

    public IPriceAlertsPO? PresentationObject { get; }
    public IMvxCommand AddAlertContextCommand { get; }
    public IMvxCommand? ContextualMenuCommand { get; }

    public void OnUncache()
    {
    }

    public void RemovedFromCache()
    {
        PresentationObject!.Cleanup();
        _priceAlertPoolSubscription?.Dispose();
        // Clearing the field makes a repeated removal skip the dispose call.
        _priceAlertPoolSubscription = null;
    }

    protected override Task InitializeViewModel()
    {
        base.InitializeViewModel();
        PresentationObject!.Initialize();
        SubscribeAccountSwitchAwarePoolEvents();
        return Task.CompletedTask;
    }

    private void SubscribeAccountSwitchAwarePoolEvents()
    {
        // Disposing any earlier subscription first keeps a repeated initialization from attaching
        // a second handler.
        _priceAlertPoolSubscription?.Dispose();
        _priceAlertPoolSubscription = _priceAlertPool.Subscribe(@event =>
        {
            switch (@event)
            {
                // While the pool restarts, the view shows busy until Stopped arrives. Any other
                // event leaves IsBusy unchanged.
                case IRestartablePool.Event.Started:
                    IsBusy = true;
                    break;
                case IRestartablePool.Event.Stopped:
                    IsBusy = false;
                    break;
            }
        });
    }
}
