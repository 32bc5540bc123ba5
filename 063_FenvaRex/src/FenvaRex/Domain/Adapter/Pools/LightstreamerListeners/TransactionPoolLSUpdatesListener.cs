/*
 * Receives Lightstreamer change deliveries from processors and applies them to a transactions pool
 * through ITransactionsPoolInteractor. StartListening picks a processor set from the current
 * user's roles and registers this listener with each processor; StopListening unregisters it. V1
 * deliveries go to the subclass's OnCollectionsUpdate. V2 deliveries are filtered by
 * ChangeShouldBeProcessedByV2 and then matched against existing pool items to add, update or
 * remove them, with market data fetched for new items when the subclass supplies market ids. After
 * applying V2 changes, the listener clears their pending ids in the pool and raises the pool's
 * update notification once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces;
using FenvaRex.Domain.Adapter.Pools.LightstreamerListeners.Interfaces.Listeners;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Listeners.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using MapsterMapper;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Domain.Adapter.Pools.LightstreamerListeners
{
    public abstract class TransactionPoolLSUpdatesListener<TItem, TChange> : ITransactionPoolLSUpdatesListener<TItem>, ILightstreamerChangeListener
    {
        /// <summary>
        /// Starts empty, so a StopListening before any StartListening has nothing to unregister. It
        /// is replaced on start and reset to empty on stop.
        /// </summary>
        private ILightstreamerUpdatesListenerProcessor[] _processors = new ILightstreamerUpdatesListenerProcessor[0];

        protected TransactionPoolLSUpdatesListener(
            IUserRepository userRepository,
            IMarketsRepository marketsRepository,
            IMapper mapper,
            IOrderV2ChangeHandlingValidator orderV2ChangeHandlingValidator,
            IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor,
            IActiveDMAOrdersLightstreamerUpdatesListenerProcessor activeDMAOrdersLightstreamerUpdatesListenerProcessor)
        {
            UserRepository = userRepository;
            MarketsRepository = marketsRepository;
            Mapper = mapper;
            OrderV2ChangeHandlingValidator = orderV2ChangeHandlingValidator;
            ActiveOrdersLightstreamerUpdatesListenerProcessor = activeOrdersLightstreamerUpdatesListenerProcessor;
            ActiveDMAOrdersLightstreamerUpdatesListenerProcessor = activeDMAOrdersLightstreamerUpdatesListenerProcessor;
        }

        protected IUserRepository UserRepository { get; }
        protected IMarketsRepository MarketsRepository { get; }
        protected IMapper Mapper { get; }
        protected IOrderV2ChangeHandlingValidator OrderV2ChangeHandlingValidator { get; }
        protected IActiveOrdersLightstreamerUpdatesListenerProcessor ActiveOrdersLightstreamerUpdatesListenerProcessor { get; }
        protected IActiveDMAOrdersLightstreamerUpdatesListenerProcessor ActiveDMAOrdersLightstreamerUpdatesListenerProcessor { get; }
        protected ITransactionsPoolInteractor<TItem> PoolInteractor { get; private set; }

        protected abstract ILightstreamerUpdatesListenerProcessor[] CashEquityUserProcessors { get; }

        protected abstract ILightstreamerUpdatesListenerProcessor[] CryptoUserProcessors { get; }

        /// <summary>
        /// Used when the user is neither cash equity nor crypto. DMA users get both active-order
        /// processors; other users get only the first.
        /// </summary>
        protected virtual ILightstreamerUpdatesListenerProcessor[] DefaultUserProcessors(bool isDMAUser) => isDMAUser
            ? new ILightstreamerUpdatesListenerProcessor[] { ActiveOrdersLightstreamerUpdatesListenerProcessor, ActiveDMAOrdersLightstreamerUpdatesListenerProcessor }
            : new ILightstreamerUpdatesListenerProcessor[] { ActiveOrdersLightstreamerUpdatesListenerProcessor };

        public void StartListening(ITransactionsPoolInteractor<TItem> poolInteractor)
        {
            // Unregisters from the previous processor set first, so a repeated start does not
            // leave registrations from the earlier set.
            StopListening();
            // The interactor is kept even when no user is found. In that case no processor is
            // registered and the processor set stays empty.
            PoolInteractor = poolInteractor;
            if (!UserRepository.TryGetUser(out var user))
                return;

            // Role checks are ordered: cash equity wins over crypto, and crypto wins over the
            // default. For example, a user flagged both cash equity and crypto gets
            // CashEquityUserProcessors.
            _processors = user.Roles.IsCashEquityUser ? CashEquityUserProcessors
                : user.Roles.IsCryptoUser ? CryptoUserProcessors
                : DefaultUserProcessors(user.Roles.IsDMAUser);
            foreach (var processor in _processors)
                processor.AddChangesListener(this);
        }

        public void StopListening()
        {
            foreach (var processor in _processors)
                processor.RemoveChangesListener(this);

            // Resetting to empty makes a second StopListening a no-op. PoolInteractor is not
            // cleared here.
            _processors = new ILightstreamerUpdatesListenerProcessor[0];
        }

        public Task LightstreamerUpdatesDelivered(ILightstreamerUpdatesDeliveredParams lightstreamerUpdatesDeliveredParams)
        {
            // Deliveries that arrive before any StartListening have no pool to apply to, so they
            // complete without effect.
            if (PoolInteractor == null)
                return Task.CompletedTask;

            // A V2 delivery is handled only when it carries this listener's TChange. Any other
            // parameter type, including V2 for a different change type, completes without effect.
            return lightstreamerUpdatesDeliveredParams switch
            {
                LightstreamerUpdatesDeliveredParamsV1 v1 => OnCollectionsUpdate(v1),
                LightstreamerUpdatesDeliveredParamsV2<TChange> v2 => ProcessV2Changes(v2.TradingAccountId, v2.CollectionChanges),
                _ => Task.CompletedTask
            };
        }

        /// <summary>
        /// Forwards the id so the pool can mark it as pending. This is a no-op before
        /// StartListening.
        /// </summary>
        public void LightstreamerUpdateEnqueued(string id) => PoolInteractor?.LightstreamerUpdateEnqueued(id);

        /// <summary>
        /// After an undelivered-update timeout, the pool reloads all trading accounts (a null id
        /// list). The returned task is not awaited here.
        /// </summary>
        public void OnUndeliveredUpdateTimeout(ILightstreamerUpdatesUndeliveredParameter lightstreamerUpdatesUndeliveredParameter) =>
            PoolInteractor?.ForceUpdateItems(null).FireAndForget();

        protected abstract Task OnCollectionsUpdate(LightstreamerUpdatesDeliveredParamsV1 updatesDeliveredParams);

        protected abstract string GetChangeId(TChange change);

        protected abstract TItem GetExistingPoolItemForLsChange(List<TItem> allItems, TChange change);

        protected abstract Task<bool> ChangeShouldBeProcessedByV2(TChange changeType);

        protected virtual bool IsV2UpdateRequestRejected(TChange change) => false;

        /// <summary>
        /// The default removal rule applies only to OrderV2Change: any of the listed final statuses
        /// removes the matching item. Other change types are never removed by default.
        /// </summary>
        protected virtual bool ShouldItemBeRemoved(TChange change) => change is OrderV2Change order && order.StatusId is
            OrderStatus.Closed or OrderStatus.Cancelled or OrderStatus.Canceled or OrderStatus.Rejected or OrderStatus.FinalRejected or OrderStatus.Filled;

        /// <summary>
        /// A change that would remove an item is also not added. For example, a Filled order change
        /// with no matching pool item is dropped.
        /// </summary>
        protected virtual bool CanItemBeAdded(TChange change) => !ShouldItemBeRemoved(change);

        /// <summary>
        /// Returning no ids (the default) skips the market lookup, and new items go through the
        /// two-argument OnAddNewItem.
        /// </summary>
        protected virtual MarketId[] GetMarketIdsOfLsChanges(IList<TChange> changes) => new MarketId[0];

        /// <summary>
        /// Maps the change to a new pool item and appends it under the trading account of the
        /// delivery.
        /// </summary>
        protected virtual void OnAddNewItem(TChange change, int tradingAccountId) =>
            PoolInteractor.AddItem(tradingAccountId, Mapper.Map<TItem>(change));

        /// <summary>
        /// The default ignores the markets and falls back to the plain mapping; subclasses override
        /// it to use market data.
        /// </summary>
        protected virtual void OnAddNewItem(TChange change, int tradingAccountId, IMarketsAggregate marketsAggregate) =>
            OnAddNewItem(change, tradingAccountId);

        /// <summary>
        /// Maps the change onto the existing item in place, so the item object stays the same
        /// instance inside the pool's list.
        /// </summary>
        protected virtual void OnUpdateItem(TChange change, TItem existingItem) =>
            Mapper.Map(change, existingItem, typeof(TChange), typeof(TItem));

        protected virtual void OnRemoveItem(TChange change, TItem existingItem, int tradingAccountId) =>
            PoolInteractor.RemoveItem(tradingAccountId, existingItem);

        protected virtual async Task DoProcessV2Changes(int tradingAccountId, List<TChange> list)
        {
            // Rejected update requests are dropped first. They neither touch items nor clear their
            // pending ids at the end.
            var changes = list.Where(c => !IsV2UpdateRequestRejected(c)).ToList();
            // Flattens the items of every trading account into one list, skipping null account
            // lists, so a change can be matched against items under any account.
            var allItems = PoolInteractor.Items.Values.Where(x => x != null).SelectMany(x => x).ToList();
            var newChanges = new List<TChange>();
            foreach (var change in changes)
            {
                var existingItem = GetExistingPoolItemForLsChange(allItems, change);
                // With no match, the change is queued so that market data is fetched once for all
                // new items after the loop.
                if (existingItem == null)
                {
                    if (CanItemBeAdded(change))
                        newChanges.Add(change);
                }
                else if (ShouldItemBeRemoved(change))
                    OnRemoveItem(change, existingItem, tradingAccountId);
                else
                    OnUpdateItem(change, existingItem);
            }

            if (newChanges.Count > 0)
            {
                var marketIds = GetMarketIdsOfLsChanges(newChanges);
                // Makes one batch lookup for all new changes. markets stays null when the subclass
                // supplies no ids.
                var markets = marketIds.Length == 0 ? null : await MarketsRepository.GetMarketsByIds(marketIds);
                foreach (var change in newChanges)
                {
                    // A null market result, whether from skipping the lookup or from the
                    // repository, falls back to the plain mapping.
                    if (markets == null)
                        OnAddNewItem(change, tradingAccountId);
                    else
                        OnAddNewItem(change, tradingAccountId, markets);
                }
            }

            // Every accepted change clears its pending id, including changes dropped by
            // CanItemBeAdded, so the pool stops treating them as outstanding.
            foreach (var change in changes)
                PoolInteractor.SetOrderAsUpdated(GetChangeId(change));

            // Raised once per delivered batch, after all adds, updates and removals.
            PoolInteractor.NotifyItemsUpdated();
        }

        /// <summary>
        /// Filters changes one at a time in delivery order, awaiting each check. A null collection
        /// is treated as empty.
        /// </summary>
        private async Task ProcessV2Changes(int tradingAccountId, IList<TChange> changes)
        {
            var list = new List<TChange>();
            foreach (var change in changes ?? new List<TChange>())
            {
                if (await ChangeShouldBeProcessedByV2(change))
                    list.Add(change);
            }

            // When no change passes the filter, nothing is applied and no notification is raised.
            if (list.Count > 0)
                await DoProcessV2Changes(tradingAccountId, list);
        }
    }
}
