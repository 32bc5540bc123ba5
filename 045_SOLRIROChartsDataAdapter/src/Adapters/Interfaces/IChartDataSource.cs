/*
 * Supplies orders, positions and market precision for a custom chart; positions receive a callback
 * giving each position's latest PnL, or null.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Domain.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Values;

namespace SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;

public interface IChartDataSource
{
    IList<IChartOrder> GetChartOrders();
    int GetMarketPrecision();

    IList<IChartPosition> GetChartPositions(
        Func<PositionId, Money?> pnlProvider);
}
