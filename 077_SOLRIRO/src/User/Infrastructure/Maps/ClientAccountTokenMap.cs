/*
 * Registers a Mapster rule that turns a client-account token DTO into a ClientAccountToken,
 * carrying over just the client account id and the token value.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using SOLRIRO.User.Application.Models;
using dto = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using Mapster;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class ClientAccountTokenMap : IMap
    {
        public ClientAccountTokenMap() {}

        public void Register()
        {
            TypeAdapterConfig<dto.ClientAccountTokenDTO, ClientAccountToken>
                .NewConfig()
                .MapWith(src => new ClientAccountToken(src.ClientAccountId, src.Token));
        }
    }
}
