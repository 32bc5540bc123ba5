/*
 * Adapter contract for an extended chart bound to the market given to SetMarket.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;

public interface IGetAllOrdersAndPositionsChartDataForExtendedAdapter : IChartDataAdapter
{
    void SetMarket(IMarket market);
}
