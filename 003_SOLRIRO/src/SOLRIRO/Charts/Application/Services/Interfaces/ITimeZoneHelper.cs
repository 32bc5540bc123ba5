/*
 * Supplies the local time zone as an IANA identifier string.
 */
namespace SOLRIRO.Charts.Application.Services.Interfaces
{
    public interface ITimeZoneHelper
    {
        string GetLocalIanaStringTimezone();
    }
}
