/*
 * Registers a Mapster rule that builds Restrictions from a restrictions DTO, keeping only the
 * client account id and the AcceptNewBusiness flag.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.User.Application.Models;
using Mapster;
using dto = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class RestrictionsMap : IMap
    {
        public RestrictionsMap() {}

        public void Register()
        {
            TypeAdapterConfig<dto.RestrictionsDTO, IRestrictions>
                .NewConfig()
                .MapWith(dto => new Restrictions(dto.ClientAccountId, dto.AcceptNewBusiness));
        }
    }
}
