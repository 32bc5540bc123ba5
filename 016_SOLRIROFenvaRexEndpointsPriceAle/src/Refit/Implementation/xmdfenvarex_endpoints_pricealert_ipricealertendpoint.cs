/*
 * Declares, inside Generated, a class that names IPriceAlertEndpoint as its interface, with fields
 * for an HttpClient and an IRequestBuilder and a constructor that takes both. A second namespace
 * declares PreserveAttribute, which the using of PriceAlertRefitInternalGenerated brings into
 * scope for the [Preserve] tags above. The attribute stacks on both classes hide them from code
 * coverage and from editor completion, and make the debugger treat them as non-user code.
 */
namespace Refit.Implementation {
    using global::System;
    using global::System.Net.Http;
    using global::System.Collections.Generic;
    using SOLRIRO.FenvaRex.Endpoints.PriceAlertRefitInternalGenerated;
    using System.Runtime.CompilerServices;
    using global::Refit;
    using System.Reflection;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class Generated {
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SOLRIROFenvaRexEndpointsPriceAlertIPriceAlertEndpoint : global::SOLRIRO.FenvaRex.Endpoints.PriceAlert.IPriceAlertEndpoint
        {
            /// <summary>
            /// Readonly, so only a constructor of this class can assign it; the same holds for
            /// _requestBuilder below.
            /// </summary>
            private readonly HttpClient _httpClient;
            private readonly IRequestBuilder _requestBuilder;

            /// <inheritdoc/>
            public HttpClient Client {
                // NoInlining stops the JIT from inlining this getter into its callers, and a
                // get-only auto-property can be set only in a constructor.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
            }

            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsPriceAlertIPriceAlertEndpoint(HttpClient client, IRequestBuilder requestBuilder)
            {
            }
        }

    }
}

namespace SOLRIRO.FenvaRex.Endpoints.PriceAlertRefitInternalGenerated {
    using global::System;

    /// <summary>
    /// Allows the marker on classes, interfaces, methods, constructors, delegates, enums, events,
    /// fields, properties and structs, but not on parameters, return values or assemblies.
    /// </summary>
    [global::System.AttributeUsage (
        global::System.AttributeTargets.Class |
        global::System.AttributeTargets.Interface |
        global::System.AttributeTargets.Method |
        global::System.AttributeTargets.Constructor |
        global::System.AttributeTargets.Delegate |
        global::System.AttributeTargets.Enum |
        global::System.AttributeTargets.Event |
        global::System.AttributeTargets.Field |
        global::System.AttributeTargets.Property |
        global::System.AttributeTargets.Struct)]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class PreserveAttribute : global::System.Attribute {
        /// <summary>
        /// If true, tells the code shrinking tool to preserve all members in the attributed type.
        /// </summary>
        public bool AllMembers;
        /// <summary>
        /// If true, tells the code shrinking tool to preserve the attributed type, and to preserve
        /// all attributed members that do not have [Preserve] set.
        /// </summary>
        public bool Conditional;
        /// <summary>
        /// The constructor takes no arguments, so the two flags can be set only through named
        /// arguments, for example [Preserve(AllMembers = true)]; both default to false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PreserveAttribute (){}
    }
}
