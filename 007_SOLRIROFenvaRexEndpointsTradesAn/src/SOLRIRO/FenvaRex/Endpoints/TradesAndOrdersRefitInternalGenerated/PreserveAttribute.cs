/*
 * Declares an internal, sealed marker attribute that holds two flags and does nothing else.
 */
using System;

namespace SOLRIRO.FenvaRex.Endpoints.TradesAndOrdersRefitInternalGenerated
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Struct)]
    internal sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// Public fields can be set as named arguments, for example [Preserve(AllMembers = true)];
        /// both default to false.
        /// </summary>
        public Boolean AllMembers;
        public Boolean Conditional;
    }
}
