/*
 * Wires ICmcRegistrationEndpoint to an HTTP client and a Refit request builder, both supplied once
 * through the constructor and kept in read-only fields for the class's lifetime.
 */
namespace Refit.Implementation {
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Refit;
    using SOLRIRO.FenvaRex.Endpoints.CmcRegistrationRefitInternalGenerated;

    using System.ComponentModel;

    [Preserve]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true)]
    static partial class Generated {
        [Preserve]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Obfuscation(Exclude = true)]
        partial class SOLRIROFenvaRexEndpointsCmcRegistrationICmcRegistrationEndpoint : global::SOLRIRO.FenvaRex.Endpoints.CmcRegistration.ICmcRegistrationEndpoint
        {
            /// <summary>
            /// Transport for outgoing requests; Refit resolves the relative paths from the endpoint
            /// attributes against this client's base address.
            /// </summary>
            readonly HttpClient client;
            /// <summary>
            /// Builds each request from the endpoint method's attributes and parameters.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// NoInlining keeps the constructor as its own frame instead of merging it into
            /// callers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsCmcRegistrationICmcRegistrationEndpoint(HttpClient client, IRequestBuilder requestBuilder)
            {
                this.requestBuilder = requestBuilder;
                this.client = client;
            }
            public HttpClient Client { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        }
    }
}
