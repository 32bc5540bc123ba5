/*
 * Declares the margin endpoint that Refit turns into an HTTP client call.
 */
using SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace SOLRIRO.FenvaRex.Endpoints.Margin
{
    public interface IMarginEndpoint
    {
        /// <summary>
        /// clientAccountId is absent from the path template, so Refit sends it as a query
        /// parameter. For example, 42 gives ClientAccountMargin?clientAccountId=42.
        /// </summary>
        [Get("/tradingapi/v2/margin/ClientAccountMargin")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        Task<global::SOLRIRO.FenvaRex.Endpoints.Margin.DTO.Response.ApiClientAccountMarginResponseDTO> GetClientAccountMargin(int clientAccountId, CancellationToken ct = default);
    }

}
