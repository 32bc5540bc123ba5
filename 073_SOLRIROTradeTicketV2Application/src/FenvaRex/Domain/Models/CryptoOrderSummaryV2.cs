/*
 * Holds a crypto order summary's read-only amounts, with an optional estimated quantity and a
 * quantity type that neither constructor sets.
 */
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class CryptoOrderSummaryV2 : ICryptoOrderSummaryV2
    {
        public CryptoOrderSummaryV2(Money estimatedValue, Money fees, Money totalValue)
        {
            EstimatedValue = estimatedValue;
            Fees = fees;
            TotalValue = totalValue;
        }

        public CryptoOrderSummaryV2(decimal estimatedQuantity, Money estimatedValue, Money fees, Money totalValue)
        {
            EstimatedValue = estimatedValue;
            EstimatedQuantity = estimatedQuantity;
            // Records that a quantity was supplied, so a zero quantity counts as empty only after
            // this constructor.
            _hasEstimatedQuantity = true;
            Fees = fees;
            TotalValue = totalValue;
        }

        public Money EstimatedValue { get; }

        public Money Fees { get; }

        public Money TotalValue { get; }

        public decimal EstimatedQuantity { get; }

        private readonly bool _hasEstimatedQuantity;

        public MarketOrderQuantityType QuantityType { get; set; }

        /// <summary>
        /// Checks EstimatedValue and, if supplied, the quantity; Fees and TotalValue play no part.
        /// A quantity of 0 passed to the second constructor gives true.
        /// </summary>
        public bool AreEmpty => EstimatedValue.IsEmpty || (_hasEstimatedQuantity && EstimatedQuantity == decimal.Zero);
    }
}
