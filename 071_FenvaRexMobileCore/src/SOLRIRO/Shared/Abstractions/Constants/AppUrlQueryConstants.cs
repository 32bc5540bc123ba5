/*
 * Holds the utm_medium=app query pair, usable with UrlExtensions.AddQueryValues.
 */
using System.Collections.Generic;

namespace SOLRIRO.Shared.Abstractions.Constants
{
    public static class AppUrlQueryConstants
    {
        public static readonly KeyValuePair<string, string> UtmMedium = new("utm_medium", "app");
    }
}
