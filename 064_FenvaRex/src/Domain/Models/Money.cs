/*
 * A decimal amount paired with a currency. A null currency marks the empty value, and Empty is 0
 * with no currency.
 */
using System.Globalization;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Models
{
    public class Money
    {
        public static readonly Money Empty = new Money(0m, null);

        public Money(decimal value, ICurrency currency)
        {
            Value = value;
            Currency = currency;
        }

        public decimal Value { get; }

        public ICurrency Currency { get; }

        public bool IsEmpty => Currency == null;

        /// <summary>
        /// The sign is placed before the symbol, and the absolute value is formatted with the
        /// currency's digit count (clamped at 0) in the current culture. For example, -1234.5 with
        /// symbol $ and 2 digits under en-US gives -$1,234.50.
        /// </summary>
        public string FormattedWithCurrencySymbol => IsEmpty
            ? string.Empty
            : (Value < 0 ? "-" : string.Empty) + Currency.Symbol
              + System.Math.Abs(Value).ToString("N" + System.Math.Max(Currency.DecimalDigits, 0), NumberFormatInfo.CurrentInfo);

        public string FormattedWithShortCurrencySymbol => FormattedWithCurrencySymbol;
    }
}
