/*
 * Marker attribute with no members; it annotates code and enforces nothing by itself.
 */
using System;

namespace FenvaRex.Mobile.Core.Miscellaneous.Annotations
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Delegate)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
