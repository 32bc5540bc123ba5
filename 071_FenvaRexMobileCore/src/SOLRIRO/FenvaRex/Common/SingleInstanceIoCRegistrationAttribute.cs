using System;

namespace SOLRIRO.FenvaRex.Common;

/// <summary>
/// Marks a class that the app's convention registration registers as one shared instance.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class SingleInstanceIoCRegistrationAttribute : Attribute
{
    public SingleInstanceIoCRegistrationAttribute(bool withInheritedInterfaces = true)
    {
        WithInheritedInterfaces = withInheritedInterfaces;
    }

    /// <summary>
    /// False: the class is registered only under the interfaces it adds to its base class, so that sibling classes
    /// sharing a base do not take each other's registrations.
    /// </summary>
    public bool WithInheritedInterfaces { get; }
}
