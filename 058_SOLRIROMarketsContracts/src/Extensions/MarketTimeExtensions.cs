/*
 * Builds a one-line trading hours label from a list of trading day times. The label runs from the
 * first entry's start to the last entry's end and is marked as UTC.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Localization.Interfaces;

namespace SOLRIRO.Markets.Contracts.Extensions;

public static class MarketTimeExtensions
{
    /// <summary>
    /// Returns empty when the list is null or empty, when the first day has no start time, or when
    /// the last day has no end time. Only the first and last entries are read, so the list order
    /// decides the range. The result is laid out as fromDay, hyphen, toDay, ": ", fromTime, hyphen,
    /// toTime and then the UTC text in parentheses. The hyphen and UTC strings come from
    /// localization.
    /// </summary>
    public static string CreatePricingTimeLabel(this IList<ITradingDayTimes> src, ILocalizationProvider localizationProvider)
    {
        if (src == null || src.Count == 0)
        {
            return string.Empty;
        }

        var firstDay = src.First();
        var lastDay = src.Last();

        if (firstDay.StartTimeUtc == null || lastDay.EndTimeUtc == null)
        {
            return string.Empty;
        }

        // Day abbreviations follow the current culture, and the times use its short time pattern
        // "t". The times are printed as stored, with no time zone conversion.
        var fromDay = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(firstDay.DayOfWeek).ToUpperFirstLetters();
        var toDay = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(lastDay.DayOfWeek).ToUpperFirstLetters();
        var hyphen = localizationProvider["Hyphen"];
        var fromTime = $"{firstDay.StartTimeUtc:t}";
        var toTime = $"{lastDay.EndTimeUtc:t}";
        var utc = localizationProvider["UTC"];

        return $"{fromDay}{hyphen}{toDay}: {fromTime}{hyphen}{toTime} ({utc})";
    }
}
