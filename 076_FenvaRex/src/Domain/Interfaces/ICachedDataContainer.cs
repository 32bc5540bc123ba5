/*
 * Lets a holder of cached data be told to discard it.
 */
namespace FenvaRex.Domain.Interfaces;

public interface ICachedDataContainer
{
    void InvalidateCache();
}
