/*
 * Keeps per-market chart layout settings as one JSON list that is compressed, Base64-encoded and
 * cached in the charts storage, and mirrors it to the client preferences repository under
 * OPTIMIZED_MOBILE_CHARTS_LAYOUT. After login, CacheChartSettingsAfterLogin loads that list into
 * storage, converting the legacy MOBILE_CHART_LAYOUT dictionary when no optimized value exists, so
 * reads depend on it having run. A read decodes the whole list and finds the market's entry. It
 * drops the entry once its expiry has passed, and otherwise re-themes the stored JSON with the
 * current theme's colors. Each save rewrites the whole list.
 */
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SOLRIRO.Charts.Application.Enums;
using SOLRIRO.Charts.Application.Models;
using SOLRIRO.Charts.Application.Services.Interfaces;
using SOLRIRO.Charts.Application.Storages;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Extensions;
using SOLRIRO.FenvaRex.Common.Providers;

namespace SOLRIRO.Charts.Application.Services;

[SingleInstanceIoCRegistration(false)]
public class ChartSettingsService : IChartSettingsService
{
    private static readonly Logger AnotarLogger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName);
    /// <summary>
    /// Number of days a saved layout is kept when the plugin has no ChartsDataCutOffPeriod value;
    /// see GetChartDataCutOfPeriod.
    /// </summary>
    private const int DefaultChartDataCutOffPeriod = 180;

    /// <summary>
    /// JSON property names used to walk the stored layout: chartproperties (lower-case p) sits
    /// under chartSettings as an embedded JSON string, while chartProperties (upper-case P) is an
    /// object inside each chart of the chartLayout string.
    /// </summary>
    private const string ChartSettingsKey = "chartSettings";
    private const string ChartPropertiesKey = "chartproperties";
    private const string ChartPropertiesUpperKey = "chartProperties";
    private const string ChartLayoutKey = "chartLayout";
    /// <summary>
    /// Passed to a JObject indexer, so the dot is part of a literal property name and is not read
    /// as a JSON path.
    /// </summary>
    private const string CurrentThemeNameKey = "current_theme.name";
    private const string ChartsKey = "charts";
    private const string PanePropertiesKey = "paneProperties";
    private const string ScalesPropetiesKey = "scalesProperties";
    private const string BackgroundKey = "background";
    private const string HorzontalGridPropertiesKey = "horzGridProperties";
    private const string VerticalGridPropertiesKey = "vertGridProperties";
    private const string ColorKey = "color";
    private const string LineColorKey = "lineColor";
    private const string TextColorKey = "textColor";
    private const string TimezoneKey = "timezone";

    private readonly IClientPreferencesRepository _clientPreferencesRepository;
    private readonly IInterestingItemsPlugin _interestingItemsPlugin;
    private readonly IThemeRepository _themeRepository;
    private readonly ICompressDecompressDataService _compressDecompressDataService;
    private readonly IChartsStorage _chartsStorage;
    private readonly ILocalStorageService _localStorageService;

    public ChartSettingsService(
        IClientPreferencesRepository clientPreferencesRepository,
        IInterestingItemsPlugin interestingItemsPlugin,
        IThemeRepository themeRepository,
        ICompressDecompressDataService compressDecompressDataService,
        IChartsStorage chartsStorage,
        ILocalStorageService localStorageService)
    {
        _clientPreferencesRepository = clientPreferencesRepository;
        _interestingItemsPlugin = interestingItemsPlugin;
        _themeRepository = themeRepository;
        _compressDecompressDataService = compressDecompressDataService;
        _chartsStorage = chartsStorage;
        _localStorageService = localStorageService;
    }

    /// <summary>
    /// Returns the themed settings JSON for a market, or an empty string when the market has no
    /// entry, when the entry has expired, or when any step throws, since the exception is only
    /// logged. An expired entry is removed and the shortened list is saved to both storage and
    /// repository before control falls through to the empty result.
    /// </summary>
    public async Task<string> GetChartSettings(int marketId)
    {
        try
        {
            var settingsListForAllMarkets = GetMarketsChartsSettings();
            var chartSettingsForMarket = settingsListForAllMarkets.FirstOrDefault(x => x.MarketId == marketId);
            if (chartSettingsForMarket is null)
                return string.Empty;
            // The timestamp is an expiry date. Example: saved on day 0 with a 180-day cutoff, it
            // holds day 180, and a read on day 181 finds it earlier than now and deletes the
            // entry. A null timestamp, as given to entries converted from the legacy layout, makes
            // this lifted comparison false, so such entries are themed and returned.
            if (chartSettingsForMarket.SaveChartSettingsTimestamp < DateTimeProvider.UtcNow)
            {
                settingsListForAllMarkets.Remove(chartSettingsForMarket);
                var settings = JsonConvert.SerializeObject(settingsListForAllMarkets);
                await CompressAndSave(settings);
            }
            else
                return GetThemedChartSettings(chartSettingsForMarket);
        }
        catch (Exception ex)
        {
            AnotarLogger.ErrorException($"Method: 'Task<String> GetChartSettings(Int32)'. Line: ~90. {ex.Message}", ex);
        }

        return string.Empty;
    }

    /// <summary>
    /// Builds an entry whose expiry is now plus the cut-off days. If the market already has an
    /// entry, that entry is replaced at its position in the list; otherwise the new entry is
    /// appended. The whole list is then serialized, compressed and saved, so every save resets the
    /// market's expiry.
    /// </summary>
    public Task SaveChartSettingsByMarketId(int marketId, string settings)
    {
        var settingsListForAllMarkets = GetMarketsChartsSettings() ?? new List<ChartLayoutSettings>();
        var updateChartLayoutSettings = new ChartLayoutSettings(
            marketId,
            settings,
            DateTimeProvider.UtcNow.AddDays(GetChartDataCutOfPeriod()));

        if (settingsListForAllMarkets.Any(x => x.MarketId == marketId))
        {
            settingsListForAllMarkets = settingsListForAllMarkets.Select(
                marketSettings => marketSettings.MarketId == marketId
                    ? updateChartLayoutSettings
                    : marketSettings).ToList();
        }
        else
        {
            settingsListForAllMarkets.Add(updateChartLayoutSettings);
        }

        var allSettingsSerialized = JsonConvert.SerializeObject(settingsListForAllMarkets);
        return CompressAndSave(allSettingsSerialized);
    }

    public async Task CacheChartSettingsAfterLogin()
    {
        // An optimized value is already compressed and Base64-encoded, so it is only cached in
        // storage and not written back to the repository it came from.
        var optimizedLayout = (await _clientPreferencesRepository.Get<string>("OPTIMIZED_MOBILE_CHARTS_LAYOUT"))?.Value;

        if (string.IsNullOrEmpty(optimizedLayout))
        {
            // Legacy format: a JSON object that maps market id strings to settings strings. When
            // it is also missing, the cached value is set to null.
            var unoptimizedLayout = await _clientPreferencesRepository.Get<string>("MOBILE_CHART_LAYOUT");
            if (string.IsNullOrEmpty(unoptimizedLayout?.Value))
            {
                _chartsStorage.ChartPreferences = null;
                return;
            }

            var settingsListFromUnoptimizedLayout = GetChartLayoutSettingsListFromUnoptimizedPreferences(unoptimizedLayout.Value);
            var serializedPreferences = JsonConvert.SerializeObject(settingsListFromUnoptimizedLayout);

            // Saving the converted list also writes the optimized key to the repository, so the
            // next login takes the optimized branch.
            await CompressAndSave(serializedPreferences);
        }
        else
        {
            await Save(optimizedLayout, saveToRepository: false);
        }
    }

    /// <summary>
    /// Compares only the ChartLayout member of the two deserialized documents, so differences
    /// elsewhere are ignored. A null or empty original always counts as different.
    /// </summary>
    public bool IsNewLayoutTheSameAsOriginal(string newLayout, string originalLayout)
    {
        if (originalLayout.IsNullOrEmpty())
        {
            return false;
        }

        var currentLayout = JsonConvert.DeserializeObject<ChartLayoutDetails>(newLayout);
        var savedLayout = JsonConvert.DeserializeObject<ChartLayoutDetails>(originalLayout);

        return currentLayout?.ChartLayout == savedLayout?.ChartLayout;
    }

    /// <summary>
    /// Runs once per storage flag. It maps the default_chart_type item to a ChartType and writes it
    /// through the local storage service, which picks the cash-equity or regular slot for the
    /// logged-in user.
    /// </summary>
    public void SetDefaultChartSettings()
    {
        if (_chartsStorage.DefaultChartTypeSet)
            return;

        var defaultChartType = _interestingItemsPlugin.GetItem("default_chart_type");
        var defaultChartTypeNumber = GetChartTypeFromString(defaultChartType);

        _localStorageService.ChartTypeSetting = defaultChartTypeNumber;

        _chartsStorage.DefaultChartTypeSet = true;
    }

    /// <summary>
    /// A plugin result of int.MinValue falls back to 180 days. Example: a value of 30 makes a
    /// layout saved now expire 30 days later.
    /// </summary>
    private int GetChartDataCutOfPeriod()
    {
        var daysToKeepChartsData = _interestingItemsPlugin.GetItemAsInt("ChartsDataCutOffPeriod");
        return daysToKeepChartsData == int.MinValue
            ? DefaultChartDataCutOffPeriod
            : daysToKeepChartsData;
    }

    private Task CompressAndSave(string settings)
    {
        var compressedInBase64 = _compressDecompressDataService.CompressAndEncodingSettingsToBase64(settings);
        return Save(compressedInBase64, saveToRepository: true);
    }

    /// <summary>
    /// Storage is updated before the repository write is awaited, so later reads see the new value
    /// even while that write is pending.
    /// </summary>
    private async Task Save(string compressedInBase64, bool saveToRepository)
    {
        _chartsStorage.ChartPreferences = compressedInBase64;

        if (saveToRepository)
        {
            await _clientPreferencesRepository.Save("OPTIMIZED_MOBILE_CHARTS_LAYOUT", compressedInBase64);
        }
    }

    /// <summary>
    /// Decodes the cached storage value and deserializes it into a list, and a JSON null yields an
    /// empty list. Callers change the returned list and save it back whole.
    /// </summary>
    private IList<ChartLayoutSettings> GetMarketsChartsSettings()
    {
        var serialized = _chartsStorage.ChartPreferences;
        var unserialized = _compressDecompressDataService.DecodeAndDecompressSettingsFromBase64(serialized);
        return JsonConvert.DeserializeObject<IList<ChartLayoutSettings>>(unserialized) ??
               new List<ChartLayoutSettings>();
    }

    /// <summary>
    /// Turns the legacy dictionary into entries with no expiry. Each key must be an integer string
    /// for int.Parse, and a JSON null gives an empty list.
    /// </summary>
    private IList<ChartLayoutSettings> GetChartLayoutSettingsListFromUnoptimizedPreferences(string chartPreferences)
    {
        var unoptimizedSettingsList = JsonConvert.DeserializeObject<Dictionary<string, string>>(chartPreferences) ??
                                      new Dictionary<string, string>();

        return unoptimizedSettingsList.Select(marketSettings =>
            new ChartLayoutSettings(int.Parse(marketSettings.Key), marketSettings.Value, null)).ToList();
    }

    /// <summary>
    /// The chartproperties value is JSON text that may be escaped and wrapped in quotes.
    /// Regex.Unescape removes the escapes and the outer quotes are trimmed before parsing. For
    /// example, the text "{\"a\":1}" becomes {"a":1}.
    /// </summary>
    private string UpdateProperties(string chartProps)
    {
        var parsedLayout = Regex.Unescape(chartProps);
        parsedLayout = parsedLayout.TrimStart('"').TrimEnd('"');
        var charPropertiesJson = JToken.Parse(parsedLayout);
        return OverWriteProperties(charPropertiesJson).ToString(Formatting.None);
    }

    private string GetThemedChartSettings(ChartLayoutSettings chartSettingsForMarket)
    {
        // The replacements delete each \/ and \\ pair entirely from the raw text before it is
        // parsed as the outer object.
        JObject charSettingsJson = JObject.Parse(chartSettingsForMarket.Settings.Replace(@"\/", string.Empty).Replace(@"\\", string.Empty));
        charSettingsJson[ChartSettingsKey][CurrentThemeNameKey] = _themeRepository.CurrentTheme.ToString().ToLower();
        var chartPropertiesString = charSettingsJson[ChartSettingsKey].Value<string>(ChartPropertiesKey);

        // The re-themed properties are stored back as a compact JSON string, which keeps the
        // embedded-string shape of the stored format.
        var charPropertiesString = UpdateProperties(chartPropertiesString);

        charSettingsJson[ChartSettingsKey][ChartPropertiesKey] = charPropertiesString;

        // chartLayout is also an embedded JSON string and is unescaped and unquoted the same way.
        // Only the first chart in its charts array is re-themed.
        JObject jsonChartLayout = JObject.Parse(Regex.Unescape(charSettingsJson.Value<string>(ChartLayoutKey)).TrimStart('"').TrimEnd('"'));
        jsonChartLayout[ChartsKey][0][ChartPropertiesUpperKey] =
            OverWriteProperties(jsonChartLayout[ChartsKey][0].Value<JObject>(ChartPropertiesUpperKey));

        // Removing through Parent drops the whole timezone property, and the null-conditional
        // operators make this do nothing when the property is absent.
        jsonChartLayout[ChartsKey][0][TimezoneKey]?.Parent?.Remove();

        // Written back as a string, not as a nested object, to match how it was read.
        charSettingsJson[ChartLayoutKey] = jsonChartLayout.ToString(Formatting.None);

        var settings = charSettingsJson.ToString(Formatting.None);

        return settings;
    }

    /// <summary>
    /// Overwrites pane and scale colors in place with the current theme's hex colors.
    /// paneProperties, scalesProperties and both grid objects must exist for the indexer chain to
    /// work. It also removes timezone from the root of the tree the token belongs to: for a freshly
    /// parsed properties string that root is the properties object, and for the layout it is the
    /// whole layout object.
    /// </summary>
    private JToken OverWriteProperties(JToken chartProperties)
    {
        var panelProperties = chartProperties[PanePropertiesKey];
        var scaleProperties = chartProperties[ScalesPropetiesKey];

        panelProperties[BackgroundKey] = GetStringColorFromRepository("chartBackgroundColor");
        panelProperties[HorzontalGridPropertiesKey][ColorKey] = GetStringColorFromRepository("chartGridPropertiesColor");
        panelProperties[VerticalGridPropertiesKey][ColorKey] = GetStringColorFromRepository("chartGridPropertiesColor");
        scaleProperties[BackgroundKey] = GetStringColorFromRepository("chartBackgroundColor");
        scaleProperties[LineColorKey] = GetStringColorFromRepository("chartScalesLineColor");
        scaleProperties[TextColorKey] = GetStringColorFromRepository("chartScalesTextColor");

        chartProperties.Root[TimezoneKey]?.Parent?.Remove();

        return chartProperties;
    }

    private string GetStringColorFromRepository(string colorName)
    {
        return _themeRepository[colorName].ToHexString(true);
    }

    /// <summary>
    /// Matching is case-sensitive, and any other value, including null, gives candles.
    /// </summary>
    private ChartType GetChartTypeFromString(string kvp)
    {
        return kvp switch
        {
            "BAR" => ChartType.Bar,
            "CANDLE" => ChartType.Candles,
            "LINE" => ChartType.Line,
            "AREA" => ChartType.Area,
            "RENKO" => ChartType.Renko,
            "KAGI" => ChartType.Kagi,
            "PNF" => ChartType.PointAndFigure,
            "PB" => ChartType.LineBreak,
            "HA" => ChartType.HeikinAshi,
            "HOLLOWCANDLE" => ChartType.HollowCandles,
            "BASELINE" => ChartType.Baseline,
            _ => ChartType.Candles
        };
    }
}
