using FenvaRex.Domain.ApiClients;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Shared.Abstractions.Extensions;
using FenvaRex.Mobile.Shared.Abstractions.Threading;
using FenvaRex.Mobile.Shared.Infrastructure.IoC.Container.Extensions;
using FenvaRex.Shared.Logging.Infrastructure;
using Lightstreamer.DotNetStandard.Client;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Endpoints.Mocks;
using SOLRIRO.FenvaRex.Endpoints.Models;
using SOLRIRO.FenvaRex.Endpoints.SimulationsApi;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Mocks.Common.Extensions;
using SOLRIRO.FenvaRex.Mocks.Common.Models;
using SOLRIRO.FenvaRex.Services.Lightstreamer;
using SOLRIRO.FenvaRex.Services.Lightstreamer.CallbackHandlers;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionProvider.Listeners;
using SOLRIRO.Mocks.AppIntegration.Endpoints;
using SOLRIRO.Mocks.AppIntegration.Lightstreamer;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;
using SOLRIRO.Mocks.DataProviders;

namespace SOLRIRO.Mocks.AppIntegration.Services
{
    /// <inheritdoc />
    public class MockApiAndLsService : IMockApiAndLsService
    {
        private readonly IConfigService _configService;
        private readonly IDictionary<string, LsListenerMock> _lsListenerMocks;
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
            UseMocksForV2TradesAndOrders = useOnlyMockedData || useMocksForV2TradesAndOrders;
            UseMocksForSimulations = useMocksForSimulations;
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupMockedLsListener(IUserRepository userRepository, IMockServerEndpoint mockServerEndpoint, ILsTableSubscriptionData lsTableSubscriptionData)
        {
            if (_lsListenerMocks.ContainsKey(lsTableSubscriptionData.BaseSchema))
            {
                LogService.Log.Error($"Subscription for {lsTableSubscriptionData.BaseSchema} has been added already");
                return;
            }
            
            LogService.Log.Info($"Add LS subscription mock for {lsTableSubscriptionData.BaseSchema}");
            
            var mapperSchema = global::Lightstreamer.DotNetStandard.Client.LsAdapterMapper.SchemaMapper.GetSchema(lsTableSubscriptionData.BaseSchema);
            var lsService = ServiceContainer.Instance.Resolve<ILSService>();
            Action<IUpdateInfo> update = updateInfo => global::FenvaRex.Mobile.Shared.Abstractions.Extensions.EventExtensions.FireAndForgetWithoutContinueOnCapturedContext(lsService.PublisherClient.Update(updateInfo));

            var lsListenerMock = new LsListenerMock(lsTableSubscriptionData.ListenerInstance, mapperSchema, update, mockServerEndpoint, userRepository.User.ClientAccountId, UseMocksForSimulations);
            _lsListenerMocks.Add(lsTableSubscriptionData.BaseSchema, lsListenerMock);
        }

        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveMockedLsListener(ILsTableSubscriptionData lsTableSubscriptionData)
        {
            if (_lsListenerMocks.TryGetValue(lsTableSubscriptionData.BaseSchema, out var lsListenerMock))
            {
                lsListenerMock.Dispose();
                _lsListenerMocks.Remove(lsTableSubscriptionData.BaseSchema);
                LogService.Log.Info($"Remove LS subscription mock for {lsTableSubscriptionData.BaseSchema}");
            }
        }
        
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Task WaitForUITestInitialization()
        {
            var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(30));
            var allTask = Task.WhenAny(_taskCompletionSource.Task, Task.Delay(-1, cancellationTokenSource.Token));
            return allTask;
        }
        
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetUITestInitialized(bool enableMocks)
        {
            _taskCompletionSource.TrySetResult(enableMocks);
        }
        
        /// returns true to read response, returns false to continue get data from MaintenancePageUrl
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<bool> TryPingMockServer()
        {
            var cancellationTokenSource = new CancellationTokenSource(TimeSpan.FromSeconds(30));
            
            var allTask = Task.WhenAll(_taskCompletionSource.Task, Task.Delay(-1, cancellationTokenSource.Token));
            var completedTask = await Task.WhenAny(allTask, Task.Delay(TimeSpan.FromSeconds(1)));
            
            return completedTask == _taskCompletionSource.Task;
        }
    }
}
