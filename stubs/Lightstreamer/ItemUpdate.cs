// Stands in for the Lightstreamer .NET client (not the real library; own code written from its callers).
using System;
using System.Collections.Generic;

namespace com.lightstreamer.client
{
    /// <summary>The current values of one item of a subscription after an update; fields are numbered from 1 in schema order.</summary>
    public class ItemUpdate
    {
        private readonly string[] _values;

        public ItemUpdate(string itemName, int itemPos, bool snapshot, IReadOnlyList<string> fieldNames, string[] values)
        {
            ItemName = itemName;
            ItemPos = itemPos;
            Snapshot = snapshot;
            _values = values;
            Fields = new Dictionary<string, string>();
            FieldsByPosition = new Dictionary<int, string>();
            for (var i = 0; i < fieldNames.Count; i++)
            {
                Fields[fieldNames[i]] = values[i];
                FieldsByPosition[i + 1] = values[i];
            }
        }

        public string ItemName { get; }
        public int ItemPos { get; }
        public bool Snapshot { get; }
        public IDictionary<string, string> Fields { get; }
        public IDictionary<int, string> FieldsByPosition { get; }

        /// <summary>The value of the field at <paramref name="fieldPos"/> (1-based); null when the server never sent it.</summary>
        public string getValue(int fieldPos)
        {
            if (fieldPos < 1 || fieldPos > _values.Length)
                throw new ArgumentException($"No field at position {fieldPos}; the schema has {_values.Length} fields.", nameof(fieldPos));
            return _values[fieldPos - 1];
        }
    }
}
