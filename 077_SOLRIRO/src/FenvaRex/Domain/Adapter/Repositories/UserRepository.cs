/*
 * Keeps a single current user in memory between SetUser and ClearUser calls; GetUser falls back to
 * User.Empty while none is set, whereas TryGetUser reports the absence with false and a null out
 * value.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Adapter.Repositories
{
    public class UserRepository : IUserRepository
    {
        private IUser? _currentUser;

        public void SetUser(IUser user)
        {
            _currentUser = user;
        }

        public IUser GetUser()
        {
            return _currentUser ?? User.Empty;
        }

        public bool TryGetUser(out IUser? user)
        {
            user = _currentUser;
            return user is not null;
        }

        public void ClearUser()
        {
            _currentUser = null;
        }
    }
}
