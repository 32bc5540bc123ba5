/*
 * Pairs a schema string with per-field setters that write an object value into a T.
 */
using System;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Services.Lightstreamer.Mappers.Maps.Interfaces
{
    public interface IMap<T>
        where T : class, new()
    {
        Dictionary<string, Action<T, object>> Map { get; }
        string Schema { get; }
    }
}
