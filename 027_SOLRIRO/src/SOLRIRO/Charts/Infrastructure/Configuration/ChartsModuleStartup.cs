/*
 * Extends a DryIoc container to wire up the charts module. It builds a factory-module
 * configuration from the three charts assemblies, adds the chart factory module and then the chart
 * store module, and finally registers a delegate for the view-model locator.
 */
using System.Diagnostics.CodeAnalysis;
using DryIoc;
using SOLRIRO.Charts.Application.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using SOLRIRO.Shared.Infrastructure.IoC.Extensions;

namespace SOLRIRO.Charts.Infrastructure.Configuration
{
    [ExcludeFromCodeCoverage]
    public static class ChartsModuleStartup
    {
        public static void AddChartsModule(this IContainer container)
        {
            var config = new ChartFactoryModuleConfig(ChartsModuleAssemblies.Contracts,
                ChartsModuleAssemblies.Infrastructure, ChartsModuleAssemblies.Application);
            container.AddChartFactoryModule(config);
            container.AddChartStoreModule();
            // At resolve time the delegate resolves IChartsViewModels from the resolver context
            // and hands it to the locator's Build method.
            container.RegisterDelegate<IChartViewModelLocator, IResolverContext>(
                (locator, context) => locator.Build(context.Resolve<IChartsViewModels>()));
        }
    }
}
