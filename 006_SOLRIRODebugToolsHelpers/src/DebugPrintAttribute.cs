/*
 * Attribute for classes and structs that stores the given property names as a list. With no
 * arguments, params supplies an empty array, so Properties is an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRIRO.DebugTools.Helpers
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class DebugPrintAttribute : Attribute
    {
        public DebugPrintAttribute(params string[] properties)
        {
            Properties = properties.ToList();
        }

        public List<string> Properties { get; }
    }
}
