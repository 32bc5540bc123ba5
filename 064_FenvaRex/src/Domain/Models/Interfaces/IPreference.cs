/*
 * Covariant read-only wrapper around a single value of type T.
 */
namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IPreference<out T>
    {
        T Value { get; }
    }
}
