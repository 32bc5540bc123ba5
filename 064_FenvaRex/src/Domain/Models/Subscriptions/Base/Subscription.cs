/*
 * Tracks interest in one entity through the ValueChanged event. Adding or removing a handler
 * schedules a delayed check. That check subscribes the entity with the manager when a handler
 * exists and the entity is not yet subscribed, and unsubscribes when the last handler has left.
 * Quick add-then-remove churn within the delay makes no calls, because the check compares current
 * handler presence with _subscribed. InvokeValueChange forwards incoming changes to whichever
 * handlers are attached.
 */
using System;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces.SubscriptionsManagers.Base;

namespace FenvaRex.Domain.Models.Subscriptions.Base
{
    public abstract class Subscription<TEntity, TChange>
    {
        private readonly ISubscriptionManager<TEntity> _subscriptionManager;
        private readonly ITaskFactory _taskFactory;
        private readonly TimeSpan _subscriptionDelay;
        private readonly object _lock = new();
        private EventHandler<TChange> _valueChanged;
        /// <summary>
        /// Records what was last sent to the manager and is read and written only under _lock.
        /// </summary>
        private bool _subscribed;

        protected Subscription(ISubscriptionManager<TEntity> subscriptionManager, ITaskFactory taskFactory, TimeSpan subscriptionDelay)
        {
            _subscriptionManager = subscriptionManager;
            _taskFactory = taskFactory;
            _subscriptionDelay = subscriptionDelay;
        }

        protected abstract TEntity Entity { get; }

        public event EventHandler<TChange> ValueChanged
        {
            add
            {
                lock (_lock) _valueChanged += value;
                // The check runs later on the task factory, so the add returns before any manager
                // call is made.
                ScheduleUpdate();
            }
            remove
            {
                lock (_lock) _valueChanged -= value;
                ScheduleUpdate();
            }
        }

        public void InvokeValueChange(TChange valueChange)
        {
            // The field is read once, so a handler removed at the same moment cannot null the
            // delegate mid-call.
            _valueChanged?.Invoke(this, valueChange);
        }

        private void ScheduleUpdate()
        {
            _taskFactory.Run(async () =>
            {
                await _taskFactory.Delay(_subscriptionDelay);
                UpdateSubscription();
            });
        }

        private void UpdateSubscription()
        {
            lock (_lock)
            {
                // For example, if a handler is added and then removed within the delay, both
                // checks see no handlers while _subscribed is false, so neither calls the manager.
                var wanted = _valueChanged != null;
                if (wanted == _subscribed)
                {
                    return;
                }

                _subscribed = wanted;
                if (wanted)
                {
                    _subscriptionManager.Subscribe(Entity);
                }
                else
                {
                    _subscriptionManager.Unsubscribe(Entity);
                }
            }
        }
    }
}
