/*
 * Static holder for user repository extension methods; it declares none.
 */
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.Repositories
{
    public static class UserRepositoryExtensions
    {
    }
}
