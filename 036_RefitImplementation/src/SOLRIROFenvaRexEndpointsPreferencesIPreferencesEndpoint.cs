/*
 * Declares, inside the static partial class Generated in Refit.Implementation, a nested partial
 * class that implements IPreferencesEndpoint and holds an HttpClient and a Refit IRequestBuilder;
 * its attributes hide it from code coverage, debugger stepping and editor listings.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Refit;
using SOLRIRO.FenvaRex.Endpoints.Preferences;
using SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Request;
using SOLRIRO.FenvaRex.Endpoints.Preferences.DTO.Response;
using SOLRIRO.FenvaRex.Endpoints.PreferencesRefitInternalGenerated;

#pragma warning disable
namespace Refit.Implementation
{
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [Preserve]
    [Obfuscation(Exclude = true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    static partial class Generated
    {
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        partial class SOLRIROFenvaRexEndpointsPreferencesIPreferencesEndpoint : IPreferencesEndpoint
        {
            /// <summary>
            /// Readonly, so it can only be set by a field initializer or the constructor.
            /// </summary>
            readonly HttpClient httpClient;
            /// <summary>
            /// Refit request builder, also readonly and settable only during construction.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Public HttpClient, get-only; NoInlining keeps the getter a real method call.
            /// </summary>
            public HttpClient Client { [MethodImpl(MethodImplOptions.NoInlining)]get; }
            /// <summary>
            /// Receives the client and builder as constructor parameters; NoInlining stops the JIT
            /// from inlining this constructor into its callers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SOLRIROFenvaRexEndpointsPreferencesIPreferencesEndpoint(HttpClient client, IRequestBuilder requestBuilder)
            {
            }
        }
    }
}
