/*
 * Options screen for the default price type. It follows the same pattern as the other chart option
 * screens: the stored PriceTypeSetting is preselected, picks are held in a field, and ViewPause
 * saves them through IChartParameterStateService. It also narrows the offered options according to
 * the current user.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.PresentationObjects.Settings;
using FenvaRex.Mobile.Core.PresentationObjects.Settings.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.AppSettings.Abstractions;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Application.ViewModels.ChartSettings;

[Title("ChartSettingsViewModelSettingsDefaultPriceType")]
public class PriceTypeOptionsViewModel : OptionsViewModelBase<PriceType>
{
    private readonly IChartParameterStateService _chartParameterStateService;
    private readonly ILocalStorageService _localStorageService;
    private readonly IUserRepository _userRepository;
    /// <summary>
    /// Latest pick, written to storage only in ViewPause.
    /// </summary>
    private PriceType _selectedPriceType;

    public PriceTypeOptionsViewModel(IChartParameterStateService chartParameterStateService, ILocalStorageService localStorageService, IUserRepository userRepository)
    {
        _chartParameterStateService = chartParameterStateService;
        _localStorageService = localStorageService;
        _userRepository = userRepository;
    }

    public override void ViewPause()
    {
        _chartParameterStateService.SavePriceTypeInSettings(_selectedPriceType);

        base.ViewPause();
    }

    protected override void OnOptionSelected(ISelectableOptionPO<PriceType> selectedOptionPO)
    {
        _selectedPriceType = selectedOptionPO.Option;
    }

    protected override PriceType GetSelectedOption()
    {
        return _localStorageService.PriceTypeSetting;
    }

    protected override IEnumerable<SelectableOptionPO<PriceType>> GetOptions()
    {
        // CreateOptions supplies one option per PriceType value, and the list is then filtered
        // below.
        var options = SelectableOptionPO<PriceType>.CreateOptions();

        // Mid is hidden only when a user can be read and is a cash equity user; if TryGetUser
        // fails, every option from CreateOptions is shown.
        if (_userRepository.TryGetUser(out var user) && user.IsCashEquityUser)
        {
            // Deferred Where, so filtering happens when the base enumerates the result.
            return options.Where(x => x.Option != PriceType.Mid);
        }

        return options;
    }
}
