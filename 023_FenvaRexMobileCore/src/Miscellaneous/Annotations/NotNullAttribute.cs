using System;

namespace FenvaRex.Mobile.Core.Miscellaneous.Annotations
{
    /// <summary>
    /// Marks a member whose value is never null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Delegate)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
