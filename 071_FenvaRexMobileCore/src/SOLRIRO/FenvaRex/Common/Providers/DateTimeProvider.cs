using System;

namespace SOLRIRO.FenvaRex.Common.Providers;

/// <summary>
/// The current date and time, read in one place.
/// </summary>
public static class DateTimeProvider
{
    public static DateTime Now => DateTime.Now;

    public static DateTime Today => DateTime.Today;

    public static DateTime UtcNow => DateTime.UtcNow;
}
