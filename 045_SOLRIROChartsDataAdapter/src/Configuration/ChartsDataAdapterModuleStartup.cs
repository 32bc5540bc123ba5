/*
 * Registers the chart data adapters, the market chart data service and the chart transactions
 * service in a DryIoc container, each as the implementation of its interface.
 */
using System.Diagnostics.CodeAnalysis;
using DryIoc;
using JetBrains.Annotations;
using SOLRIRO.Charts.DataAdapter;
using SOLRIRO.Charts.DataAdapter.Adapters;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Charts.DataAdapter.Services;

namespace SOLRIRO.Charts.DataAdapter.Configuration;

[ExcludeFromCodeCoverage]
[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
public static class ChartsDataAdapterModuleStartup
{
    /// <summary>
    /// Each registration passes no reuse argument, so it takes DryIoc's default reuse, which is
    /// transient unless the container was built with another default.
    /// </summary>
    public static void AddChartsDataAdapter(this IContainer container)
    {
        container.Register<IGetAllOrdersAndPositionsChartDataForExtendedAdapter, GetAllOrdersAndPositionsChartDataForExtendedAdapter>();
        container.Register<IGetAllOrdersAndPositionsChartDataForSimpleAdapter, GetAllOrdersAndPositionsChartDataForSimpleAdapter>();
        container.Register<ICustomSourceChartDataAdapter, CustomSourceChartDataAdapter>();
        container.Register<IMarketChartDataService, MarketChartDataService>();
        container.Register<IChartTransactionsService, ChartTransactionsService>();
    }
}
