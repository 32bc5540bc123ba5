/*
 * Finds the local time zone as an IANA identifier, converting a Windows identifier when needed. It
 * falls back to a fixed default when the zone is unnamed or the lookup throws.
 */
using NLog;
using TimeZoneConverter;
using SOLRIRO.Charts.Application.Services.Interfaces;

namespace SOLRIRO.Charts.Infrastructure.Services;

public class TimeZoneHelper : ITimeZoneHelper
{
    private const string DefaultTimezone = "Europe/Warsaw";

    public string GetLocalIanaStringTimezone()
    {
        try
        {
            if (TimeZoneInfo.Local.DisplayName != "Local")
            {
                if (TimeZoneInfo.Local.HasIanaId)
                {
                    return TimeZoneInfo.Local.Id;
                }

                // For example, "Central European Standard Time" becomes "Europe/Warsaw"; an
                // unmapped identifier throws and is caught below.
                return TZConvert.WindowsToIana(TimeZoneInfo.Local.Id); //fallback
            }

            // This is fallback again.
            return DefaultTimezone;
        }
        catch (Exception exception)
        {
            AnotarLogger.DebugException("Method: 'String GetLocalIanaStringTimezone()'. Line: ~35. " + exception.Message, exception);
            return DefaultTimezone;
        }
    }

    private static readonly Logger AnotarLogger = LogManager.GetCurrentClassLogger();
}
