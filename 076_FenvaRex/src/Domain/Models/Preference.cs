/*
 * Immutable wrapper around one preference value, set at construction.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models;

public class Preference<T> : IPreference<T>
{
    public Preference(T value)
    {
        Value = value;
    }

    public T Value { get; }
}
