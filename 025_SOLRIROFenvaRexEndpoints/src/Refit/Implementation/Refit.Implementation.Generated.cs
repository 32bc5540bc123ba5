/*
 * Implements IDMAEndpoint on top of an HttpClient and a Refit IRequestBuilder, which the
 * constructor receives and keeps for the lifetime of the instance. The nested class is marked
 * Preserve and is excluded from coverage, debugger stepping and editor listings.
 */
using System.Net.Http;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using Refit;
using SOLRIRO.FenvaRex.Endpoints.DMA;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.DMA.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.DMA.Enums;
using SOLRIRO.FenvaRex.Endpoints.DMARefitInternalGenerated;
#pragma warning disable
namespace Refit.Implementation
{
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [Obfuscation(Exclude=true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    static partial class Generated
    {
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        partial class SOLRIROFenvaRexEndpointsDMAIDMAEndpoint : IDMAEndpoint
        {
            /// <summary>
            /// Refers to the same HttpClient as Client. Both are set once in the constructor and
            /// cannot be reassigned afterwards.
            /// </summary>
            private readonly System.Net.Http.HttpClient _httpClient;
			/// <summary>
			/// Readonly, so the builder passed in is the one the instance uses throughout.
			/// </summary>
			private readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public HttpClient Client { [MethodImpl(MethodImplOptions.NoInlining)] get; }

            /// <inheritdoc />
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsDMAIDMAEndpoint(HttpClient client, IRequestBuilder requestBuilder)
            {
                // No null checks are made: a null client or builder is stored as given. NoInlining
                // keeps this constructor and the Client getter as separate methods.
                Client = client;
                _httpClient = client;
				this.requestBuilder = requestBuilder;
            }
        }
    }
}
#pragma warning restore
