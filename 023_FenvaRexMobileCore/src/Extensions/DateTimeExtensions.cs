/*
 * Converts a UTC timestamp to device local time and formats it with the culture's short date plus
 * a 12- or 24-hour time.
 */
using System;
using System.Globalization;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class DateTimeExtensions
    {
        public static string ToLocalGeneralShortDate(this DateTime dateTimeUtc, bool use12HourFormat, CultureInfo culture)
        {
            // SpecifyKind forces Utc whatever the input's Kind, so the input must be UTC; a value
            // already in local time would be shifted again.
            var localTime = DateTime.SpecifyKind(dateTimeUtc, DateTimeKind.Utc).ToLocalTime();
            var timePattern = use12HourFormat ? "h:mm tt" : "HH:mm";
            return localTime.ToString(culture.DateTimeFormat.ShortDatePattern + " " + timePattern, culture);
        }
    }
}
