/*
 * Returns a new default-constructed User on every call, with no caching.
 */
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models.Factories
{
    public class StandardUserFactory : IUserFactory
    {
        public IUser Create()
        {
            return new User();
        }
    }
}
