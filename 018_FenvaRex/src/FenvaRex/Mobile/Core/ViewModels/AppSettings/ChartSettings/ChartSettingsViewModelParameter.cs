/*
 * Carries an optional chart size, named for refresh, into the chart settings view model; the value
 * may be null.
 */
using FenvaRex.Mobile.Core.Enums.Chart;

namespace FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings
{
  public class ChartSettingsViewModelParameter
  {
    private readonly ChartSize ? _chartForRefresh;

    public ChartSettingsViewModelParameter(ChartSize? chartForRefresh)
    {
      _chartForRefresh = chartForRefresh;
    }

    public ChartSize? ChartForRefresh => _chartForRefresh;
  }
}
