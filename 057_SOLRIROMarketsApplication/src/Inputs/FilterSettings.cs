/*
 * Holds and builds the market search filter state. FilterSettings maps every SearchFilters value
 * to a property with Visible, Available and IsUsed flags. FilterSettingsConfig maps every value to
 * a bool that says whether the filter is used. FilterSettingsBuilder fills a new FilterSettings in
 * three steps: the account type sets up CFDS and Spread, a plugin flag turns on Options, and a
 * stored config finally overwrites IsUsed. GetCurrentConfig turns settings back into a config that
 * can be passed to ConfigureFilter again.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Inputs.Interfaces;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Markets.Application.Inputs.Interfaces;

namespace SOLRIRO.Markets.Application.Inputs;

public class FilterSettings : Dictionary<SearchFilters, IFilterProperty>, IFilterSettings
{
    public FilterSettings()
    {
        // Every enum value gets an entry, so indexing by any filter finds a key.
        foreach (SearchFilters filter in Enum.GetValues(typeof(SearchFilters)))
        {
            this[filter] = new FilterProperty();
        }
    }

    /// <summary>
    /// True as soon as any one filter is visible.
    /// </summary>
    public bool CanUserFilter => this.Any(x => x.Value.Visible);

    public void SetSettingValue(SearchFilters key, bool value)
    {
        this[key].IsUsed = value;
    }

    public IFilterSettingsConfig GetCurrentConfig()
    {
        var config = new FilterSettingsConfig();

        // Only IsUsed is copied; Visible and Available are not kept in the config.
        foreach (var kv in this)
            config[kv.Key] = kv.Value.IsUsed;

        return config;
    }

    public override bool Equals(object obj)
    {
        if (obj is IFilterSettings otherObj)
        {
            foreach (var kv in this)
            {
                // Despite the names, otherSettings holds this instance's value and thisSettings
                // holds the other object's. Each pair is compared with the property's own Equals.
                var otherSettings = kv.Value;
                var thisSettings = otherObj[kv.Key];

                if (!otherSettings.Equals(thisSettings))
                    return false;
            }
            return true;
        }

        // Dictionary does not override Equals, so for any other kind of object this is reference
        // equality.
        return base.Equals(obj);
    }
}

public class FilterSettingsBuilder : IFilterSettingsBuilder
{
    private readonly IUserRepository _userRepository;
    private readonly IInterestingItemsPlugin _interestingItemsPlugin;
    /// <summary>
    /// Kept across Build calls. Calling ConfigureFilter with null keeps the previous config.
    /// </summary>
    private IFilterSettingsConfig _filterSettingsConfig;

    public FilterSettingsBuilder(
        IUserRepository userRepository,
        IInterestingItemsPlugin interestingItemsPlugin)
    {
        _userRepository = userRepository;
        _interestingItemsPlugin = interestingItemsPlugin;
    }

    public IFilterSettings Build()
    {
        var result = new FilterSettings();

        // Order matters. The account and plugin steps set default IsUsed values first, and user
        // preferences overwrite IsUsed last. Preferences never change Visible or Available.
        SetSettingsForSpreadsAndCFDS(result);
        SetSettingsForOptions(result);

        OverrideSettingsWithUserPreferences(result);

        return result;
    }

    public IFilterSettingsBuilder ConfigureFilter(IFilterSettingsConfig config)
    {
        if (config != null)
        {
            _filterSettingsConfig = config;
        }

        return this;
    }

    private void OverrideSettingsWithUserPreferences(FilterSettings filterSettings)
    {
        if (_filterSettingsConfig == null)
        {
            return;
        }

        // Each key in the config overwrites IsUsed. A FilterSettingsConfig holds every filter, so
        // it replaces every default. Example: a Spread account with an all-false config keeps CFDS
        // and Spread visible but unused.
        foreach (var userPrefSetting in _filterSettingsConfig)
            filterSettings[userPrefSetting.Key].IsUsed = userPrefSetting.Value;
    }

    private void SetSettingsForOptions(FilterSettings filterSettings)
    {
        // When the plugin flag is false, Options keeps the defaults of a new FilterProperty.
        if (!_interestingItemsPlugin.GetItemAsBool("marketSearch_showFilterOptions"))
        {
            return;
        }

        filterSettings[SearchFilters.Options].Visible = true;
        filterSettings[SearchFilters.Options].Available = true;

        // Options starts as used only for users who have this role flag.
        filterSettings[SearchFilters.Options].IsUsed = _userRepository.GetUser().Roles.IsObsatoTradingUser;
    }

    private void SetSettingsForSpreadsAndCFDS(FilterSettings filterSettings)
    {
        var actingAccountType = _userRepository.GetUser().AccountType;
        // An unset account type falls back to the type of the current trading account.
        if (actingAccountType == AccountType.NotSet)
        {
            actingAccountType =
                _userRepository.GetUser().CurrentTradingAccount.TradingAccountType;
        }

        switch (actingAccountType)
        {
            // Only a Spread account makes CFDS and Spread visible, so only then does the settings
            // screen show toggles for them.
            case AccountType.Spread:
                filterSettings[SearchFilters.CFDS].Visible = true;
                filterSettings[SearchFilters.CFDS].IsUsed = true;
                filterSettings[SearchFilters.CFDS].Available = true;

                filterSettings[SearchFilters.Spread].Visible = true;
                filterSettings[SearchFilters.Spread].IsUsed = true;
                filterSettings[SearchFilters.Spread].Available = true;
                break;
            // CFD and Financial accounts get the filter used and available but not visible. Any
            // other account type leaves both filters at their defaults.
            case AccountType.CFD:
                filterSettings[SearchFilters.CFDS].IsUsed = true;
                filterSettings[SearchFilters.CFDS].Available = true;
                break;
            case AccountType.Financial:
                filterSettings[SearchFilters.Spread].IsUsed = true;
                filterSettings[SearchFilters.Spread].Available = true;
                break;
        }
    }
}

public class FilterSettingsConfig : Dictionary<SearchFilters, bool>, IFilterSettingsConfig
{
    public FilterSettingsConfig()
    {
        // Every filter starts as false, so indexing by any enum value finds a key.
        foreach (SearchFilters filter in Enum.GetValues(typeof(SearchFilters)))
            this[filter] = false;
    }

    public override bool Equals(object obj)
    {
        // Each entry of the other config is checked against this one, so only the other's keys are
        // compared. Any object that is not an IFilterSettingsConfig compares unequal.
        return obj is IFilterSettingsConfig
            otherObj &&
               otherObj.All(thatObj => this[thatObj.Key] == thatObj.Value);
    }
}
