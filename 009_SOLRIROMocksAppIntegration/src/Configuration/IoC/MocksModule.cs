/*
 * Registers the general mock services in a DryIoc container, putting a mock REST client factory
 * and the trades-and-orders endpoint mock alongside the shared config and mock-switch services.
 */
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Shared.Infrastructure.IoC.Container.Extensions;
using DryIoc;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders;
using SOLRIRO.Mocks.AppIntegration.Endpoints;
using SOLRIRO.Mocks.AppIntegration.Endpoints.Base;
using SOLRIRO.Mocks.AppIntegration.Services;
using SOLRIRO.Mocks.AppIntegration.Services.Interfaces;
using SOLRIRO.Shared.Infrastructure.IoC;
using SOLRIRO.FenvaRex.Core.Factories.Interfaces;
using SOLRIRO.Mocks.DataProviders.Endpoints;
using FenvaRex.Mobile.Core.Services.Config;

namespace SOLRIRO.Mocks.AppIntegration.Configuration.IoC
{
    public class MocksModule : IModule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(IContainer container)
        {
            container.RegisterUnlessRegistered<IConfigService, ConfigService>();
            container.RegisterSingleton<IMockApiAndLsService, MockApiAndLsService>();
            container.RegisterSingleton<IRestClientFactory, RestClientFactoryMock>();
            
            container.RegisterSingleton<ITradesAndOrdersEndpoint, TradesAndOrdersEndpointMock>();
            // DryIoc runs this initializer when ITradesAndOrdersEndpoint is resolved. It ignores
            // the endpoint instance and fills the static FenvaRexService and MockApiAndLsService
            // of the mock base class, which every endpoint mock call reads, so resolving the
            // endpoint through this module is what makes those calls usable.
            container.RegisterInitializer<ITradesAndOrdersEndpoint>((endpoint, context) =>
            {
                TradesAndOrdersEndpointMockBase.Setup(context.Resolve<IFenvaRexService>(), context.Resolve<IMockApiAndLsService>());
            });
        }
    }
}
