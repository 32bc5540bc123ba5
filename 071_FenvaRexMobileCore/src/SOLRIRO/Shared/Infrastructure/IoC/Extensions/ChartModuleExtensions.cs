/*
 * Registers chart view models, their locator and the chart storage as singletons in a DryIoc
 * container, and hands the simple and extended chart view models to a locator.
 * AddChartFactoryModule scans the configured assemblies and AddChartStoreModule adds the storage.
 */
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
    public static class ChartModuleExtensions
    {
        public static void AddChartFactoryModule(this IContainer container, ChartFactoryModuleConfig config)
        {
            // RegisterMany registers each implementation type found in the assemblies under those
            // of its service types that IsChartService accepts.
            container.RegisterMany(config.Assemblies, IsChartService, Reuse.Singleton);
            container.Register<KnockoutUniqueNetPositionIdCalculator>(Reuse.Singleton);
        }

        public static void AddChartStoreModule(this IContainer container) =>
            container.Register<IChartsStorage, ChartsStorage>(Reuse.Singleton);

        /// <summary>
        /// Injects only through the injector interfaces the locator implements; the
        /// null-conditional calls skip any it lacks. Returns the same locator so calls can be
        /// chained.
        /// </summary>
        public static IChartViewModelLocator Build(this IChartViewModelLocator locator, IChartsViewModels viewModels)
        {
            (locator as IInjector<IMarketSimpleChartViewModel>)?.Inject(viewModels.Simple);
            (locator as IInjector<IMarketExtendedChartViewModel>)?.Inject(viewModels.Extended);
            return locator;
        }

        /// <summary>
        /// Accepts the locator and view-model container interfaces, plus interfaces deriving from
        /// IMarketChartViewModelBase but not the base itself, so each view model is registered
        /// under its specific interfaces.
        /// </summary>
        private static bool IsChartService(Type service) =>
            service == typeof(IChartViewModelLocator) || service == typeof(IChartsViewModels)
            || (service.IsInterface && service != typeof(IMarketChartViewModelBase) && typeof(IMarketChartViewModelBase).IsAssignableFrom(service));
    }
}
