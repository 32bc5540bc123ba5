/*
 * Registers a Mapster rule that maps a contract DTO to a Contract by passing its id, IsNIGO flag
 * and contract type to the constructor.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models;
using dto = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using Mapster;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class ContractMap : IMap
    {
        public ContractMap() {}

        public void Register()
        {
            TypeAdapterConfig<dto.ContractDTO, Contract>
                .NewConfig()
                .MapWith(src => new Contract(src.ContractId, src.IsNIGO, src.ContractType));
        }
    }
}
