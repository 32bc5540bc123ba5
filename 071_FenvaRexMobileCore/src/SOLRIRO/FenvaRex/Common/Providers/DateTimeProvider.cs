/*
 * Static pass-through to the system clock's local time, local date and UTC time.
 */
using System;

namespace SOLRIRO.FenvaRex.Common.Providers
{
    public static class DateTimeProvider
    {
        public static DateTime Now => DateTime.Now;

        public static DateTime Today => DateTime.Today;

        public static DateTime UtcNow => DateTime.UtcNow;
    }
}
