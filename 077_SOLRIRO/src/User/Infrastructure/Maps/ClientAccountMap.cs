/*
 * Registers a Mapster rule that builds a ClientAccount from its DTO. The scalar fields go to the
 * constructor in order, and the nested creation date is mapped through the injected mapper at the
 * moment each DTO is converted.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using dto = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.User.Application.Models;
using Mapster;
using MapsterMapper;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class ClientAccountMap : IMap
    {
        private readonly IMapper _mapper;

        public ClientAccountMap(IMapper mapper)
        {
            _mapper = mapper;
        }

        public void Register()
        {
            // The nested call needs a creation-date mapping, such as
            // ClientAccountCreationDateMap's, registered before any client account is mapped.
            TypeAdapterConfig<dto.ClientAccountDTO, IClientAccount>
                .NewConfig()
                .MapWith(src => new ClientAccount(
                    src.AccountGroupName,
                    src.ContractId,
                    src.ClientAccountId,
                    src.CultureId,
                    src.ClientAccountCurrency,
                    src.AccountOperatorId,
                    src.ClientTypeId,
                    src.IsMiFidRegulator,
                    src.IsMetaTrader,
                    src.BrandParentId,
                    _mapper.Map<IClientAccountCreationDate>(src.ClientAccountCreationDate)));
        }
    }
}
