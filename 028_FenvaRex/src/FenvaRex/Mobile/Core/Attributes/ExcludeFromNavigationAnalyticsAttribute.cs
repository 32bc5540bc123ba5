using System;

namespace FenvaRex.Mobile.Core.Attributes
{
    /// <summary>Marks a view model whose navigation is not reported to the navigation analytics.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ExcludeFromNavigationAnalyticsAttribute : Attribute
    {
    }
}
