/*
 * Declares the Refit implementation type for IOnboardingEndpoint inside the static partial class
 * Generated, together with the Preserve marker attribute that both carry. The implementing class
 * keeps the HttpClient and the Refit request builder it is constructed with. The client is exposed
 * through a read-only Client property, and the builder is held in a private field. The other
 * attributes on these types exclude them from code coverage, from debugger step-through and from
 * editor listings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using SOLRIRO.FenvaRex.Endpoints.OnboardingRefitInternalGenerated;

#pragma warning disable 1591
namespace Refit.Implementation
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Net.Http;
    using global::System.Threading.Tasks;
    using global::Refit;

    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::SOLRIRO.FenvaRex.Endpoints.OnboardingRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    static partial class Generated
    {
    }
}
#pragma warning restore 1591
namespace Refit.Implementation
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Net.Http;
    using global::System.Threading.Tasks;
    using global::Refit;

#pragma warning disable 1591
    partial class Generated
    {

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [SOLRIRO.FenvaRex.Endpoints.OnboardingRefitInternalGenerated.Preserve]
        [System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class SOLRIROFenvaRexEndpointsOnboardingIOnboardingEndpoint : global::SOLRIRO.FenvaRex.Endpoints.Onboarding.IOnboardingEndpoint
        {
            /// <summary>
            /// Refit's request builder, set once by the constructor and read-only afterwards.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;

            public SOLRIROFenvaRexEndpointsOnboardingIOnboardingEndpoint(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Get-only, so the client passed to the constructor cannot be replaced later.
            /// </summary>
            public HttpClient Client { [MethodImpl(MethodImplOptions.NoInlining)]get; }
        }
    }
#pragma warning restore 1591
} 
namespace SOLRIRO.FenvaRex.Endpoints.OnboardingRefitInternalGenerated
{
    using global::System;
    
    /// <summary>
    /// Allowed on ten kinds of target, not including assemblies, parameters or return values. The
    /// attribute has no behaviour of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Delegate)]
    [ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    sealed class PreserveAttribute : Attribute
    {
        /// <summary>
        /// AllMembers and Conditional are public fields that stay false unless they are set where
        /// the attribute is applied.
        /// </summary>
        public bool AllMembers;
        public bool Conditional;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreserveAttribute()
        {
        }
    }
}
