/*
 * Options screen for the default chart type. The base screen shows the options with the stored
 * ChartTypeSetting preselected. OnOptionSelected records the user's pick in a field, and ViewPause
 * writes that field through IChartParameterStateService. Selecting an option saves nothing by
 * itself; the value reaches storage only when the view pauses.
 */
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.Abstractions;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.ViewModels.ChartSettings;

[Title("ChartSettingsViewModelSettingsDefaultChartType")]
public class ChartTypeOptionsViewModel : OptionsViewModelBase<ChartType>
{
    private readonly IChartParameterStateService _chartParameterStateService;
    private readonly ILocalStorageService _localStorageService;
    /// <summary>
    /// Holds the latest pick until ViewPause; it is not loaded from storage.
    /// </summary>
    private ChartType _selectedChartType;

    public ChartTypeOptionsViewModel(IChartParameterStateService chartParameterStateService, ILocalStorageService localStorageService)
    {
        _chartParameterStateService = chartParameterStateService;
        _localStorageService = localStorageService;
    }

    public override void ViewPause()
    {
        // Saved before the base pause logic runs.
        _chartParameterStateService.SaveChartTypeInSettings(_selectedChartType);

        base.ViewPause();
    }

    protected override void OnOptionSelected(ISelectableOptionPO<ChartType> selectedOptionPO)
    {
        _selectedChartType = selectedOptionPO.Option;
    }

    protected override ChartType GetSelectedOption()
    {
        return _localStorageService.ChartTypeSetting;
    }
}
