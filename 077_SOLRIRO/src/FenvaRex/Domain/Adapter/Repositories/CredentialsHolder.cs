/*
 * Username and session id are read from the current user on every access; both are null while
 * TryGetUser finds no user, rather than throwing.
 */
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Adapter.Repositories
{
    public class CredentialsHolder : ICredentialsHolderReadOnly
    {
        private readonly IUserRepository _userRepository;

        public CredentialsHolder(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public string Username => _userRepository.TryGetUser(out var user) ? user.Username : null;

        public string SessionId => _userRepository.TryGetUser(out var user) ? user.SessionId : null;
    }
}
