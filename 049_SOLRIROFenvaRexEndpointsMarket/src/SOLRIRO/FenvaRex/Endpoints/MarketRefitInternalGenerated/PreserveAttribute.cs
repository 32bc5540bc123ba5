/*
 * Defines a sealed attribute that may mark almost any code element and is hidden from editor
 * completion and excluded from code coverage. It has two boolean options, and all warnings are
 * disabled for the rest of the file.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using Refit;
using Refit.Implementation;


namespace SOLRIRO.FenvaRex.Endpoints.MarketRefitInternalGenerated
{
    [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Struct | System.AttributeTargets.Enum | System.AttributeTargets.Constructor | System.AttributeTargets.Method | System.AttributeTargets.Property | System.AttributeTargets.Field | System.AttributeTargets.Event | System.AttributeTargets.Interface | System.AttributeTargets.Delegate)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    sealed class PreserveAttribute : System.Attribute
    {
        /// <summary>
        /// These public fields default to false and are set as named arguments, as in
        /// [Preserve(AllMembers = true)].
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
    }

}
