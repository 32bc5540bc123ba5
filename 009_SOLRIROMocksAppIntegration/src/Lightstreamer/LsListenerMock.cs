using Anotar.NLog;
using FenvaRex.Mobile.Shared.Abstractions;
using FenvaRex.Shared.Logging.Extensions;
using FenvaRex.Shared.Logging.Infrastructure;
using Lightstreamer.DotNetStandard.Client;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Mocks.Common.Models;
using SOLRIRO.FenvaRex.Services.Lightstreamer;
using SOLRIRO.FenvaRex.Services.Lightstreamer.CallbackHandlers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.CallbackHandlers.Events;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionProvider.Listeners;

namespace SOLRIRO.Mocks.AppIntegration.Lightstreamer
{
    public partial class LsListenerMock
    {
        private readonly IMockServerEndpoint _mockServerEndpoint;
        private readonly int _clientAccountId;
        private readonly Func<CancellationToken, Task<string>> _mockEndpoint;
        private readonly Action<IUpdateInfo> _queueUpdateFunc;
        private readonly string _mapperSchema;
        private readonly Type _listenerType;
        private readonly Type[] _mockableListeners =
        {
            typeof(IAccountMarginListener),
            typeof(IAccountOrdersListener),
            typeof(IAccountPositionsListener),
            typeof(IAccountCashTransactionSummaryListener),
            typeof(IPricesListener)
        };
        
        private readonly bool _useMockServerEndpoint;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LsListenerMock(object listener, string mapperSchema, Action<IUpdateInfo> queueUpdateFunc, IMockServerEndpoint mockServerEndpoint, int clientAccountId, bool isSimulationsMockingEnabled)
        {
            _mockServerEndpoint = mockServerEndpoint;
            _clientAccountId = clientAccountId;
            _queueUpdateFunc = queueUpdateFunc;
            _mapperSchema = mapperSchema;
            _listenerType = listener.GetType();

            try
            {
                if (listener is IAccountMarginListener accountMarginListener)
                {
                    _mockEndpoint = ct => _mockServerEndpoint.GetMarginForClientAccountAsync<ApiMarginData>(clientAccountId, ct).WithCutOff(TimeSpan.FromMilliseconds(50), ct);
                    var callback = new AccountMarginHandler(accountMarginListener);
                    accountMarginListener.OnUpdate = i => callback.OnUpdate(i);
                }
                if (listener is IAccountOrdersListener accountOrderListener)
                {
                    _mockEndpoint = ct => _mockServerEndpoint.GetOrdersForClientAccountAsync(clientAccountId, ct).WithCutOff(TimeSpan.FromMilliseconds(50), ct);
                    var callback = new AccountOrdersHandler(accountOrderListener);
                    accountOrderListener.PropertyChanged += (sender, args) => callback.OnOrdersReceived(sender, args as OrderEventArgs);
                }
                else if (listener is IAccountPositionsListener accountPositionListener)
                {
                    _mockEndpoint = ct => _mockServerEndpoint.GetTradesForClientAccountAsync(clientAccountId, ct).WithCutOff(TimeSpan.FromMilliseconds(50), ct);
                    var callback = new AccountPositionsHandler(accountPositionListener);
                    accountPositionListener.PropertyChanged += (sender, args) => callback.OnPositionsReceived(sender, args as PositionsEventArgs);
                }
                else if (listener is IAccountCashTransactionSummaryListener cashTransactionSummaryListener)
                {
                    _mockEndpoint = ct => _mockServerEndpoint.GetCashTransactionSummaryForClientAccountAsync(clientAccountId, ct).WithCutOff(TimeSpan.FromMilliseconds(50), ct);
                    var callback = new AccountCashTransactionSummaryHandler(cashTransactionSummaryListener);
                    cashTransactionSummaryListener.PropertyChanged += (sender, args) => callback.OnCashTransactionSummariesReceived(sender, args as CashTransactionSummaryEventArgs);
                }
                else if (listener is IPricesListener pricesListener && !isSimulationsMockingEnabled)
                {
                    SimulationsApiMockReplayData.StartLoadingPricesReplayData();
                }
            }
            catch (MockReplayMessageOutOfRangeException e)
            {
                _mockEndpoint = null;
                LogTo.Error(e, e.Message);
            }
        }

        public bool IsRunning { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunLoop()
        {
            var waitingForMockEndpointDelay = TimeSpan.FromSeconds(5);
            Task.Run(async () =>
            {
                LogTo.Info("Listener {0} start loop for endpoint {1} mocking", _listenerType.ToString(), _useMockServerEndpoint ? "IMockServerEndpoint" : "V2 API");

                while (IsRunning)
                {
                    var actionToSend = await GetActionAsync();
                    await Task.Delay(waitingForMockEndpointDelay);
                    _queueUpdateFunc.InvokeIfNotNull(mapperSchema: _mapperSchema, actionDetails: actionToSend);
                }
            });
        }
    }
}
