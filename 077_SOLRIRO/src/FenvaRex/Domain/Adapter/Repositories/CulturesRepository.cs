using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Adapter.Repositories
{
    /// <summary>The culture of the signed-in user's current client account.</summary>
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
