/*
 * Exposes the price type, chart type and time frame settings, each of which has two slots in the
 * charts storage: one for cash-equity users and one for everyone else. Every get and set asks the
 * user repository whether a cash-equity user is logged in and uses the matching slot. The same
 * property therefore reads a different value after the login type changes, and a value set for one
 * user type is not seen by the other.
 */
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Application.Storages;
using SOLRIRO.FenvaRex.Common;

namespace SOLRIRO.Charts.Application.Services;

[SingleInstanceIoCRegistration(false)]
public class LocalStorageService : ILocalStorageService
{
    private readonly IUserRepository _userRepository;
    private readonly IChartsStorage _chartsStorage;

    public LocalStorageService(IUserRepository userRepository, IChartsStorage chartsStorage)
    {
        _userRepository = userRepository;
        _chartsStorage = chartsStorage;
    }

    /// <summary>
    /// The login check runs on every access, not once, so the slot follows the current user.
    /// </summary>
    public PriceType PriceTypeSetting
    {
        get => _userRepository.IsCashEquityUserLoggedIn()? _chartsStorage.CashEquityPriceType: _chartsStorage.PriceType;
        set
        {
            if (_userRepository.IsCashEquityUserLoggedIn())
                _chartsStorage.CashEquityPriceType = value;
            else
                _chartsStorage.PriceType = value;
        }
    }

    public ChartType ChartTypeSetting
    {
        get => _userRepository.IsCashEquityUserLoggedIn()? _chartsStorage.CashEquityChartType : _chartsStorage.ChartType;
        set
        {
            if (_userRepository.IsCashEquityUserLoggedIn())
                _chartsStorage.CashEquityChartType = value;
            else
                _chartsStorage.ChartType = value;
        }
    }

    public TimeFrame TimeFrameSetting
    {
        get => _userRepository.IsCashEquityUserLoggedIn()? _chartsStorage.CashEquityTimeFrame: _chartsStorage.TimeFrame;
        set
        {
            if (_userRepository.IsCashEquityUserLoggedIn())
                _chartsStorage.CashEquityTimeFrame = value;
            else
                _chartsStorage.TimeFrame = value;
        }
    }
}
