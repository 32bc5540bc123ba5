/*
 * Drives the default price type screen. A chosen option becomes the saved default in the
 * credentials settings and in the local storage, is left as the sole selected option, and clears
 * the previously selected price type kept by the chart parameter state service. When the screen
 * pauses, the saved default is handed back to that service as the previous price type, but only if
 * its name differs from the last choice made here.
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
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.ViewModels.AppSettings.ChartSettings
{
    [Title("ChartSettingsViewModelSettingsDefaultPriceType")]
    public class PriceTypeOptionsViewModel : OptionsViewModelBase<PriceType>, IPriceTypeOptionsViewModel
    {
        private readonly IChartParameterStateService _chartParameterStateService;
        private readonly ILocalStorageService _localStorageService;
        private readonly IUserRepository _userRepository;
        private PriceType _selectedPriceType;

        public PriceTypeOptionsViewModel(
            IChartParameterStateService chartParameterStateService,
            ILocalStorageService localStorageService,
            IUserRepository userRepository)
        {
        }

        public override void ViewPause()
        {
            var defaultPriceTypeSetting = _credentialsService.CredentialsSettings.DefaultPriceType;
            // Both sides are turned into names before comparing; with no choice made,
            // _selectedPriceType is the enum's default value.
            if (defaultPriceTypeSetting.ToString() != _selectedPriceType.ToString())
            {
                _chartParameterStateService.SetPrevSelectedPriceType(defaultPriceTypeSetting);
            }
        }

        protected override void OnOptionSelected(ISelectableOptionPO<PriceType> selectedOptionPO)
        {
            _selectedPriceType = selectedOptionPO.Value;
            _credentialsService.CredentialsSettings.DefaultPriceType = _selectedPriceType;

            // on the settings screen default price type was changed
            foreach (ISelectableOptionPO<PriceType> chartTypeAndPriceTypeSelectableOptionPo in Options)
                chartTypeAndPriceTypeSelectableOptionPo.IsSelected = false;

            // The loop above deselected all options, so only this one stays marked.
            selectedOptionPO.IsSelected = true;

            _chartParameterStateService.ResetPrevSelectedPriceType();
            _localStorageService.PriceTypeSetting = _selectedPriceType;
        }
    }
}
