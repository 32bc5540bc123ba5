/*
 * Resolves currencies from a list filled by Load, taking symbol and decimal digits from the
 * platform's culture data by ISO code. Find by code falls back to an unlisted currency with id 0
 * when the code is not in the list, while Find by id returns null; the account and profit-and-loss
 * lookups go through these two.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Endpoints.Messages.DTO;

namespace FenvaRex.Domain.Adapter.Repositories
{
    [SingleInstanceIoCRegistration]
    public class CurrencyRepository : ICurrencyRepository
    {
        // Symbol and decimal digits per ISO code, from the first specific culture whose region uses that currency; built once.
        private static readonly Lazy<Dictionary<string, (string Symbol, int DecimalDigits)>> PlatformCurrencies = new(() =>
            CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .Select(culture => (Culture: culture, Region: new RegionInfo(culture.Name)))
                .GroupBy(pair => pair.Region.ISOCurrencySymbol)
                .ToDictionary(group => group.Key, group => (group.First().Region.CurrencySymbol, group.First().Culture.NumberFormat.CurrencyDecimalDigits)));

        private readonly IUserRepository _userRepository;
        /// <summary>
        /// Empty until Load runs, so before then every Find by id returns null and every Find by
        /// code builds an id-0 currency.
        /// </summary>
        private List<ICurrency> _currencies = new();

        public CurrencyRepository(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public void Load(IEnumerable<ApiLookupDTO> currencyLookup)
        {
            // Entries with no description are dropped; the rest use the description as their ISO
            // code. Each call replaces the whole list.
            _currencies = (currencyLookup ?? Enumerable.Empty<ApiLookupDTO>())
                .Where(currency => !string.IsNullOrEmpty(currency?.Description))
                .Select(currency => Create(currency.Id, currency.Description))
                .ToList();
        }

        public ICurrency FindAccountCurrency() => Find(_userRepository.GetUser().CurrentClientAccount?.ClientAccountCurrency);

        public ICurrency FindProfitAndLossCurrency(IMarket market) => Find(market.MarketCurrencyId);

        public ICurrency Find(string currencyCode)
        {
            if (string.IsNullOrEmpty(currencyCode))
            {
                return null;
            }

            // The match ignores case: "usd" finds an entry loaded as USD.
            return _currencies.FirstOrDefault(currency => string.Equals(currency.ISO, currencyCode, StringComparison.OrdinalIgnoreCase))
                   ?? Create(0, currencyCode);
        }

        public ICurrency Find(int currencyId) => _currencies.FirstOrDefault(currency => currency.Id == currencyId);

        private static ICurrency Create(int id, string iso)
        {
            // Trims and uppercases, so " eur " becomes EUR; a code unknown to the platform uses
            // itself as symbol and the invariant 2 decimal digits.
            iso = iso.Trim().ToUpperInvariant();
            return PlatformCurrencies.Value.TryGetValue(iso, out var platform)
                ? new Currency(id, iso, platform.Symbol, platform.DecimalDigits)
                : new Currency(id, iso, iso, NumberFormatInfo.InvariantInfo.CurrencyDecimalDigits);
        }
    }
}
