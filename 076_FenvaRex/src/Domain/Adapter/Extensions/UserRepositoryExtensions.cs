/*
 * Answers role questions about the current user through IUserRepository.TryGetUser. Each method
 * returns false when no user is returned.
 */
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Domain.Adapter.Extensions;

public static class UserRepositoryExtensions
{
    /// <summary>
    /// Limited access means a MetaTrader user who is not an MT5 user. A null Roles gives false
    /// here.
    /// </summary>
    public static bool IsLimitedAccessMetaTraderUserLoggedIn(this IUserRepository userRepository)
    {
        if (!userRepository.TryGetUser(out var user))
            return false;

        var roles = user.Roles;
        return roles is not null && roles.IsMetaTraderUser && roles.IsMT5User is false;
    }

    /// <summary>
    /// The &amp;&amp; short-circuits, so Roles is read only after TryGetUser succeeds.
    /// </summary>
    public static bool IsMT5UserLoggedIn(this IUserRepository userRepository) =>
        userRepository.TryGetUser(out var user) && user.Roles.IsMT5User;

    public static bool IsCashEquityUserLoggedIn(this IUserRepository userRepository) =>
        userRepository.TryGetUser(out var user) && user.Roles.IsCashEquityUser;

    public static bool IsCryptoUserLoggedIn(this IUserRepository userRepository) =>
        userRepository.TryGetUser(out var user) && user.Roles.IsCryptoUser;
}
