/*
 * Marker attribute carrying no data, allowed on properties and methods only.
 */
using System;

namespace SOLRIRO.DebugTools.Helpers
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class PrintDisplayAttribute : Attribute
    {
    }
}
