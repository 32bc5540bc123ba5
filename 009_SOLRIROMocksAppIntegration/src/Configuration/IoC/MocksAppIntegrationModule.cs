/*
 * Registers the app-integration mock services in a DryIoc container: the config service, the
 * shared mock-switch service, and mock versions of the withdrawal-limit client, the
 * trades-and-orders endpoint and the simulation trade API. Only registration happens here. The
 * trades endpoint mock reads static state that only TradesAndOrdersEndpointMockBase.Setup fills,
 * and this module registers no initializer that calls Setup.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Domain.ApiClients.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Indigo.Domain.ApiClients.Concrete.TradeApi;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Shared.Infrastructure.IoC.Container.Extensions;
using DryIoc;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.FenvaRex.Mocks.DataProviders.V2.ApiClients.SimulationTradeApi;
using SOLRIRO.FenvaRex.Services.Lightstreamer.LsTableSubscriptionData.Interfaces;
using SOLRIRO.Mocks.AppIntegration.Endpoints;
using SOLRIRO.Mocks.AppIntegration.Services;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;
using SOLRIRO.MobileMobile.Domain.Repositories.Concrete;
using SOLRIRO.Shared.Infrastructure.IoC;
using FenvaRex.Mobile.Core.Services.Config;

namespace SOLRIRO.Mocks.AppIntegration.Configuration.IoC
{
    public class MocksAppIntegrationModule : IModule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(IContainer container)
        {
            container.RegisterUnlessRegistered<IConfigService, ConfigService>();
            // One shared instance matters here, because MockApiAndLsService holds the mock flags,
            // the listener dictionary and the UI-test completion source.
            container.RegisterSingleton<IMockApiAndLsService, MockApiAndLsService>();
            container.RegisterSingleton<IWithdrawalLimitApiClient, WithdrawalLimitApiClientMock>();
            
            container.RegisterSingleton<ITradesAndOrdersEndpoint, TradesAndOrdersEndpointMock>();
            
            container.RegisterSingleton<ISimulationTradeApi, SimulationTradeApiMock>();
        }
    }
}
