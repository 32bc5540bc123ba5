/*
 * Shares one streaming subscription per entity id among any number of change handlers.
 * SubscribeFor opens that subscription through the subclass's CreateSubscriptionData when the
 * first handler for an id arrives, and the subclass routes the subscription's updates to
 * ValueUpdated, as PriceChangesObserver does. ValueUpdated maps each DTO to the change type and
 * passes it to every handler for that id. Disposing the object SubscribeFor returns calls
 * Unsubscribe, which removes the subscription once no handlers remain. The dictionary is read and
 * written only under a lock on itself.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using FenvaRex.Domain.Interfaces.Observers;
using MapsterMapper;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace FenvaRex.Domain.Adapter.Observers
{
    public abstract class LsMessagesObserverBase<TDto, TChange> : IChangesObserver<TChange>
    {
        private readonly IStreamingClient _streamingClient;
        private readonly IMapper _mapper;
        /// <summary>
        /// The stored subscription data is what Unsubscribe later hands back to the streaming
        /// client to remove it.
        /// </summary>
        private readonly Dictionary<int, (ILsTableSubscriptionData Data, List<Action<TChange>> Handlers)> _subscriptions = new();

        protected LsMessagesObserverBase(IStreamingClient streamingClient, IMapper mapper)
        {
            _streamingClient = streamingClient;
            _mapper = mapper;
        }

        public IDisposable SubscribeFor(int entityId, Action<TChange> onChange)
        {
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(entityId, out var entry))
                {
                    entry = (_streamingClient.AddSubscription(CreateSubscriptionData(entityId)), new List<Action<TChange>>());
                    _subscriptions[entityId] = entry;
                }

                // Handlers is a list held by reference, so adding through the tuple copy changes
                // the list stored in the dictionary; the same delegate may be added twice.
                entry.Handlers.Add(onChange);
            }

            // Disposing removes this exact delegate for this id, so a delegate registered twice
            // needs two disposals.
            return Disposable.Create(() => Unsubscribe(entityId, onChange));
        }

        protected abstract ILsTableSubscriptionData CreateSubscriptionData(int entityId);

        protected void ValueUpdated(int entityId, TDto dto)
        {
            Action<TChange>[] handlers;
            lock (_subscriptions)
            {
                if (!_subscriptions.TryGetValue(entityId, out var entry))
                {
                    return;
                }

                // Handlers are copied under the lock and called outside it, so a handler may
                // subscribe or unsubscribe without changing the list mid-loop; an update for an id
                // with no entry is dropped.
                handlers = entry.Handlers.ToArray();
            }

            // Mapped once per update, so every handler receives the same change instance.
            var change = _mapper.Map<TChange>(dto);
            foreach (var handler in handlers)
            {
                handler(change);
            }
        }

        private void Unsubscribe(int entityId, Action<TChange> onChange)
        {
            lock (_subscriptions)
            {
                // Returns when the id is unknown, the delegate is not registered (for example
                // after a second disposal), or other handlers remain.
                if (!_subscriptions.TryGetValue(entityId, out var entry) || !entry.Handlers.Remove(onChange) || entry.Handlers.Count > 0)
                {
                    return;
                }

                _subscriptions.Remove(entityId);
                _streamingClient.RemoveSubscription(entry.Data);
            }
        }
    }
}
