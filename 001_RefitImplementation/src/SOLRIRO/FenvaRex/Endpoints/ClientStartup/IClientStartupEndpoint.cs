/*
 * Declares the startup call as a Refit interface. Refit generates the HTTP client, which posts an
 * InitialCallRequestDto to /v2/initialize and deserializes the response body into an
 * InitialCallResponseDTO.
 */
using Refit;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Threading;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections.Generic;

namespace SOLRIRO.FenvaRex.Endpoints.ClientStartup
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Serialization;
    using System.Threading;
    using System.Threading.Tasks;
    using Refit;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request;
    using SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response;

    public interface IClientStartupEndpoint
    {
        /// <summary>
        /// The request DTO has no Body attribute, but as the single complex argument of a POST,
        /// Refit sends it as the body. The token defaults to none, so callers may omit it, and the
        /// call then cannot be cancelled.
        /// </summary>
        [Refit.Post("/v2/initialize")]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        System.Threading.Tasks.Task<SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Response.InitialCallResponseDTO> Initialize(SOLRIRO.FenvaRex.Endpoints.ClientStartup.DTO.Request.InitialCallRequestDto requestDTO, System.Threading.CancellationToken ct = default);
    }
}
