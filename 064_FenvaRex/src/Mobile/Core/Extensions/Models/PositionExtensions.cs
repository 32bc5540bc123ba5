/*
 * Helpers over position sequences that collect order ids into an array and sum quantities.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.Models;

public static class PositionExtensions
{
    public static long[] GetIds(this IEnumerable<IPosition> positions)
    {
        return positions
            .Select(x => x.OrderId)
            .ToArray();
    }

    public static decimal GetPositionsQuantity(this IEnumerable<IPosition> positions)
    {
        // Adds each Quantity.Value. An empty sequence gives 0, and a position with a null Quantity
        // throws.
        return positions.Sum(x => x.Quantity.Value);
    }
}
