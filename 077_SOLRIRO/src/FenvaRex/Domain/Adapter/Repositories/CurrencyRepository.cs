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
    /// <summary>
    ///     The currencies of the server's currency lookup (loaded by the session's initial call: id and ISO code); each one's symbol
    ///     and decimal digits come from the platform's culture data for that ISO code.
    /// </summary>
    [SingleInstanceIoCRegistration]
    public class CurrencyRepository : ICurrencyRepository
    {
        private readonly IUserRepository _userRepository;
        private List<ICurrency> _currencies = new();

        public CurrencyRepository(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public void Load(IEnumerable<ApiLookupDTO> currencyLookup)
        {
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

            return _currencies.FirstOrDefault(currency => string.Equals(currency.ISO, currencyCode, StringComparison.OrdinalIgnoreCase))
                   ?? Create(0, currencyCode);
        }

        public ICurrency Find(int currencyId) => _currencies.FirstOrDefault(currency => currency.Id == currencyId);

        private static ICurrency Create(int id, string iso)
        {
            iso = iso.Trim().ToUpperInvariant();
            var culture = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
                .FirstOrDefault(c => !c.IsNeutralCulture && new RegionInfo(c.Name).ISOCurrencySymbol == iso);
            return culture == null
                ? new Currency(id, iso, iso, NumberFormatInfo.InvariantInfo.CurrencyDecimalDigits)
                : new Currency(id, iso, new RegionInfo(culture.Name).CurrencySymbol, culture.NumberFormat.CurrencyDecimalDigits);
        }
    }
}
