/*
 * Registers a Mapster rule that builds account information from a trading-account DTO. Ids, code
 * and name are copied directly, while the status and type strings are converted through the
 * injected mapper each time a DTO is mapped.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class AccountInformationMap : IMap
    {
        private readonly IMapper _mapper;

        public AccountInformationMap(IMapper mapper)
        {
            _mapper = mapper;
        }

        public void Register()
        {
            Mapster.TypeAdapterConfig<TradingAccountDTO, IAccountInformation>
                .NewConfig()
                .MapWith(src => CreateAccountInformation(src));
        }

        /// <summary>
        /// The status and type conversions need mappings to TradingAccountStatus and AccountType,
        /// such as AccountTypeMap's string rule, to be registered by the time a DTO is mapped.
        /// IsMetalsUser comes from an exact, case-sensitive match on the raw type text.
        /// </summary>
        private AccountInformation CreateAccountInformation(TradingAccountDTO account) =>
            new AccountInformation(
                account.ClientAccountId,
                account.TradingAccountId,
                account.TradingAccountCode,
                _mapper.Map<TradingAccountStatus>(account.TradingAccountStatus),
                _mapper.Map<AccountType>(account.TradingAccountType),
                account.TradingAccountName)
            {
                IsMetalsUser = account.TradingAccountType.Equals("Metals")
            };
    }
}
