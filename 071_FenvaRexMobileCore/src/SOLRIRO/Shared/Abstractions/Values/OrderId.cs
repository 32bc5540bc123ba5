/*
 * Wraps a long order number as an immutable value object: instances with the same Value are equal
 * and hash alike, and an OrderId converts implicitly to long.
 */
using System;

namespace SOLRIRO.Shared.Abstractions.Values
{
    public sealed class OrderId : IEquatable<OrderId>
    {
        /// <summary>
        /// Represents an order without an id; any OrderId built from 0 equals it.
        /// </summary>
        public static readonly OrderId NotSet = new OrderId(0);

        public OrderId(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public static implicit operator long(OrderId id) => id.Value;

        /// <summary>
        /// Goes through object.Equals, which treats two nulls as equal and one null as unequal
        /// before reaching the typed Equals.
        /// </summary>
        public static bool operator ==(OrderId left, OrderId right) => Equals(left, right);

        public static bool operator !=(OrderId left, OrderId right) => !Equals(left, right);

        public bool Equals(OrderId other) => other is not null && Value == other.Value;

        public override bool Equals(object obj) => obj is OrderId other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString();
    }
}
