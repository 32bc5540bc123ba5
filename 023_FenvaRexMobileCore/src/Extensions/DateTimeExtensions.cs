using System;
using System.Globalization;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>A UTC time shown in local time as the culture's short date and hours:minutes, on a 12- or 24-hour clock.</summary>
        public static string ToLocalGeneralShortDate(this DateTime dateTimeUtc, bool use12HourFormat, CultureInfo culture)
        {
            var localTime = DateTime.SpecifyKind(dateTimeUtc, DateTimeKind.Utc).ToLocalTime();
            var timePattern = use12HourFormat ? "h:mm tt" : "HH:mm";
            return localTime.ToString(culture.DateTimeFormat.ShortDatePattern + " " + timePattern, culture);
        }
    }
}
