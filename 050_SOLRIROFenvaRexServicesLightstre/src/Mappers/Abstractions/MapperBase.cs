/*
 * Turns a Lightstreamer ItemUpdate into a new T using a map of named setters. The map's insertion
 * order fixes each field's position: the first setter reads position 1, the second reads position
 * 2, and so on. Schema holds the same names in the same order, separated by spaces, so the fields
 * requested and the positions read stay in step. An update whose values are all empty yields null
 * instead of an object. Read failures and unknown names are logged at debug level and then
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Interfaces;
using SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces;
using NLog;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Abstractions
{
    public abstract class MapperBase<T>: IMapperBase<T> where T : class, new()
    {
        /// <summary>
        /// Lightstreamer field positions are 1-based, so reading starts at 1, not 0.
        /// </summary>
        private const int MapStartingIndex = 1;
        /// <summary>
        /// Captured once from the map; the maps here build a fresh dictionary on each read, so this
        /// copy is the one used for every update.
        /// </summary>
        private readonly Dictionary<string, Action<T, object>> _fieldMappings;

        protected MapperBase(IMap<T> map)
        {
            _fieldMappings = map.Map;
            Schema = map.Schema;
        }

        public string Schema { get; }

        private static Logger AnotarLogger = LogManager.GetCurrentClassLogger();

        public T Map(com.lightstreamer.client.ItemUpdate info)
        {
            var t = new T();
            var position = MapStartingIndex;

            // If every field value is null or empty, no object is built and null is returned. When
            // Fields itself is null, mapping goes ahead.
            if (info.Fields != null && info.Fields.Values.All(string.IsNullOrEmpty))
            {
                return (T) null;
            }

            // Each setter gets the value at its position. For example, the third entry in the map
            // receives getValue(3).
            foreach (var valueAssignment in _fieldMappings.Values)
            {
                valueAssignment(t, GetEffectiveValue(position, info));
                position++;
            }

            return t;
        }

        public string GetEffectiveValue(int position, com.lightstreamer.client.ItemUpdate info)
        {
            try
            {
                return info.getValue(position);
            }
            catch (Exception ex)
            {
                var message = $"Exception occurred in 'String GetEffectiveValue(Int32, ItemUpdate)'.  position '{position}' info '{info}'";

                if (AnotarLogger.IsDebugEnabled)
                {
                    AnotarLogger.DebugException(message, ex);
                }

                throw;
            }
        }

        /// <summary>
        /// Gives the same 1-based position Map uses. For example, the first key returns 1. The key
        /// list is copied on each call.
        /// </summary>
        public int GetPosition(string propertyName)
        {
            try
            {
                if (_fieldMappings.ContainsKey(propertyName))
                {
                    return _fieldMappings.Keys.ToList().IndexOf(propertyName) + 1;
                }

                // Thrown inside the try, so it is logged by the catch below before reaching the
                // caller.
                throw new KeyNotFoundException($"Position for the property name {propertyName} hasn't been found.");
            }
            catch (Exception ex)
            {
                var message = $"Exception occurred in 'Int32 GetPosition(String)'.  propertyName '{propertyName}'";

                if (AnotarLogger.IsDebugEnabled)
                {
                    AnotarLogger.DebugException(message, ex);
                }

                throw;
            }
        }
    }
}
