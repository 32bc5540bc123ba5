/*
 * Appends URL-escaped key=value pairs to a URL's query string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRIRO.Shared.Abstractions.Extensions
{
    public static class UrlExtensions
    {
        public static string AddQueryValues(this string url, IEnumerable<KeyValuePair<string, string>> values)
        {
            var query = string.Join("&", values.Select(v => $"{Uri.EscapeDataString(v.Key)}={Uri.EscapeDataString(v.Value)}"));
            if (query.Length == 0)
                return url;
            // For example, "a" becomes "a?k=v", "a?x=1" becomes "a?x=1&k=v", and "a?" becomes
            // "a?k=v". An empty sequence returns the URL unchanged.
            return url + (url.Contains('?') ? url.EndsWith('?') || url.EndsWith('&') ? "" : "&" : "?") + query;
        }
    }
}
