/*
 * Shows the price alerts of one market, or of every market when no market is given, as a list of
 * item objects that mirrors an observable source taken from the alert pool and ends with a footer
 * item. Initialize re-subscribes any existing items, hooks the list's change handler and starts
 * the first load in the background. Loading rebuilds the list, then listens to the source for
 * adds, removes and resets, and applies any deletion requested before loading ended. Whenever
 * items are added or the list is reset, swipe delete commands are built and given to them. Cleanup
 * dismisses snackbars, sends the pending deletion and unhooks everything, so a later Initialize
 * loads again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Collections.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.MessengerExtensions;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Utilities;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.PriceAlerts.Application.Actions.Interfaces;
using SOLRIRO.PriceAlerts.Application.Commands.Interfaces;
using SOLRIRO.PriceAlerts.Application.Factories.Interfaces;
using SOLRIRO.PriceAlerts.Application.Models;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;
using SOLRIRO.PriceAlerts.Application.PresentationObjects.Interfaces;
using SOLRIRO.PriceAlerts.Application.Repositories;

namespace SOLRIRO.PriceAlerts.Application.PresentationObjects
{
    public class PriceAlertsPO : POBase, IPriceAlertsPO
    {
        private readonly IDeleteWithUndoPriceAlertCommandBuilder _deleteWithUndoPriceAlertCommandBuilder;
        private readonly IPriceAlertPool _priceAlertPool;
        private readonly IPriceAlertPOFactory _priceAlertPOFactory;
        private readonly IDeleteAlertAndHideSnackbarAction _deleteAlertAndHideSnackbarAction;
        private readonly ITaskFactory _taskFactory;
        private readonly IMvxMessenger _messenger;
        /// <summary>
        /// Built once and used only for deletions requested by id through DeletePriceAlert.
        /// </summary>
        private readonly IMvxCommand<IPriceAlertItemPO> _deletePriceAlertCommand;
        /// <summary>
        /// Snackbar keys dismissed by RequestDismissingSnackbars, which Cleanup also calls.
        /// </summary>
        private readonly string[] _snackbarsToDismiss = ["AlertHasBeenUpdated"];

        /// <summary>
        /// Kept so that OnSourceChanged can be unhooked from it before it is replaced, and again on
        /// Cleanup.
        /// </summary>
        private IReadOnlyObservableCollection<IPriceAlert>? _source;
        /// <summary>
        /// Set only after a load finishes and cleared by Unsubscribe; while it is false,
        /// DeletePriceAlert only records the id.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Holds the id of a deletion that is waiting for the list; DeletePendingPriceAlert
        /// consumes it and clears it.
        /// </summary>
        private int? _removedPriceAlertId;
        private AlertForDeletionInfo _alertForDeletionInfo;
        /// <summary>
        /// Starts true, so the empty-list info stays hidden until the first load has ended.
        /// </summary>
        private bool _isBusy = true;
        private string _busyLabel;
        private bool _selected;

        public PriceAlertsPO(
            IMarket market,
            IShowPriceAlertDetailsCommandBuilder showPriceAlertDetailsCommandBuilder,
            IAddPriceAlertCommandBuilder addPriceAlertCommandBuilder,
            IDeleteWithUndoPriceAlertCommandBuilder deleteWithUndoPriceAlertCommandBuilder,
            IPriceAlertPool priceAlertPool,
            IPriceAlertPOFactory priceAlertPOFactory,
            IDeleteAlertAndHideSnackbarAction deleteAlertAndHideSnackbarAction,
            ITaskFactory taskFactory,
            IMvxMessenger messenger)
        {
            Market = market;
            PriceAlerts = new CiConcurrentObservableCollection<IPriceAlertItemPO>();
            _priceAlertPool = priceAlertPool;
            _priceAlertPOFactory = priceAlertPOFactory;
            _deleteAlertAndHideSnackbarAction = deleteAlertAndHideSnackbarAction;
            _deleteWithUndoPriceAlertCommandBuilder = deleteWithUndoPriceAlertCommandBuilder;
            _taskFactory = taskFactory;
            _messenger = messenger;

            // The four builders and the action get this object as data context and User as action
            // source, so every command built from them below carries both.
            ArrayUtils
                .Enclose<IExecutionContextHolder>(new IExecutionContextHolder[]
                {
                    showPriceAlertDetailsCommandBuilder,
                    deleteWithUndoPriceAlertCommandBuilder,
                    deleteAlertAndHideSnackbarAction,
                    addPriceAlertCommandBuilder
                })
                .AttachDataContext(this)
                .AttachActionSource(ActionSource.User);

            AddAlertCommand = addPriceAlertCommandBuilder
                .AttachInvocationOrigin(InvocationOrigin.PriceAlerts)
                .BuildCommand();

            PriceAlertSelectedCommand = showPriceAlertDetailsCommandBuilder
                .AttachInvocationOrigin(InvocationOrigin.PriceAlertsRecentView)
                .BuildCommand();

            // The same builder also produces the two swipe commands in
            // PriceAlertsOnCollectionChanged, with other invocation origins.
            _deletePriceAlertCommand = deleteWithUndoPriceAlertCommandBuilder
                .AttachInvocationOrigin(InvocationOrigin.PriceAlerts)
                .BuildCommand();

            Title = LocalizationProvider["PriceAlertsTitle"];
        }

        public IMvxCommand AddAlertCommand { get; }

        public IMvxCommand<IPriceAlertItemPO> PriceAlertSelectedCommand { get; }

        public ICiConcurrentObservableCollection<IPriceAlertItemPO> PriceAlerts { get; }

        public AlertForDeletionInfo AlertForDeletionInfo
        {
            get => _alertForDeletionInfo;
            set
            {
                if (Equals(_alertForDeletionInfo, value))
                {
                    return;
                }

                _alertForDeletionInfo = value;
                RaisePropertyChanged(() => AlertForDeletionInfo);
            }
        }

        /// <summary>
        /// The footer counts as an item, so this can only become true because
        /// AddOrRemovePriceAlertFooterPO clears a list that holds nothing but the footer.
        /// </summary>
        public bool IsNoAlertsInfoVisible => !IsBusy && !PriceAlerts.Any();

        public bool IsMultipleMarketsView => Market is null;

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;

                // IsNoAlertsInfoVisible depends on IsBusy, so it is raised from this setter as
                // well.
                RaisePropertyChanged(() => IsNoAlertsInfoVisible);
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public string BusyLabel
        {
            get => _busyLabel;
            set
            {
                if (string.Equals(_busyLabel, value, StringComparison.Ordinal))
                {
                    return;
                }

                _busyLabel = value;
                RaisePropertyChanged(() => BusyLabel);
            }
        }

        public string Title { get; }

        public bool Selected
        {
            get => _selected;
            set
            {
                if (_selected == value)
                    return;

                _selected = value;
                RaisePropertyChanged(() => Selected);
            }
        }

        public IMarket? Market { get; }

        public void RequestDismissingSnackbars()
        {
            _messenger.RequestDismissingSnackbar(this, _snackbarsToDismiss);
        }

        public void SendAlertDeletionRequest()
        {
            _deleteAlertAndHideSnackbarAction.ExecuteGuarded();
        }

        public void Initialize()
        {
            // Re-subscribes items kept from an earlier session; on the first call the list is
            // empty, so nothing happens.
            Subscribe();

            // The handler is removed before it is added, so repeated calls to Initialize leave
            // exactly one subscription.
            PriceAlerts.CollectionChanged -= PriceAlertsOnCollectionChanged;
            PriceAlerts.CollectionChanged += PriceAlertsOnCollectionChanged;

            // The load is started but not awaited, so Initialize returns while IsBusy is still
            // true.
            _taskFactory
                .CreateAndRun(InitializeAlerts)
                .FireAndForget();
        }

        public void Cleanup()
        {
            RequestDismissingSnackbars();
            // Runs the deletion still held behind the undo snackbar before the handlers are
            // detached.
            SendAlertDeletionRequest();
            Unsubscribe();
        }

        /// <summary>
        /// Example: DeletePriceAlert(7) called before loading ends stores 7, and InitializeSource
        /// later finds the item with AlertId 7 and runs the delete command on it. Once loading has
        /// finished, the deletion runs at once.
        /// </summary>
        public void DeletePriceAlert(int id)
        {
            _removedPriceAlertId = id;

            if (!_isInitialized)
            {
                return;
            }

            DeletePendingPriceAlert();
        }

        /// <summary>
        /// The footer should only appear after real alerts. Example: the list [A, footer] becomes
        /// [footer] when A is removed, and is then cleared to empty; the list [A] gains a footer at
        /// its end.
        /// </summary>
        public void AddOrRemovePriceAlertFooterPO()
        {
            if (PriceAlerts is null)
                return;

            var containsFooterPO = PriceAlerts.Any(x => x is IPriceAlertFooterPO);
            if (PriceAlerts.Count() == 1 && containsFooterPO)
            {
                PriceAlerts.Clear();
            }
            else if (!containsFooterPO && PriceAlerts.Any())
            {
                PriceAlerts.Add(new PriceAlertFooterPO(AddAlertCommand));
            }
        }

        private async Task InitializeAlerts()
        {
            // Makes a second Initialize during the same session a no-op; Unsubscribe clears the
            // flag so the next session reloads.
            if (_isInitialized)
            {
                return;
            }

            IsBusy = true;
            await InitializeSource();
            IsBusy = false;

            _isInitialized = true;
        }

        private async Task InitializeSource()
        {
            // The old source is unhooked before it is replaced, so its changes stop reaching this
            // list.
            if (_source is not null)
            {
                _source.CollectionChanged -= OnSourceChanged;
            }

            // A null Market means the multiple-markets view, so every alert is loaded; otherwise
            // alerts are matched by market id.
            _source = Market is null
                ? await _priceAlertPool.GetAll()
                : await _priceAlertPool.GetAllBy(p => p.Market.Id == Market.Id);

            if (_source is not null)
            {
                var pos = _priceAlertPOFactory.Create(_source, IsMultipleMarketsView);

                // Items that are about to be dropped are unsubscribed first, so they stop reacting
                // once they leave the list.
                foreach (var item in PriceAlerts)
                {
                    if (item is IPriceAlertPO oldPo)
                    {
                        oldPo.Unsubscribe();
                    }
                }

                PriceAlerts.Clear();
                PriceAlerts.AddRange(pos);

                // The source is hooked only after the list has been rebuilt, so its changes apply
                // to the new items.
                _source.CollectionChanged += OnSourceChanged;

                // A deletion requested while loading is applied now that its item exists.
                if (_removedPriceAlertId.HasValue)
                {
                    DeletePendingPriceAlert();
                }
            }

            // Runs even when the pool returned null, so the footer state matches whatever the list
            // holds.
            AddOrRemovePriceAlertFooterPO();
        }

        private void DeletePendingPriceAlert()
        {
            // Only alert items are searched, so the footer is never matched; if no item has the
            // id, nothing is deleted.
            var pendingPriceAlertToDelete = PriceAlerts
                .Where(x => x is IPriceAlertPO)
                .FirstOrDefault(po => ((IPriceAlertPO)po).AlertId == _removedPriceAlertId);

            if (pendingPriceAlertToDelete != null)
            {
                _deletePriceAlertCommand.Execute(pendingPriceAlertToDelete);
            }

            // Cleared even when no item matched, so an old id cannot trigger a later deletion.
            _removedPriceAlertId = null;
        }

        /// <summary>
        /// An async void event handler: one added alert goes to the top, several are appended, a
        /// removal drops the item wrapping the removed alert, and a reset reloads everything. The
        /// footer is adjusted after each case, and for a reset only after the reload has completed.
        /// </summary>
        private async void OnSourceChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    // Only a single added alert takes the insert-at-top path; a batch, or a single
                    // item that is not an IPriceAlert, goes through RefreshPriceAlertsList.
                    if (e.NewItems!.Count == 1 && e.NewItems?[0] is IPriceAlert priceAlert)
                    {
                        AddNewlyCreatedPriceAlert(priceAlert);
                    }
                    else
                    {
                        RefreshPriceAlertsList(e);
                    }

                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    // Only the first removed alert is looked up, matched by reference against each
                    // item's PriceAlert. SingleOrDefault expects at most one item per alert.
                    var po = PriceAlerts
                        .Where(x => x is IPriceAlertPO)
                        .SingleOrDefault(y => ((IPriceAlertPO)y).PriceAlert == e.OldItems![0]);

                    if (po != null)
                        PriceAlerts.Remove(po);
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    // The list is emptied before the reload, which rebuilds it from the pool.
                    PriceAlerts.Clear();
                    await InitializeSource();
                    break;
            }

            AddOrRemovePriceAlertFooterPO();
        }

        private void AddNewlyCreatedPriceAlert(IPriceAlert newPriceAlert)
        {
            var newPriceAlertPO = _priceAlertPOFactory.Create(newPriceAlert, IsMultipleMarketsView);

            // Inserted at index 0, so the newest alert comes first and the footer stays last.
            PriceAlerts.Insert(0, newPriceAlertPO);
        }

        private void RefreshPriceAlertsList(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (_source is null)
            {
                return;
            }

            var newlyCreatedPriceAlerts = new List<IPriceAlert>();
            // Entries that are not IPriceAlert are skipped, so they get no item.
            for (var i = 0; i < e.NewItems!.Count; i++)
            {
                var newPriceAlert = e.NewItems[i] as IPriceAlert;
                if (newPriceAlert is not null)
                {
                    newlyCreatedPriceAlerts.Add(newPriceAlert);
                }
            }

            var priceAlertPOs = _priceAlertPOFactory.Create(newlyCreatedPriceAlerts, IsMultipleMarketsView);

            // The footer is taken out before the append and put back by
            // AddOrRemovePriceAlertFooterPO, so it stays at the end. Example: [A, footer] plus B
            // and C gives [A, B, C, footer].
            var footerPO = PriceAlerts.FirstOrDefault(x => x is IPriceAlertFooterPO);
            if (footerPO is not null)
                PriceAlerts.Remove(footerPO);

            PriceAlerts.AddRange(priceAlertPOs);
            AddOrRemovePriceAlertFooterPO();
        }

        private void PriceAlertsOnCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Raised on every list change, removals included, since any change can empty the list.
            RaisePropertyChanged(() => IsNoAlertsInfoVisible);

            // Removals need no commands; a reset event carries no items, so after one the whole
            // current list is walked.
            System.Collections.IEnumerable? items = null;
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    items = e.NewItems;
                    break;

                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    items = PriceAlerts;
                    break;
            }

            if (items is null)
            {
                return;
            }

            // A new pair of commands is built for each event and shared by all the items added in
            // it; the footer receives none.
            var swipeMenuDeleteCommand = _deleteWithUndoPriceAlertCommandBuilder
                .AttachInvocationOrigin(InvocationOrigin.PriceAlertsOnSwipeMenuDeletion)
                .AttachActionSource(ActionSource.User)
                .AttachDataContext(this)
                .BuildCommand();

            var fullSwipeDeleteCommand = _deleteWithUndoPriceAlertCommandBuilder
                .AttachInvocationOrigin(InvocationOrigin.PriceAlertsOnFullSwipeDeletion)
                .AttachActionSource(ActionSource.User)
                .AttachDataContext(this)
                .BuildCommand();

            foreach (var item in items)
            {
                if (item is IPriceAlertPO po)
                {
                    po.DeletePriceAlertSwipeMenuCommand = swipeMenuDeleteCommand;
                    po.DeletePriceAlertFullSwipeCommand = fullSwipeDeleteCommand;
                }
            }    
        }

        private void Unsubscribe()
        {
            // The handler is detached first, so no commands are built while the session is being
            // shut down.
            PriceAlerts.CollectionChanged -= PriceAlertsOnCollectionChanged;

            foreach (var item in PriceAlerts)
            {
                if (item is IPriceAlertPO po)
                {
                    po.Unsubscribe();
                }
            }

            // Clearing the flag lets the next InitializeAlerts run again, and makes
            // DeletePriceAlert wait for that load.
            _isInitialized = false;
            
            if (_source is not null)
            {
                _source.CollectionChanged -= OnSourceChanged;
            }
        }

        private void Subscribe()
        {
            foreach (var item in PriceAlerts)
            {
                if (item is IPriceAlertPO po)
                {
                    po.Subscribe();
                }
            }
        }
    }
}
