using System.Collections.Generic;

namespace SOLRIRO.Shared.Abstractions.Constants
{
    /// <summary>Query values the app adds to the web pages it opens.</summary>
    public static class AppUrlQueryConstants
    {
        /// <summary>Tells the web page that the app opened it.</summary>
        public static readonly KeyValuePair<string, string> UtmMedium = new("utm_medium", "app");
    }
}
