/*
 * Loads and saves each market's chart layout in client preferences, falling back to a built-in
 * JSON definition when nothing usable is stored. GetChartSettingsAsync reads the stored
 * preference, unwraps its chartDefinition and market id through ExtractChartLayoutDetails, and
 * returns the default from ConfiguredChartDefinition when the preference is absent or reading it
 * throws. SetChartSettingsAsync replaces the stored preference by delete-then-save, pushes the new
 * settings to the charts storage on success, and on failure tries RestoreChartSettingsAsync to put
 * the previous definition back.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Common;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces.Common;
using FenvaRex.Mobile.Core.Utilities;
using Common.Logger;
using Common.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using SOLRIRO.Charts.Application.Storages;

namespace FenvaRex.Mobile.Core.Services.Charts
{
    [SingleInstanceIoCRegistration]
    public class ChartSettingsService : IChartSettingsService
    {
        private const int DefaultChartDataCutOffPeriod = 180;
        private const string ChartSettingsKey = "chartSettings";
        private const string ChartPropertiesKey = "chartproperties";
        private const string ChartPropertiesUpperKey = "chartProperties";
        /// <summary>
        /// These keys name properties in the default definition built by ConfiguredChartDefinition;
        /// renaming one changes the JSON the chart receives.
        /// </summary>
        private const string ChartLayoutKey = "chartLayout";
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
        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly ICompressDecompressDataService _compressDecompressDataService;
        private readonly IChartsStorage _chartsStorage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChartSettingsService(IClientPreferencesRepository clientPreferencesRepository,
                                    IInterestingItemsRepository interestingItemsRepository,
                                    IThemeRepository themeRepository,
                                    ICompressDecompressDataService compressDecompressDataService,
                                    IChartsStorage chartsStorage)
        {
            _clientPreferencesRepository = clientPreferencesRepository;
            _interestingItemsRepository = interestingItemsRepository;
            _compressDecompressDataService = compressDecompressDataService;
            _chartsStorage = chartsStorage;
        }

        /// <summary>
        /// Any exception from the repository or from parsing is logged and swallowed, so a corrupt
        /// stored preference yields the default layout rather than an error; the result is never
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<IChartLayoutSettings> GetChartSettingsAsync(int marketId)
        {
            try
            {
                string chartLayoutForMarket = await _clientPreferencesRepository.GetChartLayoutPreferencesByMarketIdAndGuid(marketId);
                // A null preference means nothing is saved for this market, which skips straight
                // to the default below.
                if (chartLayoutForMarket != null)
                {
                    IChartLayoutSettings settings = ExtractChartLayoutDetails(chartLayoutForMarket);
                    return settings;
                }
            }
            catch (Exception e)
            {
                this.Message<ChartSettingsService>().Warning(e, "GetChartSettingsAsync::Error getting chart layout from preferences for marketId " + marketId + ". Chart will display with default settings");
                Logger.Info("GetChartSettings", "Error getting chart layout from preferences for marketId " + marketId + ". Chart will display with default settings");
            }

            // The default carries no save timestamp, so callers can tell it apart from a stored
            // layout by a null SaveChartSettingsTimestamp.
            var clientChartLayoutDefinition = new ChartLayoutSettings(marketId, ConfiguredChartDefinition());

            this.Message<ChartSettingsService>().Trace("GetChartSettingsAsync::default chart definition for mobile used. For market id = {0}", marketId);
            Logger.Debug("GetChartSettings", "default chart definition for mobile used" + marketId + ". Chart will display with default settings");
            return clientChartLayoutDefinition;
        }

        /// <summary>
        /// The old preference is read before it is deleted, since after the delete there is nothing
        /// left to restore from, and the new value is saved only after the delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task SetChartSettingsAsync(int marketId, string settings)
        {
            string previous = null;
            try
            {
                this.Message<ChartSettingsService>().Trace("SetChartSettingsAsync::saving settings for market");
                var existing = await _clientPreferencesRepository.GetChartLayoutPreferencesByMarketIdAndGuid(marketId);
                await _clientPreferencesRepository.DeleteChartSettingsPreferencesForMarketIdAndGuid(marketId);
                // previous is set only after the delete succeeds, so if the read or delete throws,
                // the catch sees null and restores nothing.
                previous = existing;

                Logger.Debug("SaveChartPreferences details", " saving settings");
                var isSaved = await _clientPreferencesRepository.SaveChartPreference(marketId, settings);
                if (!isSaved)
                {
                    this.Message<ChartSettingsService>().Warning("SetChartSettingsAsync::unable to save new settings for market");
                    Logger.Warn("UpdateClientPreferences", "Unable to Update new chart settings for consited indicators");
                    // The save reported failure after the old entry was already deleted, so the
                    // old definition is written back rather than leaving the market with no stored
                    // layout.
                    await RestoreChartSettingsAsync(marketId, previous);
                }
                else
                {
                    // Cleared once the new settings are stored, so if UpdateAsync below throws,
                    // the catch does not overwrite the freshly saved layout with the old one.
                    previous = null;
                    await _chartsStorage.UpdateAsync(marketId, settings);
                }
            }
            catch (Exception ex)
            {
                this.Message<ChartSettingsService>().Warning("SetChartSettingsAsync::unable to save new settings for market");
                Logger.Warn(ex.SafeExceptionMessage());
                // Restores only when previous is non-null, which per the steps above means the
                // delete ran and the new save did not succeed.
                await RestoreChartSettingsAsync(marketId, previous);
            }
        }

        /// <summary>
        /// previous is the whole stored preference object, so its chartDefinition property is
        /// extracted and saved as the definition string, matching what SaveChartPreference is given
        /// for new settings. A missing chartDefinition interpolates as an empty string. Errors here
        /// are logged and dropped, so a failed restore never masks the original failure to the
        /// caller.
        /// </summary>
        private async Task RestoreChartSettingsAsync(int marketId, string previous)
        {
            if (previous == null)
            {
                return;
            }

            try
            {
                await _clientPreferencesRepository.SaveChartPreference(marketId, $"{JObject.Parse(previous)["chartDefinition"]}");
            }
            catch (Exception ex)
            {
                Logger.Warn(ex.SafeExceptionMessage());
            }
        }

        /// <summary>
        /// Builds the fallback layout: Light theme, one chart named oneMinuteChart fed from
        /// /api/charts/plotdata, filling its region at 100% by 100%, white pane background with
        /// light grey grid lines, and a single price pane with weight 1.0. A fresh JObject is built
        /// on each call and serialized with JToken.ToString, which produces indented JSON.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ConfiguredChartDefinition()
        {
            var chartConfig = new JObject
            {
                {ChartLayoutKey, new JObject {
                {CurrentThemeNameKey, "Light"},
                    {"defaultInterval", "1"},
                    {"dataWindowFontSize", "11"},
                    {"enableDataWindow", true},
                    {"dataWindowFontColor", "0"},
                    {"optionsMenu", new JObject {
                        {"isVisible", true},
                        {"isPriceTypeVisible", true},
                        {"isOptionsAvailable", true},
                        {"isIndicatorsAvailable", true}
                    }}
                }},
                {ChartsKey, new JArray {
                    new JObject {
                        {"name", "oneMinuteChart"},
                        {"id", "oneMinuteChart"},
                        {"title", new JObject {{"text", "One Minute Chart"}}},
                        {"dataProvider","/api/charts/plotdata"},
                        {"chartRegion", new JObject {
                                {"cssProperties", new JObject {
                                        {"width", "100%"},
                                        {"height", "100%"}
                                    }}}},
                                {"paneProperties", new JObject {
                                {BackgroundKey, new JObject {
                                        {ColorKey,  "#ffffff"}}},
                                    { HorzontalGridPropertiesKey, new JObject {
                                       { ColorKey, "#dddddd"},
                                       {"labelTextColor", "#929292"}}},
                                    { VerticalGridPropertiesKey, new JObject {
                                                                { ColorKey, "#dddddd"},
                                                                {"labelTextColor", "#929292"}}} } },
                        {ScalesPropetiesKey, new JObject {
                                {"labelsTextColor", "#929292"}}},
                        {"volumeProperties", new JObject {
                                {ColorKey, "#ffc900"}
                            }},
                        {"panes", new JArray {
                            new JObject {
                                {
                                    "name", "priceChart"
                                },
                                {"weight", 1.0 }
                            }} }}}}
            };

            return chartConfig.ToString();
        }

        /// <summary>
        /// Parses a stored preference JSON object and maps its MarketId, chartDefinition and
        /// optional SaveChartSettingsTimestamp properties into a ChartLayoutSettings. For example
        /// {"MarketId": 400, "chartDefinition": {...}} gives MarketId 400, the definition's JSON
        /// text and a null timestamp, because the ?. short-circuits on the missing property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IChartLayoutSettings ExtractChartLayoutDetails(string preference)
        {
            try
            {
                var values = JObject.Parse(preference);

                var saveChartTimestamp =
                    values[$"{nameof(CheckPreferences.SaveChartSettingsTimestamp)}"]?.ToObject<DateTime>();

                // MarketId goes through its text, so both a JSON number and a numeric string
                // convert; a missing MarketId becomes an empty string and Convert.ToInt32 throws,
                // which the caller catches and answers with the default layout.
                return new ChartLayoutSettings(
                    Convert.ToInt32($"{values[$"{nameof(CheckPreferences.MarketId)}"]}"),
                    $"{values["chartDefinition"]}", saveChartTimestamp);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
