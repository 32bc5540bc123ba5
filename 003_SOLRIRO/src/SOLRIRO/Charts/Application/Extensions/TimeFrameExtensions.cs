/*
 * Translates chart time frames to and from the interval strings the web chart uses, through one
 * shared lookup table.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Domain.Enums.Chart;

namespace SOLRIRO.Charts.Application.Extensions
{
    public static class TimeFrameExtensions
    {
        private static readonly Dictionary<TimeFrame, string> TimeFrames = new Dictionary<TimeFrame, string>
        {
            { TimeFrame.OneMinute, "1" },
            { TimeFrame.TwoMinutes, "2" },
            { TimeFrame.ThreeMinutes, "3" },
            { TimeFrame.FiveMinutes, "5" },
            { TimeFrame.TenMinutes, "10" },
            { TimeFrame.FifteenMinutes, "15" },
            { TimeFrame.ThirtyMinutes, "30" },
            { TimeFrame.OneHour, "60" },
            { TimeFrame.TwoHours, "120" },
            { TimeFrame.FourHours, "240" },
            { TimeFrame.EightHours, "480" },
            { TimeFrame.OneDay, "1D" },
            { TimeFrame.OneWeek, "1W" },
            { TimeFrame.OneMonth, "1M" },
        };

        /// <summary>
        /// Indexer lookup: a time frame missing from the table throws KeyNotFoundException;
        /// FourHours gives 240.
        /// </summary>
        public static string GetChartValue(this TimeFrame timeFrame)
        {
            return TimeFrames[timeFrame];
        }

        public static TimeFrame GetTimeFrame(this string interval)
        {
            // Reverse search over the table, so 1W returns OneWeek; an unknown string returns
            // default(TimeFrame) because FirstOrDefault yields an empty pair.
            return TimeFrames.FirstOrDefault(x => x.Value == interval).Key;
        }
    }
}
