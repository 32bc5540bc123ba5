/*
 * Backs the screen for choosing the default chart type. Selecting an option writes it to the
 * credentials settings and the local storage, marks it as the only selected option and resets the
 * remembered previous chart type. Pausing the screen records the saved default as the previous
 * chart type when it differs from the last selection made here.
 */
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Contexts.Markets.Interfaces;
using FenvaRex.Mobile.Core.Models.TradingLogic.ExecuteOrder.RequestResult.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.Abstractions;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings.Interfaces;
using FenvaRex.Domain.Enums.Chart;

namespace FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings
{
    [Title("ChartSettingsViewModelSettingsDefaultChartType")]
    public class ChartTypeOptionsViewModel : OptionsViewModelBase<ChartType>, IChartTypeOptionsViewModel
    {
        private readonly IChartParameterStateService _chartParameterStateService;
        private readonly ILocalStorageService _localStorageService;
        private ChartType _selectedChartType;

        public ChartTypeOptionsViewModel(
            IChartParameterStateService chartParameterStateService,
            ILocalStorageService localStorageService)
        {
        }

        public override void ViewPause()
        {
            var defaultChartTypeSetting = _credentialsService.CredentialsSettings.DefaultChartType;
            // Compares enum names; if no option was picked while the screen was open,
            // _selectedChartType holds the enum's default value, so any other saved default is
            // recorded.
            if (defaultChartTypeSetting.ToString() != _selectedChartType.ToString())
            {
                _chartParameterStateService.SetPrevSelectedChartType(defaultChartTypeSetting);
            }
        }

        protected override void OnOptionSelected(ISelectableOptionPO<ChartType> selectedOptionPO)
        {
            _selectedChartType = selectedOptionPO.Value;
            _credentialsService.CredentialsSettings.DefaultChartType = _selectedChartType;
            // on the settings screen default chart type was changed
            foreach (ISelectableOptionPO<ChartType> chartTypeAndPriceTypeSelectableOptionPo in Options)
                chartTypeAndPriceTypeSelectableOptionPo.IsSelected = false;

            // Every option was cleared just above, so this leaves exactly one option selected.
            selectedOptionPO.IsSelected = true;

            _chartParameterStateService.ResetPrevSelectedChartType();
            _localStorageService.ChartTypeSetting = _selectedChartType;
        }
    }
}
