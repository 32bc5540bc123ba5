/*
 * Per-key get and save of preferences of any type; ClientPreferencesRepository returns null from
 * Get when nothing is stored.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IClientPreferencesRepository
{
    Task<IPreference<T>> Get<T>(string key, CancellationToken cancellationToken = default);
    Task<bool> Save<T>(string key, T value);
}
