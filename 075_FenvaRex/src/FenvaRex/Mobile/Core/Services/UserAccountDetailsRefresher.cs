/*
 * Reloads the signed-in user's client and trading accounts (or takes the reply given) and fills the user with them,
 * on the client account asked for or the current one.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MapsterMapper;
using SOLRIRO.FenvaRex.Core.Services.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.AccountInformation;
using SOLRIRO.User.Contracts.Models;
using AccountInformationResponseDTO = SOLRIRO.FenvaRex.Endpoints.AccountInformation.DTO.Response.AccountInformationResponseDTO;

namespace FenvaRex.Mobile.Core.Services
{
    /// <summary>
    /// Requires a stored user, since the refreshed details are written into the user taken from the
    /// repository after the fetch.
    /// </summary>
    public class UserAccountDetailsRefresher : IUserAccountDetailsRefresher
    {
        private readonly IFenvaRexService _fenvaRexService;
        private readonly IUserRepository _userRepository;
        private readonly IMapper _mapper;

        public UserAccountDetailsRefresher(IFenvaRexService fenvaRexService, IUserRepository userRepository, IMapper mapper)
        {
            _fenvaRexService = fenvaRexService;
            _userRepository = userRepository;
            _mapper = mapper;
        }

        public async Task Refresh(AccountInformationResponseDTO? accountInformationResponseDTO = null, int? targetClientAccountId = null, int? accountOperatorId = null)
        {
            // Calls the account information endpoint only when no reply was passed in; a given DTO
            // is used as it is.
            accountInformationResponseDTO ??= await _fenvaRexService.GetEndpoint<IAccountInformationEndpoint>().GetClientAndTradingAccount();
            var user = _userRepository.GetUser();
            // The user's current role flags are passed back in, and the target account falls back
            // to the current one. A plain Refresh() therefore reloads details while keeping the
            // user on the same account.
            user.FillWithAccountDetails(_mapper.Map<IUserAccountInformation>(accountInformationResponseDTO), user.Roles.IsObsatoTradingUser,
                user.Roles.IsDigitalGoldUser, VenueType.Default, targetClientAccountId ?? user.CurrentClientAccountId);
        }
    }
}
