/*
 * Typed clone contract, covariant in T for reference types.
 */
namespace FenvaRex.Domain.Interfaces;

public interface ICloneable<out T>
{
    T Clone();
}
