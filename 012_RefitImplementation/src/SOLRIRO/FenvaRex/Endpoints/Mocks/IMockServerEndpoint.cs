/*
 * Declares, as a Refit interface, the HTTP calls to a mock server: a ping, reads of its API
 * actions and of the Ls actions for a LightstreamerAdapter, setting a transaction id, reading or
 * setting the response for one service endpoint, clearing stored responses, and setting a
 * Lightstreamer response. Refit generates the client, so each method's route attribute and
 * parameters alone define the request it sends, and every call takes an optional cancellation
 * token.
 */
namespace SOLRIRO.FenvaRex.Endpoints.Mocks
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Net.Http;
    using global::System.Net.Http.Headers;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::Refit;
    using global::SOLRIRO.FenvaRex.Mocks.Common.Enums;
    using global::SOLRIRO.FenvaRex.Mocks.Common.Models;

    /// <summary>
    /// Each Set call is a POST whose single request object Refit sends as the body. GetLsActions
    /// has no route placeholder for its adapter, so Refit adds it as a query parameter.
    /// GetApiEndpointResponse fills apiServiceName and endpointName into the path, escaped. Methods
    /// returning string give the raw response text without deserializing it, and the plain Task
    /// methods only await completion, throwing on a failed status.
    /// </summary>
    public interface IMockServerEndpoint
    {

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Get("/ApiActions/Ping")]
        Task Ping(CancellationToken ct = default);

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Get("/ApiActions")]
        Task<String> GetApiActions(CancellationToken ct = default);

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Get("/LsActions")]
        Task<String> GetLsActions(LightstreamerAdapter adapter, CancellationToken ct = default);

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Post("/ApiActions/SetTransactionId")]
        Task SetTransactionId(SetTransactionIdRequest request, CancellationToken ct = default);

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Get("/ApiActions/EndpointResponse/{apiServiceName}/{endpointName}")]
        Task<String> GetApiEndpointResponse([AliasAs("apiServiceName")] String apiServiceName, [AliasAs("endpointName")] String endpointName, CancellationToken ct = default);

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Post("/ApiActions/SetEndpointResponse")]
        Task SetEndpointResponse(SetEndpointResponseRequest request, CancellationToken ct = default);

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Get("/ApiActions/ClearResponses")]
        Task ClearResponses(CancellationToken ct = default);

        /// <inheritdoc />
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Post("/LsActions/SetLightstreamerResponse")]
        Task SetLightstreamerResponse(SetLightstreamerResponseRequest request, CancellationToken ct = default);

    }
}
