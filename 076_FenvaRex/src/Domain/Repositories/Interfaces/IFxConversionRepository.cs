/*
 * Returns a nullable conversion rate between two currency ids for a direction.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface IFxConversionRepository
{
    decimal? Find(int fromCurrencyId, int toCurrencyId, Direction direction);
}
