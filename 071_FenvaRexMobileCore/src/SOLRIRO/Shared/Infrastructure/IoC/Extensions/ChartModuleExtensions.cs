using System;
using DryIoc;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.Application.Services;
using SOLRIRO.Charts.Application.Storages;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;
using SOLRIRO.Charts.Infrastructure.Storage;

namespace SOLRIRO.Shared.Infrastructure.IoC.Extensions
{
    /// <summary>Registrations of the charts module that the convention cannot make.</summary>
    public static class ChartModuleExtensions
    {
        /// <summary>
        /// The charts: each chart view model (one per size, the web page it drives is one), the set of them and the
        /// locator that hands them out are single instances, taken from the module's assemblies; so is the knockout net
        /// position id calculator, which has no interface for the convention to register it under.
        /// </summary>
        public static void AddChartFactoryModule(this IContainer container, ChartFactoryModuleConfig config)
        {
            container.RegisterMany(config.Assemblies, IsChartService, Reuse.Singleton);
            container.Register<KnockoutUniqueNetPositionIdCalculator>(Reuse.Singleton);
        }

        /// <summary>The charts' stored settings (shown positions and orders, default chart type) as one instance.</summary>
        public static void AddChartStoreModule(this IContainer container) =>
            container.Register<IChartsStorage, ChartsStorage>(Reuse.Singleton);

        /// <summary>Gives the locator the chart view models it hands out.</summary>
        public static IChartViewModelLocator Build(this IChartViewModelLocator locator, IChartsViewModels viewModels)
        {
            (locator as IInjector<IMarketSimpleChartViewModel>)?.Inject(viewModels.Simple);
            (locator as IInjector<IMarketExtendedChartViewModel>)?.Inject(viewModels.Extended);
            return locator;
        }

        private static bool IsChartService(Type service) =>
            service == typeof(IChartViewModelLocator) || service == typeof(IChartsViewModels)
            || (service.IsInterface && service != typeof(IMarketChartViewModelBase) && typeof(IMarketChartViewModelBase).IsAssignableFrom(service));
    }
}
