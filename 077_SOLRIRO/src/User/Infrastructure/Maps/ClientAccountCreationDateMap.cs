/*
 * Registers a Mapster rule that copies a creation-date DTO's Seconds and Nanos into a
 * ClientAccountCreationDate unchanged; RegulatoryMap converts the same DTO fields into a DateTime
 * itself.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using dto = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.User.Application.Models;
using Mapster;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class ClientAccountCreationDateMap : IMap
    {
        public ClientAccountCreationDateMap() {}

        public void Register()
        {
            TypeAdapterConfig<dto.ClientAccountCreationDateDTO, IClientAccountCreationDate>
                .NewConfig()
                .MapWith(src => new ClientAccountCreationDate(src.Seconds, src.Nanos));
        }
    }
}
