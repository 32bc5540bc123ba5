/*
 * Holds the read-only amounts of a cash equity order summary, set once in the constructor, and
 * reports whether any of them is still empty.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class CashEquityOrderSummaryV2 : ICashEquityOrderSummaryV2
    {
        public CashEquityOrderSummaryV2(Money fxConversion, Money valueOfShares, Money commission, Money tax, Money totalValue)
        {
            FxConversion = fxConversion;
            ValueOfShares = valueOfShares;
            Commission = commission;
            Tax = tax;
            TotalValue = totalValue;
        }

        public Money FxConversion { get; }

        public Money ValueOfShares { get; }

        public Money Commission { get; }

        public Money Tax { get; }

        public Money TotalValue { get; }

        /// <summary>
        /// True if even one of the five amounts is empty, so a single missing value marks the whole
        /// summary as empty.
        /// </summary>
        public bool AreEmpty =>
            FxConversion.IsEmpty ||
            ValueOfShares.IsEmpty ||
            Commission.IsEmpty ||
            Tax.IsEmpty ||
            TotalValue.IsEmpty;
    }
}
