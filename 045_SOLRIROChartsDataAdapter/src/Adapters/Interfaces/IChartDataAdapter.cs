/*
 * Contract for adapters that rebuild chart data on request and switch their observers.
 */
namespace SOLRIRO.Charts.DataAdapter.Adapters.Interfaces;

public interface IChartDataAdapter
{
    void ScheduleChartUpdate();

    void AttachObservers();

    void DetachObservers();
}
