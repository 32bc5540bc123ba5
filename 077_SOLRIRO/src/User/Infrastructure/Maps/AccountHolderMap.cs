/*
 * Registers a Mapster rule that turns an account-holder DTO into an AccountHolder through its
 * constructor, using only the party id and name; Register must run before such a mapping is
 * requested.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Interfaces;
using dto = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.User.Application.Models;
using Mapster;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class AccountHolderMap : IMap
    {
        public AccountHolderMap() {}

        public void Register()
        {
            TypeAdapterConfig<dto.AccountHolderDTO, IAccountHolder>
                .NewConfig()
                .MapWith(src => new AccountHolder(src.PartyId, src.Name));
        }
    }
}
