/*
 * Binds the market adapter to an extended chart view model and exposes it through the extended
 * adapter interface. It adds no behaviour of its own. Its constructor takes
 * chartTransactionsService before pnLObserver, so the arguments are reordered when passed to the
 * base.
 */
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;
using SOLRIRO.Charts.DataAdapter.Services;
using SOLRIRO.Portfolio.Contracts.Observers;

namespace SOLRIRO.Charts.DataAdapter.Adapters;

internal class GetAllOrdersAndPositionsChartDataForExtendedAdapter(
    IOpenPositionsPool openPositionsPool,
    IActiveOrdersPool activeOrdersPool,
    IMarketChartDataService marketChartDataService,
    IChartTransactionsService chartTransactionsService,
    IPnLObserver pnLObserver,
    IMarketExtendedChartViewModel marketExtendedChartViewModel) :
    GetAllOrdersAndPositionsChartDataAdapter(
        openPositionsPool,
        activeOrdersPool,
        marketChartDataService,
        marketExtendedChartViewModel,
        pnLObserver,
        chartTransactionsService),
    IGetAllOrdersAndPositionsChartDataForExtendedAdapter,IChartDataAdapter;
