using System;

namespace SOLRIRO.FenvaRex.Common;

/// <summary>
/// Marks a class that the app's convention registration leaves alone: its module registers it.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class ManualIoCRegistrationAttribute : Attribute
{
}
