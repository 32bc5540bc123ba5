/*
 * Culture id read from the user repository's current user on each access, with no caching.
 */
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Adapter.Repositories
{
    public class CulturesRepository : ICulturesRepository
    {
        private readonly IUserRepository _userRepository;

        public CulturesRepository(IUserRepository userRepository)
        {
            _userRepository = userRepository;
        }

        public int CultureId => _userRepository.GetUser().CultureId;
    }
}
