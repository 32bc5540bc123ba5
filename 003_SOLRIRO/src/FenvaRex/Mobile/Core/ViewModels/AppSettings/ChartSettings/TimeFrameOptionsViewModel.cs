/*
 * Runs the default time frame screen. Picking an option stores it as the default time frame in the
 * credentials settings and the local storage, leaves it as the single selected option, and resets
 * the previous time frame kept by the chart parameter state service. On pause the saved default is
 * always passed to that service as the previous time frame.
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
    [Title("ChartSettingsViewModelSettingsDefaultTimeFrame")]
    public class TimeFrameOptionsViewModel : OptionsViewModelBase<TimeFrame>, ITimeFrameOptionsViewModel
    {
        private readonly IChartParameterStateService _chartParameterStateService;
        private readonly ILocalStorageService _localStorageService;
        private TimeFrame _selectedTimeFrame;

        public TimeFrameOptionsViewModel(
            IChartParameterStateService chartParameterStateService,
            ILocalStorageService localStorageService)
        {
        }

        public override void ViewPause()
        {
            // Unlike the chart type and price type screens, no comparison with the last selection
            // is made here, so the saved default is recorded on every pause, even when nothing was
            // chosen.
            var selectedTimeFrame = _credentialsService.CredentialsSettings.DefaultTimeFrame;

            _chartParameterStateService.SetPrevSelectedTimeFrame(selectedTimeFrame);
        }

        protected override void OnOptionSelected(ISelectableOptionPO<TimeFrame> selectedOptionPO)
        {
            _selectedTimeFrame = selectedOptionPO.Value;
            _credentialsService.CredentialsSettings.DefaultTimeFrame = _selectedTimeFrame;

            // on the settings screen default time frame was changed
            foreach (ISelectableOptionPO<TimeFrame> chartTypeAndPriceTypeSelectableOptionPo in Options)
                chartTypeAndPriceTypeSelectableOptionPo.IsSelected = false;


            selectedOptionPO.IsSelected = true;
            _chartParameterStateService.ResetPrevSelectedTimeFrame();
            _localStorageService.TimeFrameSetting = _selectedTimeFrame;
        }
    }
}
