/*
 * Loads chart data for one market, using a callback that returns a position's cached PnL, or null
 * when none is known.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Values;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.DataAdapter.Services;

internal interface IMarketChartDataService
{
    Task<ChartData> GetData(MarketId marketId, Func<PositionId, Money?> positionPnLProvider);
}
