/*
 * Drives the markets search-and-browse tab, a cached screen whose Items list mixes a tag header
 * with market entries. Initialization runs through an injected action, wrapped in busy state and a
 * performance measurement. It runs on the first ViewStart, after a restored connection while still
 * uninitialized, and again on each account switch. Success raises the spotlight interaction and
 * marks the model initialized. Resuming registers the model as the holder of unread inbox
 * campaigns and pausing clears it. Snackbars are dismissed on pause, on search navigation and on
 * tag expansion. Market subscriptions are released when the view is destroyed for good or the
 * model leaves the cache.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Messenger.Observers;
using FenvaRex.Mobile.Core.Messenger.Observers.Base;
using FenvaRex.Mobile.Core.Messenger.Observers.ViewModels;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.LocalyticsInbox.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.LocalyticsServices.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Commands.Interfaces;
using SOLRIRO.Markets.Application.PresentationObjects;
using SOLRIRO.Markets.Application.ViewModels.Interfaces;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Interfaces;

namespace SOLRIRO.Markets.Application.ViewModels
{
    [TabBarTitle("MarketsSearchAndBrowseTitle")]
    public class MarketsSearchAndBrowseViewModel : CachedViewModel, IMarketsSearchAndBrowseViewModel, IUnreadInboxCampaignsPOHolderViewModel
    {
        public ICiObservableCollection<IPOBase> Items { get; } = new CiObservableCollection<IPOBase>();
        public ICiInteraction<IUnreadInboxCampaignsPO> UnreadInboxCampaignsUpdated { get; } = new CiInteraction<IUnreadInboxCampaignsPO>();

        public MarketsSearchAndBrowseViewModel(IInitializeMarketsTabAction initializeMarketsTabAction,
            IMarketSelectedCommandBuilder marketSelectedCommandBuilder,
            IPerformanceKPIService performanceKpiService,
            IInboxCampaignsService inboxCampaignsService,
            IActiveViewModelsService activeViewModelsService)
        {
            _initializeMarketsTabAction = initializeMarketsTabAction;
            _performanceKpiService = performanceKpiService;
            _inboxCampaignsService = inboxCampaignsService;
            _activeViewModelsService = activeViewModelsService;
            _initializeMarketsTabAction.AttachDataContext(this);
            _initializeMarketsTabAction.AttachBusyHandlerType<IInitializeMarketsTabAction, MarketsSearchAndBrowseViewModel>(this);

            _marketSelectedCommand = marketSelectedCommandBuilder
                .AttachActionSource(ActionSource.User)
                .AttachInvocationOrigin(InvocationOrigin.Markets)
                .AttachBusyHandlerType<IMarketSelectedCommandBuilder, MarketsSearchAndBrowseViewModel>(this)
                .BuildCommand();

            ShowSpotlightIfNeededInteraction = new CiInteraction();
        }

        /// <summary>
        /// A new array is built on each read; these keys go to the messenger whenever snackbars are
        /// dismissed.
        /// </summary>
        private static string[] SnackbarsToDismiss
        {
            get
            {
                return new[]
                {
                    "AlertHasBeenUpdated"
                };
            }
        }

        public override bool IsBusy => base.IsBusy;

        public IMvxCommand SearchMarketsCommand
        {
            get
            {
                // Created lazily and then reused; it can run only while the model is not busy, so
                // search is blocked during initialization.
                return _searchMarketsCommand ?? (_searchMarketsCommand = new MvxCommand(() =>
                {
                    NavigationService.Navigate<SearchMarketsViewModel>();
                    RequestDismissingSnackbars();
                }, () => !IsBusy));
            }
        }

        public MarketSearchTagsPO TagsPO
        {
            get => _tagsPO;
            set
            {
                if (_tagsPO == value)
                {
                    return;
                }
                // Detaching from the old tags object before the swap stops it from still calling
                // TagsPOOnTagsExpanded.
                if (_tagsPO != null)
                {
                    _tagsPO.OnTagsExpanded -= TagsPOOnTagsExpanded;
                }
                _tagsPO = value;
                RaisePropertyChanged(() => TagsPO);
                // The tags object belongs at index 0. An existing one there is replaced, and a new
                // one is inserted only when none exists anywhere in Items. A tags object at a
                // later index leaves Items unchanged.
                if (Items.FirstOrDefault() is MarketSearchTagsPO)
                {
                    Items.ReplaceItem(0, value);
                }
                else if (!Items.Any(i => i is MarketSearchTagsPO))
                {
                    Items.Insert(0, value);
                }
                _tagsPO.OnTagsExpanded += TagsPOOnTagsExpanded;
            }
        }

        /// <summary>
        /// We need to pass a type of IPOBase here because we don't want to delegate the COmmand for Tags.
        /// </summary>
        public IMvxCommand<IPOBase> MarketSelectedCommand => new MvxCommand<IPOBase>(po =>
        {
            // Tag entries and other non-market items are ignored. Only IMarketPO values reach the
            // built market command, which carries the user source, the Markets origin and the busy
            // link.
            var item = po as IMarketPO;
            if (item != null)
                _marketSelectedCommand.Execute(item);
        });

        public bool SetToDefaultOnViewStart
        {
            get => _setToDefaultOnViewStart;
            set
            {
                if (_setToDefaultOnViewStart == value)
                {
                    return;
                }
                _setToDefaultOnViewStart = value;
                RaisePropertyChanged(() => SetToDefaultOnViewStart);
            }
        }

        public ICiInteraction ShowSpotlightIfNeededInteraction { get; }

        public void RequestDismissingSnackbars()
        {
            Messenger.RequestDismissingSnackbar<MarketsSearchAndBrowseViewModel>(this, SnackbarsToDismiss);
        }


        public override async void ViewStart()
        {
            base.ViewStart();
            // Awaiting here makes the reset step below run only after initialization has finished.
            if (!_initialized)
                await RunInitialization();
            // A pending reset is used once: the flag is cleared and the tags are collapsed. The
            // reset stays pending while TagsPO is null.
            if (SetToDefaultOnViewStart && TagsPO != null)
            {
                SetToDefaultOnViewStart = false;
                TagsPO.TagsExpanded = false;
            }
        }

        public override async void ViewResume()
        {
            base.ViewResume();
            // Before the first successful initialization the spotlight is left to
            // RunInitialization, which raises it itself.
            if (_initialized)
                ShowSpotlightIfNeededInteraction.Raise();

            // The holder is set before raising, so unread campaign updates reach this model;
            // ViewPause clears it again with null.
            _inboxCampaignsService.SetHolderViewModel(this);
            await _inboxCampaignsService.RaiseUnreadCampaigns();
        }

        public override void ViewPause()
        {
            base.ViewPause();
            RequestDismissingSnackbars();

            _inboxCampaignsService.SetHolderViewModel(null);
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Any search measurement still running is cancelled here, before base teardown.
            _performanceKpiService.CancelMeasureMarketSearch();
            base.ViewDestroy(viewFinishing);
            // Subscriptions are kept when viewFinishing is false; RemovedFromCache releases them
            // when the model leaves the cache.
            if (viewFinishing)
            {
                UnsubscribeMarkets();
            }
        }

        public override void RemovedFromCache()
        {
            base.RemovedFromCache();
            UnsubscribeMarkets();
        }

        public Task OnAccountSwitched()
        {
            // Runs without checking _initialized, so an account switch re-runs initialization even
            // on a loaded tab.
            return RunInitialization();
        }

        protected override IEnumerable<IMessageObserver> GetObservers()
        {
            foreach (var i in base.GetObservers())
                yield return i;
            // These add reset and account-switch handling on top of the base observers.
            yield return new SetViewModelToDefaultMessageObserver(this);
            yield return new AccountSwitchedMessageObserver(this);
        }

        protected override async Task InitializeViewModel()
        {
            // The model is registered as active before base initialization runs.
            _activeViewModelsService.Add(this);
            await base.InitializeViewModel();
        }

        public override async void OnConnectionRestored()
        {
            base.OnConnectionRestored();
            if (!_initialized)
            {
                await RunInitialization();
            }
        }

        private void TagsPOOnTagsExpanded(object sender, System.EventArgs e)
        {
            // An empty list has no slot 0 to replace, so the event is ignored and no snackbars are
            // dismissed.
            if (!Items.Any())
            {
                return;
            }
            // If the sender is not already first, it is put at index 0, replacing whatever was
            // there.
            if (!Items.First().Equals(sender))
                Items.ReplaceItem(0, sender as IPOBase);
            RequestDismissingSnackbars();
        }

        private async Task RunInitialization()
        {
            // IsBusy is reset and the measurement ended whether or not the action succeeds. Only
            // success raises the spotlight and sets _initialized, so after a failure ViewStart or
            // OnConnectionRestored will try again.
            _performanceKpiService.StartMeasureMarketSearch();
            IsBusy = true;
            if (await _initializeMarketsTabAction.ExecuteGuarded())
            {
                ShowSpotlightIfNeededInteraction.Raise();
                _initialized = true;
            }

            IsBusy = false;
            _performanceKpiService.EndMeasureMarketSearch();
        }

        private void UnsubscribeMarkets()
        {
            // Takes a list snapshot of the items that implement ISubscriber; all other items are
            // skipped.
            UnsubscribeItems(Items.OfType<ISubscriber>().ToList());
        }

        private readonly IInitializeMarketsTabAction _initializeMarketsTabAction;

        private readonly IPerformanceKPIService _performanceKpiService;

        private readonly IInboxCampaignsService _inboxCampaignsService;

        private readonly IActiveViewModelsService _activeViewModelsService;

        private MarketSearchTagsPO _tagsPO;

        /// <summary>
        /// Set only by a successful RunInitialization; it gates the retries and the spotlight on
        /// resume.
        /// </summary>
        private bool _initialized;

        private IMvxCommand _searchMarketsCommand;

        private readonly IMvxCommand<IMarketPO> _marketSelectedCommand;

        private bool _setToDefaultOnViewStart;

    }
}
