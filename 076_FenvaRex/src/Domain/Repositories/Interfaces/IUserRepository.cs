/*
 * Holds a single user, with set, get, try-get and clear operations.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IUserRepository
{
    void SetUser(IUser user);
    IUser GetUser();
    bool TryGetUser(out IUser user);
    void ClearUser();
}
