using System;
using System.Globalization;

namespace FenvaRex.Mobile.Core.Extensions
{
    public static class ShortDateExtensions
    {
        /// <summary>The time as the current culture's short date and hours:minutes, on a 12- or 24-hour clock.</summary>
        public static string ToGeneralShortDate(this DateTime dateTime, bool use12HourFormat) =>
            dateTime.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + (use12HourFormat ? " h:mm tt" : " HH:mm"),
                CultureInfo.CurrentCulture);
    }
}
