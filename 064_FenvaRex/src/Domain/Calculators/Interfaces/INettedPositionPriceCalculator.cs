/*
 * Contract that turns a market, an optional quantity and positions into one formatted price, with
 * an isNfaUser switch.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface INettedPositionPriceCalculator
    {
        IFormattedDecimal Calculate(IMarket market, decimal? quantity, IEnumerable<IPosition> positions, bool isNfaUser);
    }
}
