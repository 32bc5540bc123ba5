/*
 * In-memory key/value store replaced wholesale by Load, with case-insensitive lookups and typed
 * reads. Load also sets the loaded flag and pushes CryptoTradeFees, as a decimal defaulting to 0,
 * into MarketFeeExtensions. A missing key gives null, default, false or int.MinValue depending on
 * the reader.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Domain.Constants;
using FenvaRex.Domain.Interfaces.Plugins;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO;

namespace FenvaRex.Domain.Adapter.Repositories
{
    [SingleInstanceIoCRegistration]
    public class InterestingItemsRepository : IInterestingItemsRepository, IInterestingItemsPlugin
    {
        public static readonly IReadOnlyList<string> Keys = new[]
        {
            "Allow_Trailing_Stop", "CalcPnL_NonIFX", "ChartsDataCutOffPeriod", "CostOfTrade_Commissions", "CostOfTrade_SpreadCost",
            "CostOfTrade_Taxes", "CthExtendedMobilePerformanceChartingHostname", "CthSimpleMobilePerformanceChartingHostname",
            "CryptoTradeFees", "DefaultStopType", "DigitalGoldFXConversionFee", "EnableFXRateConversion", "FNZPortal", SOLRIRO.FenvaRex.Common.Constants.Cfo.FundingDefaultPage, "FXConversionRateRefreshTime",
            nameof(IsHedgeAllowed), "JapanKORestriction", InterestingItems.KOMarginSimulation, "MarketInfoLITE_url", "MarketsTabHeaderName",
            "Mobile_Market_Cache_Max_Age_In_Hours", "Mobile_MyAccount_EnableCrypto", "NotionalBuffer", "NotionalTab", "ShowKOtext",
            "TCW_APP_URL", SOLRIRO.FenvaRex.Common.Constants.Cfo.TransferDefaultPage, SOLRIRO.FenvaRex.Common.Constants.Cfo.WithdrawDefaultPage, "default_chart_type", "marketSearch_showFilterOptions", "mobileHostName", "mobileURLExtendedXam",
            "mobileURLSimpleXam", "popular_markettag",
        };

        /// <summary>
        /// Ordinal and case-insensitive, so "isHedgeAllowed" and "IsHedgeAllowed" are one key;
        /// empty until Load.
        /// </summary>
        private Dictionary<string, InterestingItem> _items = new(StringComparer.OrdinalIgnoreCase);

        public bool AreInterestingItemsLoaded { get; private set; }

        public IInterestingItem CthSimpleMobilePerformanceChartingHostname => Find("CthSimpleMobilePerformanceChartingHostname");

        public IInterestingItem CthExtendedMobilePerformanceChartingHostname => Find("CthExtendedMobilePerformanceChartingHostname");

        public bool IsHedgeAllowed => GetItemAsBool(nameof(IsHedgeAllowed));

        public void Load(IEnumerable<ApiClientApplicationMessageTranslationDTO> items)
        {
            // Null items and null keys are skipped; keys differing only in case collapse into one,
            // keeping the last value and the first key's spelling.
            _items = (items ?? Enumerable.Empty<ApiClientApplicationMessageTranslationDTO>())
                .Where(item => item?.Key != null)
                .GroupBy(item => item.Key, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(group => group.Key, group => new InterestingItem(group.Key, group.Last().Value), StringComparer.OrdinalIgnoreCase);
            AreInterestingItemsLoaded = true;
            // Read from the just-replaced items: missing or blank gives 0 and "0.5" gives 0.5m;
            // text that does not convert throws here, after the items and the loaded flag are
            // already set.
            global::FenvaRex.Domain.Extensions.MarketFeeExtensions.CryptoTradeFees = GetItem<decimal?>("CryptoTradeFees") ?? 0M;
        }

        public string GetItem(string key) => Find(key)?.Value;

        public T GetItem<T>(string key)
        {
            var value = GetItem(key);
            if (string.IsNullOrWhiteSpace(value))
            {
                return default;
            }

            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            // Converts invariantly after unwrapping Nullable: "1.25" read as decimal? gives 1.25m,
            // while text that does not convert throws.
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only text bool.TryParse accepts as true, e.g. "true" or "TRUE", gives true; missing or
        /// other text gives false.
        /// </summary>
        public bool GetItemAsBool(string key) => bool.TryParse(GetItem(key), out var value) && value;

        /// <summary>
        /// int.MinValue marks a missing or non-integer value, so callers have to test for it rather
        /// than for 0.
        /// </summary>
        public int GetItemAsInt(string key) => int.TryParse(GetItem(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : int.MinValue;

        /// <summary>
        /// Returns a snapshot list, so later Load or Delete calls leave it unchanged.
        /// </summary>
        public IEnumerable<IInterestingItem> GetCollection() => _items.Values.ToList();

        public Task Delete(IInterestingItem item)
        {
            // Only items of this concrete type are removed, by key ignoring case; other
            // IInterestingItem implementations are ignored.
            if (item is InterestingItem interestingItem)
            {
                _items.Remove(interestingItem.Key);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// A null key returns null instead of reaching the dictionary, which would throw.
        /// </summary>
        private InterestingItem Find(string key) => key != null && _items.TryGetValue(key, out var item) ? item : null;
    }
}
