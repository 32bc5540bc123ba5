/*
 * Marker attribute carrying no data, with the same targets as PrintDisplayOnlyAttribute.
 */
using System;

namespace SOLRIRO.DebugTools.Helpers
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method)]
    public sealed class PrintIgnoreAttribute : Attribute
    {
    }
}
