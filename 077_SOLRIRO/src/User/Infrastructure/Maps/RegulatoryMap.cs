/*
 * Registers a Mapster rule that derives regulatory data from a whole account-information response.
 * It takes the first client account's IsMiFidRegulator flag and creation time, and the first legal
 * party's IsPiisProvided flag, which is false when there is no such party.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using dto = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response;
using SOLRIRO.User.Application.Models;
using Mapster;

namespace SOLRIRO.User.Infrastructure.Maps
{
    public class RegulatoryMap : IMap
    {
        public RegulatoryMap() {}

        public void Register()
        {
            TypeAdapterConfig<AccountInformationResponseDTO, IRegulatory>
                .NewConfig()
                .MapWith(src => CreateRegulatory(src));
        }

        private Regulatory CreateRegulatory(AccountInformationResponseDTO dto)
        {
            // At least one client account is required, since First throws on an empty sequence;
            // legal parties may be null or empty.
            var clientAccount = dto.ClientAccounts.First();
            var legalParty = dto.LegalParties?.FirstOrDefault();

            // A tick is 100 ns, so Nanos 500 adds 5 ticks.
            long nanoValue = clientAccount.ClientAccountCreationDate.Nanos / 100L;
            long seconds = clientAccount.ClientAccountCreationDate.Seconds;
            long ticksToAdd;

            // Values of more than 10 digits count as milliseconds: 1500000000 is multiplied by
            // 10,000,000 ticks per second, while 1500000000000 is multiplied by 10,000 ticks per
            // millisecond.
            if (IsTimestampInMilliseconds(seconds))
            {
                ticksToAdd = seconds * 10_000L + nanoValue;
            }
            else
            {
                ticksToAdd = seconds * 10_000_000L + nanoValue;
            }

            var epoch = DateTime.UnixEpoch;
            // Ticks are counted from DateTime.UnixEpoch, so the result keeps its UTC kind.
            var date = epoch.AddTicks(ticksToAdd);

            return new Regulatory(clientAccount.IsMiFidRegulator, legalParty?.IsPiisProvided ?? false, date);
        }

        private bool IsTimestampInMilliseconds(long timestamp)
        {
            return timestamp.ToString().Length > 10;
        }
    }
}
