/*
 * Options screen for the default chart time frame. It preselects the stored TimeFrameSetting and
 * keeps the user's pick in a field. ViewPause writes that pick through
 * IChartParameterStateService, so nothing is stored on selection alone.
 */
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.Abstractions;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.ViewModels.ChartSettings;

[Title("ChartSettingsViewModelSettingsDefaultTimeFrame")]
public class TimeFrameOptionsViewModel : OptionsViewModelBase<TimeFrame>
{
    private readonly IChartParameterStateService _chartParameterStateService;
    private readonly ILocalStorageService _localStorageService;
    /// <summary>
    /// Latest pick, held until ViewPause saves it.
    /// </summary>
    private TimeFrame _selectedTimeFrame;

    public TimeFrameOptionsViewModel(IChartParameterStateService chartParameterStateService, ILocalStorageService localStorageService)
    {
        _chartParameterStateService = chartParameterStateService;
        _localStorageService = localStorageService;
    }

    public override void ViewPause()
    {
        // Saved before the base pause logic runs.
        _chartParameterStateService.SaveTimeFrameInSettings(_selectedTimeFrame);

        base.ViewPause();
    }

    protected override void OnOptionSelected(ISelectableOptionPO<TimeFrame> selectedOptionPO)
    {
        _selectedTimeFrame = selectedOptionPO.Option;
    }

    protected override TimeFrame GetSelectedOption()
    {
        return _localStorageService.TimeFrameSetting;
    }
}
