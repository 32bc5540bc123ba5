/*
 * Wraps a long position number as an immutable value object whose equality and hash code come only
 * from Value.
 */
using System;

namespace SOLRIRO.Shared.Abstractions.Values
{
    public sealed class PositionId : IEquatable<PositionId>
    {
        public PositionId(long value)
        {
            Value = value;
        }

        public long Value { get; }

        /// <summary>
        /// Explicit, so a PositionId never turns into a long silently; callers must write (long)id.
        /// </summary>
        public static explicit operator long(PositionId id) => id.Value;

        public static bool operator ==(PositionId left, PositionId right) => Equals(left, right);

        public static bool operator !=(PositionId left, PositionId right) => !Equals(left, right);

        /// <summary>
        /// Two distinct instances built from the same number compare equal here and through ==.
        /// </summary>
        public bool Equals(PositionId other) => other is not null && Value == other.Value;

        public override bool Equals(object obj) => obj is PositionId other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => Value.ToString();
    }
}
