/*
 * Keeps one streamed trade-margin subscription for the current client account and fans each change
 * out to a per-order ReplaySubject with a buffer of one. Subscribers for an order therefore get
 * the latest change at once and every later one. Subjects are created on first use, either by an
 * incoming change or by a lookup, so a caller can ask for an order's observable before any data
 * arrives. The observer registers itself with the clear-caches service. Clear disposes the stream,
 * resets the started flag and drops every subject. CreateSubscriptionData supplies the table
 * subscription whose callback passes DTOs to the base class with the entity id.
 */
using System;
using FenvaRex.Domain.Adapter.Observers;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Repositories.Interfaces;
using MapsterMapper;
using System.Collections.Generic;
using System.Reactive.Subjects;
using FenvaRex.Domain.Adapter.Service.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Factories.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Portfolio.Infrastructure.Observers
{
    [SingleInstanceIoCRegistration]
    public class TradeMarginObserver : LsMessagesObserverBase<TradeMarginDTO, TradeMarginChange>, ITradeMarginObserver, IClearable
    {
        private readonly ITradeMarginChangesLsTableSubscriptionDataFactory _tradeMarginChangesLsTableSubscriptionDataFactory;
        private readonly IUserRepository _userRepository;
        /// <summary>
        /// Keyed by order id. Every access locks on the dictionary itself, because stream callbacks
        /// and consumer lookups can arrive on different threads.
        /// </summary>
        private readonly IDictionary<long, ReplaySubject<TradeMarginChange>> _cache = new Dictionary<long, ReplaySubject<TradeMarginChange>>();

        private IDisposable _subscription;
        /// <summary>
        /// Makes StartSubscription a no-op after the first call until Clear resets it. The flag
        /// itself is not lock-protected.
        /// </summary>
        private bool _subscribed;

        public TradeMarginObserver(
            ITradeMarginChangesLsTableSubscriptionDataFactory tradeMarginChangesLsTableSubscriptionDataFactory, 
            IUserRepository userRepository, 
            IStreamingClient streamingClient, 
            IMapper mapper,
            IClearCachesService clearCachesService) : base(streamingClient, mapper)
        {
            _tradeMarginChangesLsTableSubscriptionDataFactory = tradeMarginChangesLsTableSubscriptionDataFactory;
            _userRepository = userRepository;
            
            clearCachesService.Register(this);
        }

        public void StartSubscription()
        {
            if (_subscribed) return;

            _subscribed = true;
            // The account id is read only here. After an account switch, Clear and
            // StartSubscription must run again to stream the new account.
            _subscription = SubscribeFor(
            _userRepository.GetUser().CurrentClientAccountId,
            change =>
            {
                // Creates the order's subject if nobody has asked for it yet, so the change is
                // buffered for later subscribers.
                GetSubjectFor(change.OrderId).OnNext(change);
            });
        }

        public IObservable<TradeMarginChange> GetTradeMarginObservable(long orderId)
        {
            // Repeated calls return the same subject until Clear. Observables obtained before
            // Clear stay bound to a subject that gets no further values.
            return GetSubjectFor(orderId);
        }

        public void Clear()
        {
            // The stream is disposed before the subjects are dropped.
            _subscription?.Dispose();
            _subscribed = false;
            lock (_cache)
            {
                _cache.Clear();
            }
        }

        private ISubject<TradeMarginChange> GetSubjectFor(long orderId)
        {
            lock (_cache)
            {
                if (_cache.TryGetValue(orderId, out var subject))
                    return subject;

                // A buffer size of one means a late subscriber receives only the most recent
                // change for the order.
                var s = new ReplaySubject<TradeMarginChange>(1);
                _cache[orderId] = s;
                return s;
            }
        }
        
        protected override ILsTableSubscriptionData CreateSubscriptionData(int entityId)
        {
            return _tradeMarginChangesLsTableSubscriptionDataFactory.Create(entityId, dto =>
            {
                ValueUpdated(entityId, dto);
            });
        }
    }
}
