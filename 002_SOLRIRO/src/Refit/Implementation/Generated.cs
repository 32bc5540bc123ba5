/*
 * Implements IMarginEndpoint as a Refit-style client class, holding an HttpClient exposed through
 * the get-only Client property plus private readonly references to an HttpClient and a Refit
 * IRequestBuilder. The class is static-nested, partial and internal, so callers reach it only
 * through the IMarginEndpoint interface. Its attributes exclude it from coverage, debugger
 * stepping and editor browsing.
 */
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Reflection;
using Refit;

namespace Refit.Implementation
{
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::SOLRIRO.FenvaRex.Endpoints.MarginRefitInternalGenerated.Preserve]
    [Obfuscation(Exclude = true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static partial class Generated
    {
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SOLRIRO.FenvaRex.Endpoints.MarginRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SOLRIROFenvaRexEndpointsMarginIMarginEndpoint : global::SOLRIRO.FenvaRex.Endpoints.Margin.IMarginEndpoint
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
            /// <summary>
            /// Readonly, so it can be assigned only inside a constructor of this class, just as the
            /// get-only Client property can.
            /// </summary>
            readonly global::System.Net.Http.HttpClient _httpClient;
            /// <summary>
            /// Refit's request builder, which turns interface method calls into HTTP requests; it
            /// is readonly like _httpClient.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsMarginIMarginEndpoint(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
            }

        } // SOLRIROFenvaRexEndpointsMarginIMarginEndpoint

    } // Generated

} // Refit.Implementation
