using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.Services.Analytics.Interfaces
{
    /// <summary>
    /// Host-facing: sends one named analytics event with its attributes to the platform's analytics SDK.
    /// </summary>
    public interface IAnalyticsTracker
    {
        void TrackEvent(string eventName, IReadOnlyDictionary<string, string> attributes);
    }
}
