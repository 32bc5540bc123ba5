/*
 * Marker attribute for classes; it carries no data, so only its presence matters.
 */
using System;

namespace FenvaRex.Mobile.Core.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ExcludeFromNavigationAnalyticsAttribute : Attribute
    {
    }
}
