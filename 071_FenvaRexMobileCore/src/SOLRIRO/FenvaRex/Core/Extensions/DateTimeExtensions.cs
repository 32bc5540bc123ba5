/*
 * Converts a DateTime to Unix seconds. Utc values are read as UTC, and Local or Unspecified values
 * as local time.
 */
namespace SOLRIRO.FenvaRex.Core.Extensions
{
    public static class DateTimeExtensions
    {
        public static long ToUnixTimeSeconds(this DateTime dateTime) => new DateTimeOffset(dateTime).ToUnixTimeSeconds();
    }
}
