/*
 * Holds the mock switches and the Lightstreamer listener mocks, one per schema. Initialize sets
 * the flags that the endpoint mocks and LsListenerMock read. SetupMockedLsListener marks a
 * subscription's listener as mocked, starts it and attaches an LsListenerMock keyed by schema;
 * RemoveMockedLsListener undoes these steps in reverse order. A TaskCompletionSource links UI-test
 * start-up: SetUITestInitialized completes it, and the two wait methods race it against timeouts.
 */
using Anotar.NLog;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.Mocks.AppIntegration.Lightstreamer;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;

namespace SOLRIRO.Mocks.AppIntegration.Services
{
    /// <inheritdoc />
    public class MockApiAndLsService : IMockApiAndLsService
    {
        private readonly IConfigService _configService;
        /// <summary>
        /// Holds one mock per subscription schema; the key check prevents two polling loops from
        /// being attached to one listener.
        /// </summary>
        private readonly IDictionary<string, LsListenerMock> _lsListenerMocks;
        /// <summary>
        /// Completed at most once, by SetUITestInitialized.
        /// </summary>
        private readonly TaskCompletionSource<bool> _taskCompletionSource = new TaskCompletionSource<bool>();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MockApiAndLsService(IConfigService configService)
        {
            _configService = configService;
            _lsListenerMocks = new Dictionary<string, LsListenerMock>();
        }

        /// <inheritdoc />
        public bool UseOnlyMockedData { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        /// <inheritdoc />
        public bool UseMocksForV2TradesAndOrders { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        /// <inheritdoc />
        public bool UseMocksForSimulations { get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        /// <inheritdoc />
        public bool CanResolveEndpoints { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(bool useOnlyMockedData, bool useMocksForV2TradesAndOrders, bool useMocksForSimulations)
        {
            UseOnlyMockedData = useOnlyMockedData;
            // Using only mocked data forces V2 mocking on but leaves simulation mocking as passed.
            // For example, (true, false, false) gives V2 true and simulations false.
            UseMocksForV2TradesAndOrders = useOnlyMockedData || useMocksForV2TradesAndOrders;
            UseMocksForSimulations = useMocksForSimulations;
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupMockedLsListener(IUserRepository userRepository, IMockServerEndpoint mockServerEndpoint, ILsTableSubscriptionData lsTableSubscriptionData)
        {
            // A repeated schema is logged and ignored, leaving the existing mock and listener as
            // they are.
            if (_lsListenerMocks.ContainsKey(lsTableSubscriptionData.Schema))
            {
                LogTo.Error($"Subscription for {lsTableSubscriptionData.Schema} has been added already");
                return;
            }
            
            LogTo.Info($"Add LS subscription mock for {lsTableSubscriptionData.Schema}");

            // The listener takes mocked updates only (OnMockedUpdate), fed by the mock from the mock server.
            var listener = lsTableSubscriptionData.UpdatesListener;
            // The listener is marked mocked and started before the LsListenerMock exists, because
            // that constructor starts polling at once.
            listener.SetIsListenerMocked(true);
            listener.StartUpdates();
            // The current user's client account id is read now, so GetUser must return a user. The
            // simulation flag is fixed at its value at this moment.
            var lsListenerMock = new LsListenerMock(listener, listener.Schema, listener.OnMockedUpdate, mockServerEndpoint, userRepository.GetUser().CurrentClientAccountId, UseMocksForSimulations);
            _lsListenerMocks.Add(lsTableSubscriptionData.Schema, lsListenerMock);
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveMockedLsListener(ILsTableSubscriptionData lsTableSubscriptionData)
        {
            // Unknown schemas are ignored. The mock is disposed first so that no further updates
            // are queued while the listener is stopped and unmarked.
            if (_lsListenerMocks.TryGetValue(lsTableSubscriptionData.Schema, out var lsListenerMock))
            {
                lsListenerMock.Dispose();
                lsTableSubscriptionData.UpdatesListener.StopUpdates();
                lsTableSubscriptionData.UpdatesListener.SetIsListenerMocked(false);
                _lsListenerMocks.Remove(lsTableSubscriptionData.Schema);
                LogTo.Info($"Remove LS subscription mock for {lsTableSubscriptionData.Schema}");
            }
        }
        
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task WaitForUITestInitialization()
        {
            var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(30));
            // Completes when SetUITestInitialized has run or after 30 seconds, whichever comes
            // first. The timeout cancels the endless delay, and WhenAny completes without throwing
            // on that cancellation, so callers cannot tell the two outcomes apart from this task.
            var allTask = Task.WhenAny(_taskCompletionSource.Task, Task.Delay(-1, cancellationTokenSource.Token));
            return allTask;
        }
        
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUITestInitialized(bool enableMocks)
        {
            // TrySetResult stops a second call from throwing; only the first value is stored.
            _taskCompletionSource.TrySetResult(enableMocks);
        }
        
        /// returns true to read response, returns false to continue get data from MaintenancePageUrl
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<bool> TryPingMockServer()
        {
            var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(30));
            
            var allTask = Task.WhenAny(_taskCompletionSource.Task, Task.Delay(-1, cancellationTokenSource.Token));
            // Gives the signal one second to arrive; the 30-second timer cannot fire within that
            // time.
            var completedTask = await Task.WhenAny(allTask, Task.Delay(TimeSpan.FromSeconds(1)));
            
            // True only when the signal completed first, which means SetUITestInitialized ran
            // before or within that second. For example, if no call has been made, the result is
            // false after one second.
            return completedTask == allTask && allTask.Result == _taskCompletionSource.Task;
        }
    }
}
