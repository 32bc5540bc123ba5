/*
 * The attribute is internal and sealed, and it can be applied to nearly every kind of type and
 * member. It is excluded from code coverage and hidden from editor completion lists.
 */
using System;

namespace SOLRIRO.FenvaRex.Endpoints.DMARefitInternalGenerated {
    /// <summary>
    /// Used to prevent IL optimizers from removing specified code.
    /// </summary>
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Struct
            | AttributeTargets.Enum | AttributeTargets.Constructor
            | AttributeTargets.Method | AttributeTargets.Property
            | AttributeTargets.Field | AttributeTargets.Event
            | AttributeTargets.Interface | AttributeTargets.Delegate)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    sealed class PreserveAttribute : Attribute {
        /// <summary>
        /// Public fields, so they can be set as named arguments, for example Preserve(AllMembers =
        /// true). Both default to false.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }
}
