/*
 * Implements ITimeZoneHelper, holding only a constant identifier for the default time zone.
 */
using SOLRIRO.Charts.Application.Services.Interfaces;
using TimeZoneConverter;

namespace FenvaRex.Mobile.Core.Helpers
{
    public class TimeZoneHelper : ITimeZoneHelper
    {
        private const string DefaultTimezone = "Europe/Poland";
    }
}
