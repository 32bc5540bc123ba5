/*
 * Registers a Mapster rule that builds an AccountOperator from its DTO by passing the operator id,
 * the Is2FaEnabledAo, IsNfaEnabledClient, IsFifo and IsDmaClient flags and DaysUntilExpiryForDemo
 * straight to the constructor.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using dto = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.User.Application.Models;
using Mapster;
namespace SOLRIRO.User.Infrastructure.Maps
{
    public class AccountOperatorMap : IMap
    {
        public AccountOperatorMap() {}

        public void Register()
        {
            TypeAdapterConfig<dto.AccountOperatorDTO, IAccountOperator>
                .NewConfig()
                .MapWith(src => new AccountOperator(
                    src.AccountOperatorId,
                    src.Is2FaEnabledAo,
                    src.IsNfaEnabledClient,
                    src.IsFifo,
                    src.DaysUntilExpiryForDemo,
                    src.IsDmaClient));
        }
    }
}
