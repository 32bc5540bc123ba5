/*
 * Contract for refreshing account details, with every argument optional.
 * OpenCryptoTradingAccountAction calls Refresh with none of them set.
 */
using System.Threading.Tasks;
using AccountInformationResponseDTO = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response.AccountInformationResponseDTO;

namespace FenvaRex.Mobile.Core.Services.Interfaces
{
    public interface IUserAccountDetailsRefresher
    {
        Task Refresh(AccountInformationResponseDTO? accountInformationResponseDTO = null, int? targetClientAccountId = null, int? accountOperatorId = null);
    }
}
