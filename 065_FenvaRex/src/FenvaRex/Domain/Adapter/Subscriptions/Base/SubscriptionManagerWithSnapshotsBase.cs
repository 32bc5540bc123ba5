/*
 * Lets many entities share one streaming table subscription while they are
 * subscription-equivalent. It caches the latest change per id as a snapshot and fans each update
 * out to every matching entity. Subscribe reuses the open stream for an equivalent entity and
 * seeds it from the snapshot; otherwise it stops the stream and opens a new one, through either
 * the mock service or the real streaming client. When the last entity unsubscribes, the code waits
 * a half time span before clearing snapshots and stopping the stream, so a quick resubscribe finds
 * it still open. Subclasses supply ids, subscription data and value assignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.ChangesNotifications.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Interfaces.SubscriptionsManagers.Base;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;

namespace FenvaRex.Domain.Adapter.Subscriptions.Base
{
    public abstract class SubscriptionManagerWithSnapshotsBase<TEntity, TDto, TChange> : ISubscriptionManager<TEntity>
        where TEntity : class, ISubscriptionEquivalentComparer<TEntity>
        where TChange : ISnapshot
    {
        private readonly IStreamingClient _streamingClient;
        private readonly IMapper _mapper;
        private readonly SnapshotContainer<TChange> _snapshots;
        private readonly ITimeSpanProvider _timeSpanProvider;
        private readonly ITaskFactory _taskFactory;
        private readonly IMockApiAndLsService _mockApiAndLsService;
        private readonly Lazy<IMockServerEndpoint> _mockServerEndpoint;
        private readonly IUserRepository _userRepository;
        /// <summary>
        /// Entities attached to the current stream. This list is guarded by _lock together with
        /// _subscriptionData and _isMocked.
        /// </summary>
        private readonly List<TEntity> _entities = new();
        private readonly object _lock = new();
        private ILsTableSubscriptionData _subscriptionData;
        /// <summary>
        /// Records which path opened the stream, so StopStream removes it from the same place.
        /// </summary>
        private bool _isMocked;

        protected SubscriptionManagerWithSnapshotsBase(IStreamingClient streamingClient, IMapper mapper,
            ISnapshotContainerFactory snapshotContainerFactory, ITimeSpanProvider timeSpanProvider, ITaskFactory taskFactory,
            IMockApiAndLsService mockApiAndLsService, Lazy<IMockServerEndpoint> mockServerEndpoint, IUserRepository userRepository)
        {
            _streamingClient = streamingClient;
            _mapper = mapper;
            _snapshots = snapshotContainerFactory.Create<TChange>();
            _timeSpanProvider = timeSpanProvider;
            _taskFactory = taskFactory;
            _mockApiAndLsService = mockApiAndLsService;
            _mockServerEndpoint = mockServerEndpoint;
            _userRepository = userRepository;
        }

        /// <summary>
        /// Returns a copy of the snapshots, which subclasses can enumerate while updates continue.
        /// </summary>
        protected IReadOnlyDictionary<int, TChange> LastValues => _snapshots.Values;

        public void Subscribe(TEntity entity)
        {
            lock (_lock)
            {
                // A repeated Subscribe for an entity already in the list does nothing.
                if (_entities.Contains(entity))
                {
                    return;
                }

                // An open stream is reused only if the newcomer is equivalent to every attached
                // entity. With an empty list, All returns true, for example after the last entity
                // left but before the delayed stop ran.
                if (_subscriptionData != null && _entities.All(e => e.IsSubscriptionEquivalent(entity)))
                {
                    _entities.Add(entity);
                    // The newcomer is seeded from the cached snapshot instead of waiting for the
                    // next update.
                    SetInitialValueFromSnapshot(entity);
                    return;
                }

                // A non-equivalent entity replaces the stream: the old stream is stopped first,
                // while already attached entities stay in the list.
                StopStream();
                // When the subclass cannot build subscription data, the entity is not added and no
                // stream is left open.
                if (CreateLsTableSubscriptionData(entity) is not { } data)
                {
                    return;
                }

                _entities.Add(entity);
                // The mock setting is read each time a new stream opens, so a change takes effect
                // at the next opening.
                _isMocked = _mockApiAndLsService.UseOnlyMockedData;
                if (_isMocked)
                {
                    _mockApiAndLsService.SetupMockedLsListener(_userRepository, _mockServerEndpoint.Value, data);
                    // In mock mode the data itself is kept as the handle, so StopStream can hand
                    // it back to the mock service.
                    _subscriptionData = data;
                }
                else
                {
                    _subscriptionData = _streamingClient.AddSubscription(data);
                }
            }
        }

        public void Unsubscribe(TEntity entity)
        {
            lock (_lock)
            {
                // Returns early when the entity wasn't attached or others remain; teardown starts
                // only after the last one leaves.
                if (!_entities.Remove(entity) || _entities.Count > 0)
                {
                    return;
                }
            }

            _taskFactory.Run(async () =>
            {
                // The delay runs outside the lock, and the count is checked again afterwards, so a
                // Subscribe during the wait cancels the teardown.
                await _taskFactory.Delay(_timeSpanProvider.GetTimeSpanFor(TimeSpanType.Half));
                lock (_lock)
                {
                    if (_entities.Count == 0)
                    {
                        // This entity's snapshot ids are dropped before the stream stops, except
                        // entries marked to stay alive.
                        _snapshots.Remove(GetUnsubscribingIds(entity));
                        StopStream();
                    }
                }
            });
        }

        protected abstract void SetInitialValueFromSnapshot(TEntity entity);

        protected abstract void AssignValue(TEntity entity, TChange valueChange);

        protected abstract int[] GetUnsubscribingIds(TEntity entity);

        protected abstract ILsTableSubscriptionData? CreateLsTableSubscriptionData(TEntity subscription);

        protected abstract int GetSnapshotId(TChange change);

        /// <summary>
        /// Stream callback: maps the DTO once and stores it as the snapshot. It then assigns the
        /// change to the given subscription and to every entity equivalent to it.
        /// </summary>
        protected void ValueUpdated(TEntity subscription, TDto dto)
        {
            var change = _mapper.Map<TChange>(dto);
            TEntity[] entities;
            lock (_lock)
            {
                _snapshots.Set(GetSnapshotId(change), change);
                // Matching entities are collected under the lock, and AssignValue then runs
                // outside the lock on that array.
                entities = _entities.Where(e => ReferenceEquals(e, subscription) || e.IsSubscriptionEquivalent(subscription)).ToArray();
            }

            foreach (var entity in entities)
            {
                AssignValue(entity, change);
            }
        }

        private void StopStream()
        {
            // With no open stream this returns at once, which lets Subscribe call it
            // unconditionally.
            if (_subscriptionData == null)
            {
                return;
            }

            if (_isMocked)
            {
                _mockApiAndLsService.RemoveMockedLsListener(_subscriptionData);
            }
            else
            {
                _streamingClient.RemoveSubscription(_subscriptionData);
            }

            _subscriptionData = null;
        }
    }
}
