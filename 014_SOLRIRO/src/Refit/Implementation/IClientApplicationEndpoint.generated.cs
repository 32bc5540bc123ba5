/*
 * Implements the client application endpoint interface as a Refit client. Each call packs its
 * arguments into an array, asks the request builder for a delegate matching the method name and
 * parameter types, and invokes that delegate with the held HttpClient. The constructor supplies
 * the HttpClient and request builder once, and every call shares them.
 */
#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization.Json;
    using System.Threading;
    using System.Threading.Tasks;
    using Refit;
    using SOLRIRO.FenvaRex.Endpoints.ClientApplication.DTO;

    /// <summary>
    /// Static holder for the private implementation class, hidden from editor browsing and
    /// coverage.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::SOLRIRO.FenvaRex.Endpoints.ClientApplicationRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class Generated
    {
        /// <inheritdoc />
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::SOLRIRO.FenvaRex.Endpoints.ClientApplicationRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class SOLRIROFenvaRexEndpointsClientApplicationIClientApplicationEndpoint : SOLRIRO.FenvaRex.Endpoints.ClientApplication.IClientApplicationEndpoint
        {
            #pragma warning disable
            /// <summary>
            /// Every request is sent through this client, which is exposed read-only through
            /// Client.
            /// </summary>
            readonly HttpClient _____httpClient;
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client 
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => _____httpClient ;
            }

            /// <inheritdoc />
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsClientApplicationIClientApplicationEndpoint(
                HttpClient client,
                IRequestBuilder requestBuilder)
            {
                _____httpClient = client;
                
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public Task<VersionInformationResponseDTO> GetVersionInformation(string appKey, CancellationToken ct)
            {
                // The order appKey then ct matches both the Type array on the next line and the
                // interface's parameter list.
                var arguments = new object[] { appKey, ct };
                // The name and parameter types select the interface method whose Get route and
                // AppKey query alias shape the request; the lookup runs on every call.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetVersionInformation", new Type[] { typeof(string), typeof(CancellationToken) });
                // The delegate's result is cast to the interface's task type, and ct travels
                // inside arguments rather than as a separate parameter.
                return (Task<VersionInformationResponseDTO>)func(Client, arguments);
            }
            #pragma warning restore
        }
    }
}
#pragma warning restore
