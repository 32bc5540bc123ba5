/*
 * Formats a DateTime as given, with no time zone conversion, using the current culture's short
 * date plus " h:mm tt" or " HH:mm".
 */
using System;
using System.Globalization;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class ShortDateExtensions
    {
        public static string ToGeneralShortDate(this DateTime dateTime, bool use12HourFormat) =>
            dateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + (use12HourFormat ? " h:mm tt" : " HH:mm"),
                CultureInfo.CurrentCulture);
    }
}
