/*
 * Binds the market adapter to a simple chart view model and exposes it through the simple adapter
 * interface. It adds no behaviour of its own. The constructor takes the view model before
 * chartTransactionsService and forwards it to the base in the base's own order.
 */
using FenvaRex.Domain.Pools.Interfaces;
using SOLRIRO.Charts.Contracts.ViewModels.Charts;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Charts.DataAdapter.Services;
using SOLRIRO.Portfolio.Contracts.Observers;

namespace SOLRIRO.Charts.DataAdapter.Adapters;

internal class GetAllOrdersAndPositionsChartDataForSimpleAdapter(
    IOpenPositionsPool openPositionsPool,
    IActiveOrdersPool activeOrdersPool,
    IMarketChartDataService marketChartDataService,
    IPnLObserver pnLObserver,
    IMarketSimpleChartViewModel marketSimpleChartViewModel,
    IChartTransactionsService chartTransactionsService) :
    GetAllOrdersAndPositionsChartDataAdapter(
        openPositionsPool,
        activeOrdersPool,
        marketChartDataService,
        marketSimpleChartViewModel,
        pnLObserver,
        chartTransactionsService),
    IGetAllOrdersAndPositionsChartDataForSimpleAdapter,IChartDataAdapter;
