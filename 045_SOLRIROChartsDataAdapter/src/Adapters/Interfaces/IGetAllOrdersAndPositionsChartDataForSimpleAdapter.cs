/*
 * Adapter contract for a simple chart bound to the market given to SetMarket.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;

public interface IGetAllOrdersAndPositionsChartDataForSimpleAdapter : IChartDataAdapter
{
    void SetMarket(IMarket market);
}
