/*
 * Attribute that can go on any target, any number of times, and carries a free-text reason;
 * derived types do not inherit it.
 */
using System;

namespace FenvaRex.Mobile.Libs.Miscellaneous.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ModularMonolithMigrationWorkaroundAttribute : Attribute
    {
        public ModularMonolithMigrationWorkaroundAttribute(string reason) => Reason = reason;

        public string Reason { get; }
    }
}
