/*
 * Receives an event name with string attributes; AnalyticsService supplies names without the Track
 * prefix and omits null values.
 */
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.Services.Analytics.Interfaces
{
    public interface IAnalyticsTracker
    {
        void TrackEvent(string eventName, IReadOnlyDictionary<string, string> attributes);
    }
}
