/*
 * Wraps an int market identifier in a value type with value equality. The wrapper converts
 * implicitly to int but not from int. default(MarketId) has Value 0.
 */
using System;

namespace FenvaRex.Domain.Values
{
    public readonly struct MarketId : IEquatable<MarketId>
    {
        public MarketId(int value)
        {
            Value = value;
        }

        public int Value { get; }

        public static implicit operator int(MarketId id) => id.Value;

        public static bool operator ==(MarketId left, MarketId right) => left.Value == right.Value;

        public static bool operator !=(MarketId left, MarketId right) => left.Value != right.Value;

        public bool Equals(MarketId other) => Value == other.Value;

        public override bool Equals(object obj) => obj is MarketId other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString();
    }
}
