/*
 * Base class for a single streaming value feed. It opens its Lightstreamer subscription lazily
 * when the first ValueChanged handler attaches and removes it when the last one detaches.
 * Subclasses build the subscription data in CreateSubscriptionData, which receives ValueUpdated as
 * its callback. Each incoming DTO is mapped to TChange and raised to the handlers. One lock guards
 * both the handler list and the subscription reference.
 */
using System;
using MapsterMapper;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;

namespace FenvaRex.Domain.Adapter.Subscriptions.Base
{
    public abstract class LsValueSubscriptionBase<TDto, TChange>
    {
        private readonly IStreamingClient _streamingClient;
        private readonly IMapper _mapper;
        private readonly object _lock = new();
        private EventHandler<TChange> _valueChanged;
        private ILsTableSubscriptionData _subscriptionData;

        protected LsValueSubscriptionBase(IStreamingClient streamingClient, IMapper mapper)
        {
            _streamingClient = streamingClient;
            _mapper = mapper;
        }

        public event EventHandler<TChange> ValueChanged
        {
            add
            {
                lock (_lock)
                {
                    _valueChanged += value;
                    // If the subclass returns null, nothing is subscribed and _subscriptionData
                    // stays null, so the next handler add tries again.
                    if (_subscriptionData == null && _valueChanged != null && CreateSubscriptionData(ValueUpdated) is { } data)
                    {
                        _subscriptionData = _streamingClient.AddSubscription(data);
                    }
                }
            }
            remove
            {
                lock (_lock)
                {
                    _valueChanged -= value;
                    // The stream is dropped only when no handlers remain, so removing one of two
                    // handlers keeps it open.
                    if (_valueChanged == null && _subscriptionData != null)
                    {
                        _streamingClient.RemoveSubscription(_subscriptionData);
                        _subscriptionData = null;
                    }
                }
            }
        }

        protected abstract ILsTableSubscriptionData CreateSubscriptionData(Action<TDto> onUpdate);

        private void ValueUpdated(TDto dto)
        {
            EventHandler<TChange> handlers;
            lock (_lock)
            {
                // Handlers are copied under the lock and invoked outside it, so mapping and
                // handler code never run while the lock is held.
                handlers = _valueChanged;
            }

            handlers?.Invoke(this, _mapper.Map<TChange>(dto));
        }
    }
}
