using System;

namespace FenvaRex.Mobile.Libs.Miscellaneous.Attributes;

/// <summary>Marks code shaped by the move to modules; the text says why.</summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
public sealed class ModularMonolithMigrationWorkaroundAttribute : Attribute
{
    public ModularMonolithMigrationWorkaroundAttribute(string reason) => Reason = reason;

    public string Reason { get; }
}
