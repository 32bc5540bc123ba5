/*
 * Registers three Mapster rules that produce an AccountType from a product-name string, from a
 * trading-account id, or from a MarketSettingsType. The id and market rules read the current user
 * from the injected repository each time a value is mapped. Their result therefore depends on
 * which user is set at that moment, not when Register ran.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Repositories.Interfaces;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class AccountTypeMap : IMap
    {
        /// <summary>
        /// Product names as they appear in DTO text; matching is exact and case-sensitive, so "cfd"
        /// yields Unknown.
        /// </summary>
        private const string CFD = "CFD";
        private const string SpreadBetting = "Spread Betting";
        private const string Binary = "Binary Options";
        private const string Cash = "Cash";
        private const string FX = "FX";
        private const string CashEquity = "Cash Equity";
        private const string Crypto = "Crypto";
        private const string Metals = "Metals";
        private const string DMA = "DMA";

        private readonly IUserRepository _userRepository;

        public AccountTypeMap(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public void Register()
        {
            Mapster.TypeAdapterConfig<string, AccountType>
                .NewConfig()
                .MapWith(src => ConvertStringIntoAccountType(src));

            Mapster.TypeAdapterConfig<int, AccountType>
                .NewConfig()
                .MapWith(tradingAccountId => FindAccountType(tradingAccountId));

            Mapster.TypeAdapterConfig<MarketSettingsType, AccountType>
                .NewConfig()
                .MapWith(mt => ConvertMarketSettingsType(mt));
        }

        private AccountType ConvertMarketSettingsType(MarketSettingsType marketType)
        {
            // A cash-equity user overrides the market type, so for example MarketSettingsType.FX
            // still yields CashEquity; with no user set, the roles of User.Empty decide.
            if (_userRepository.GetUser().Roles.IsCashEquityUser)
            {
                return AccountType.CashEquity;
            }

            // Any market type outside the seven listed, including enum members added later, maps
            // to Unknown.
            return marketType switch
            {
                MarketSettingsType.FX => AccountType.FX,
                MarketSettingsType.Binary => AccountType.Binary,
                MarketSettingsType.Cash => AccountType.Cash,
                MarketSettingsType.CFD => AccountType.CFD,
                MarketSettingsType.SpreadBetting => AccountType.SpreadBetting,
                MarketSettingsType.Metals => AccountType.Metals,
                MarketSettingsType.Crypto => AccountType.Crypto,
                _ => AccountType.Unknown,
            };
        }

        private AccountType FindAccountType(int tradingAccountId)
        {
            // Without a current user there are no accounts to search, so the result is Unknown.
            if (!_userRepository.TryGetUser(out var user))
            {
                return AccountType.Unknown;
            }

            var account = user.AccountInformation?.AllTradingAccounts;
            // The null-conditional steps cover missing account information, a missing account
            // list, or no account with this id; each case ends in a null type.
            var accountType = account?.FirstOrDefault(x => x.TradingAccountId == tradingAccountId)?.TradingAccountType;
            // A null type becomes the enum's zero value, so an unmatched id returns
            // default(AccountType) instead of throwing.
            return accountType.GetValueOrDefault();
        }

        private AccountType ConvertStringIntoAccountType(string value)
        {
            return value switch
            {
                CFD => AccountType.CFD,
                SpreadBetting => AccountType.SpreadBetting,
                Binary => AccountType.Binary,
                Cash => AccountType.Cash,
                FX => AccountType.FX,
                CashEquity => AccountType.CashEquity,
                Crypto => AccountType.Crypto,
                Metals => AccountType.CFD,
                DMA => AccountType.DMA,
                _ => AccountType.Unknown
            };
        }
    }
}
