/*
 * Mutable carrier of the values a calculation reads: market, direction, open and current prices,
 * quantity, and the market's point divisor, quantity conversion factor and bet-per value.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class CalculationInput
    {
        public IMarket Market { get; set; }

        public Direction Direction { get; set; }

        public decimal OpenPrice { get; set; }

        public decimal CurrentPrice { get; set; }

        public decimal Quantity { get; set; }

        public int PointFactorDivisor { get; set; }

        public decimal QuantityConversionFactor { get; set; }

        public decimal BetPer { get; set; }
    }
}
