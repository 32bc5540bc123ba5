/*
 * Keeps at most one streaming subscription, for the current user's client account, open while
 * anything needs it, and turns each update into a notice for the registered listeners. Adding a
 * listener, or any other AddDemand call, raises a demand count. The subscription is opened on
 * demand, replaced when the user's client account has changed, and removed when the count returns
 * to zero. Subclasses supply the subscription data, the ShouldDeliver filter and the notice
 * parameters. All shared state is guarded by one lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Listeners.Interfaces;
using FenvaRex.Domain.Processors.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace FenvaRex.Domain.Adapter.Processors
{
    public abstract class LightstreamerUpdatesListenerProcessorBase<TDto> : ILightstreamerUpdatesListenerProcessor
    {
        private readonly IStreamingClient _streamingClient;
        private readonly IUserRepository _userRepository;
        private readonly List<ILightstreamerChangeListener> _listeners = new();
        private readonly object _lock = new();
        private ILsTableSubscriptionData _subscriptionData;
        private int _clientAccountId;
        private int _demand;

        protected LightstreamerUpdatesListenerProcessorBase(IStreamingClient streamingClient, IUserRepository userRepository)
        {
            _streamingClient = streamingClient;
            _userRepository = userRepository;
        }

        public void AddChangesListener(ILightstreamerChangeListener listener)
        {
            lock (_lock)
            {
                // A listener already present is ignored and adds no demand, so each listener
                // counts once.
                if (_listeners.Contains(listener))
                    return;

                _listeners.Add(listener);
            }

            AddDemand();
        }

        public void RemoveChangesListener(ILightstreamerChangeListener listener)
        {
            lock (_lock)
            {
                // Removing a listener that was never added leaves demand unchanged.
                if (!_listeners.Remove(listener))
                    return;
            }

            RemoveDemand();
        }

        protected abstract ILsTableSubscriptionData CreateSubscriptionData(int clientAccountId, Action<TDto> onUpdate);

        protected abstract ILightstreamerUpdatesDeliveredParams ToDeliveredParams(TDto dto);

        protected virtual bool ShouldDeliver(TDto dto) => true;

        protected void AddDemand()
        {
            lock (_lock)
            {
                _demand++;
                // Demand is counted even when no user is available; nothing is subscribed until a
                // later AddDemand finds one. If a subscription is already open for the same
                // account, nothing more happens.
                if (!_userRepository.TryGetUser(out var user) || (_subscriptionData != null && _clientAccountId == user.CurrentClientAccountId))
                    return;

                // When the client account has changed, the old subscription is removed before one
                // is opened for the new account.
                if (_subscriptionData != null)
                    _streamingClient.RemoveSubscription(_subscriptionData);
                _clientAccountId = user.CurrentClientAccountId;
                // OnUpdate is the callback, so subclass overrides of OnUpdate receive every
                // update.
                _subscriptionData = _streamingClient.AddSubscription(CreateSubscriptionData(_clientAccountId, OnUpdate));
            }
        }

        protected void RemoveDemand()
        {
            lock (_lock)
            {
                // Clamped at zero. Example: after two demands, the first removal leaves 1, the
                // second leaves 0 and removes the subscription, and a third stays at 0 and does
                // nothing.
                _demand = Math.Max(0, _demand - 1);
                if (_demand > 0 || _subscriptionData == null)
                    return;

                _streamingClient.RemoveSubscription(_subscriptionData);
                _subscriptionData = null;
            }
        }

        protected virtual void OnUpdate(TDto dto)
        {
            // A null result from ToDeliveredParams also skips delivery.
            if (!ShouldDeliver(dto) || ToDeliveredParams(dto) is not { } delivered)
                return;

            ILightstreamerChangeListener[] listeners;
            lock (_lock)
            {
                listeners = _listeners.ToArray();
            }

            foreach (var listener in listeners)
                listener.LightstreamerUpdatesDelivered(delivered).FireAndForget();
        }
    }
}
