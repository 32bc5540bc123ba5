using System;

namespace SOLRIRO.FenvaRex.Common;

/// <summary>
/// Marks a class that the app's convention registration registers as one shared instance.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class SingleInstanceIoCRegistrationAttribute : Attribute
{
    public SingleInstanceIoCRegistrationAttribute(bool isLazy = true)
    {
        IsLazy = isLazy;
    }

    /// <summary>False: the instance is created when the app starts, not on first use.</summary>
    public bool IsLazy { get; }
}
