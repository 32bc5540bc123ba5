/*
 * Exposes the market and direction a profit and loss calculation reads.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.Models.Interfaces
{
    public interface IPnLCalculationInput
    {
        IMarket Market { get; }

        Direction Direction { get; }
    }
}
