#pragma warning disable
namespace Refit.Implementation {
/// <inheritdoc />
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[global::System.Diagnostics.DebuggerNonUserCode]
[global::SOLRIRO.FenvaRex.Endpoints.MocksRefitInternalGenerated.Preserve]
[global::System.Reflection.Obfuscation(Exclude=true)]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal static class Generated
{
/// <inheritdoc />
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[global::System.Diagnostics.DebuggerNonUserCode]
[global::SOLRIRO.FenvaRex.Endpoints.MocksRefitInternalGenerated.Preserve]
[global::System.Reflection.Obfuscation(Exclude=true)]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private class SOLRIROFenvaRexEndpointsMocksIMockServerEndpoint : global::SOLRIRO.FenvaRex.Endpoints.Mocks.IMockServerEndpoint
    {
        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Holds the client passed to the constructor; being readonly, it cannot be replaced after
        /// construction.
        /// </summary>
        readonly global::System.Net.Http.HttpClient httpClient;
        /// <summary>
        /// Keeps the Refit request builder from the constructor for the endpoint's lifetime.
        /// </summary>
        readonly global::Refit.IRequestBuilder requestBuilder;

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SOLRIROFenvaRexEndpointsMocksIMockServerEndpoint(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
        {
            // Stores each argument as given with no null check, so a null argument is kept as
            // null.
            this.httpClient = client;
            this.requestBuilder = requestBuilder;
        }
    }
}
}
