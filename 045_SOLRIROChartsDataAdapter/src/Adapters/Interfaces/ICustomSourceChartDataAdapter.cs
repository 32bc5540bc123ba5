/*
 * Adapter whose chart data is pulled from a source set by the caller.
 */
namespace SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;

public interface ICustomSourceChartDataAdapter : IChartDataAdapter
{
    void SetSource(IChartDataSource dataSource);
}
