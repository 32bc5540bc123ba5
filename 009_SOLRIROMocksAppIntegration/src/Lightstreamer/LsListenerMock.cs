/*
 * Feeds mocked Lightstreamer updates to a listener. For supported listener types, the constructor
 * picks a mock-server query and starts a background loop. The loop polls the query, waits five
 * seconds, and hands the decoded ActionDetails to the queue callback together with the schema.
 * Dispose stops the loop and cancels the pending request. A listener with no matching type gets no
 * loop, and IsRunning stays false.
 */
using Anotar.NLog;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using com.lightstreamer.client;
using Newtonsoft.Json;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Mocks.Common.Enums;
using SOLRIRO.FenvaRex.Mocks.Common.Models;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Listeners.Interfaces;

namespace SOLRIRO.Mocks.AppIntegration.Lightstreamer
{
    public partial class LsListenerMock : IDisposable
    {
        private readonly IMockServerEndpoint _mockServerEndpoint;
        private readonly int _clientAccountId;
        /// <summary>
        /// Stays null when the listener type is not matched; that null is the only test for whether
        /// the loop runs.
        /// </summary>
        private readonly Func<CancellationToken, Task<string>> _mockEndpoint;
        private readonly Action<ItemUpdate> _queueUpdateFunc;
        private readonly string _mapperSchema;
        private readonly Type _listenerType;
        private readonly Type[] _mockableListeners =
        {
            typeof(OrdersV2Listener),
            typeof(PositionsV2Listener),
            typeof(OrdersSimulatedV2Listener),
            typeof(PriceAlertListener)
        };
        
        private readonly bool _useMockServerEndpoint;
        private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LsListenerMock(IListenerBase listener, string mapperSchema, Action<ItemUpdate> queueUpdateFunc, IMockServerEndpoint mockServerEndpoint, int clientAccountId, bool isSimulationsMockingEnabled)
        {
            _mockServerEndpoint = mockServerEndpoint;
            _clientAccountId = clientAccountId;
            _queueUpdateFunc = queueUpdateFunc;
            _mapperSchema = mapperSchema;
            _listenerType = listener.GetType();

            if (listener is OrdersV2Listener)
            {
                _mockEndpoint = ct => _mockServerEndpoint.GetLsActions(LightstreamerAdapter.OrdersV2, ct);
            }
            else if (listener is PositionsV2Listener)
            {
                _mockEndpoint = ct => _mockServerEndpoint.GetLsActions(LightstreamerAdapter.PositionsV2, ct);
            }
            else if (listener is OrdersSimulatedV2Listener && isSimulationsMockingEnabled)
            {
                // Simulated orders are polled only when simulation mocking is enabled; otherwise
                // this listener gets no loop.
                _mockEndpoint = ct => _mockServerEndpoint.GetLsActions(LightstreamerAdapter.OrdersSimulatedV2, ct);
            }
            else if (listener is PriceAlertListener)
            {
                _mockEndpoint = ct => _mockServerEndpoint.GetLsActions(LightstreamerAdapter.PriceAlerts, ct);
            }

            _useMockServerEndpoint = _mockEndpoint != null;
            IsRunning = _useMockServerEndpoint;
            if (IsRunning)
            {
                // The loop starts inside the constructor, so the listener should already be
                // started when this object is created.
                RunLoop();
            }
        }

        public bool IsRunning { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        public void Dispose()
        {
            IsRunning = false;
            // Cancelling ends an in-flight mock request, and the resulting
            // OperationCanceledException becomes a null action. The five-second delay is not tied
            // to this token, so a loop that is already waiting can make one more queue call before
            // it sees IsRunning false.
            _cancellation.Cancel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunLoop()
        {
            var waitingForMockEndpointDelay = TimeSpan.FromSeconds(5);
            // The task is not stored or awaited. An exception that GetActionAsync does not catch,
            // such as a JSON parse error from the deserializer, ends the loop for this listener
            // without reaching any caller.
            Task.Run(async () =>
            {
                LogTo.Info("Listener {0} start loop for endpoint {1} mocking", _listenerType.ToString(), _useMockServerEndpoint ? "IMockServerEndpoint" : "V2 API");

                while (IsRunning)
                {
                    var actionToSend = await GetActionAsync();
                    await Task.Delay(waitingForMockEndpointDelay);
                    // The action is null after a blank response or a caught error, and it is still
                    // passed on to InvokeIfNotNull.
                    _queueUpdateFunc.InvokeIfNotNull(mapperSchema: _mapperSchema, actionDetails: actionToSend);
                }
            });
        }

        private async Task<ActionDetails> GetActionAsync()
        {
            try
            {
                var text = await _mockEndpoint(_cancellation.Token);
                // Blank or whitespace text gives null instead of being deserialized.
                return string.IsNullOrWhiteSpace(text) ? null : JsonConvert.DeserializeObject<ActionDetails>(text);
            }
            catch (Exception e) when (e is System.Net.Http.HttpRequestException or Refit.ApiException or Refit.ApiRequestException or OperationCanceledException)
            {
                // Network, Refit and cancellation failures become a null action, so the loop keeps
                // polling.
                return null;
            }
        }
    }
}
