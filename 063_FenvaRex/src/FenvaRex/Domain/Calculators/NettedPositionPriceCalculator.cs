/*
 * Chooses the open price to show for a netted position in a market. Non-NFA users get the first
 * position's open price. For NFA users, a position whose quantity equals the requested one wins.
 * Otherwise positions are consumed oldest-first by CreatedAt, and a volume-weighted price is built
 * and formatted with the market's precision.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Domain.Calculators
{
    [SingleInstanceIoCRegistration]
    public class NettedPositionPriceCalculator : INettedPositionPriceCalculator
    {
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;

        public NettedPositionPriceCalculator(IFormattedDecimalFactory formattedDecimalFactory)
        {
            _formattedDecimalFactory = formattedDecimalFactory;
        }

        public IFormattedDecimal Calculate(IMarket market, decimal? quantity, IEnumerable<IPosition> positions, bool isNfaUser)
        {
            // A missing quantity, or null or empty positions, returns FormattedDecimal.Empty
            // rather than throwing.
            if (!quantity.HasValue || positions == null || !positions.Any())
            {
                return FormattedDecimal.Empty;
            }
            if (!isNfaUser)
            {
                return CalculateForNonNfaUser(positions);
            }

            if (!positions.Any(x => x.Quantity.Value == quantity))
            {
                return CalculateForNfaUserWithMorePositions(positions, quantity.Value, market);
            }

            return CalculateForNfaUserWithOnePosition(positions, quantity.Value);
        }

        private IFormattedDecimal CalculateForNfaUserWithMorePositions(IEnumerable<IPosition> positions,
            decimal quantity, IMarket market)
        {
            // Sorting by CreatedAt makes the earliest positions fill the requested quantity first.
            positions = positions.OrderBy(x => x.CreatedAt).ToList();

            var qtyRemaining = quantity;
            var avgPrice = 0m;
            foreach (var position in positions)
            {
                if (qtyRemaining == 0)
                {
                    break;
                }

                // Each position contributes at most what is still needed. Example: 3 at 100 then 5
                // at 110 for a quantity of 4 takes 3 and 1, so the price is 410 / 4 = 102.5.
                var curQty = position.Quantity.Value <= qtyRemaining? position.Quantity.Value : qtyRemaining;

                avgPrice += curQty * position.OpenPrice.Value;
                qtyRemaining -= curQty;
            }

            var vwap = avgPrice / quantity;
            return _formattedDecimalFactory.CreatePrice(
                vwap,
                market.GetPricePrecision(),
                market.FractionalPipSuperscriptIndex);
        }

        private static IFormattedDecimal CalculateForNfaUserWithOnePosition(IEnumerable<IPosition> positions, decimal quantity)
        {
            // When several positions match exactly, the earliest-created one is used.
            return positions.Where(x => x.Quantity.Value == quantity).OrderBy(y => y.CreatedAt).First().OpenPrice;
        }

        private static IFormattedDecimal CalculateForNonNfaUser(IEnumerable<IPosition> positions)
        {
            // Takes the first position in the order given, with no sorting.
            return positions.First().OpenPrice;
        }
    }
}
