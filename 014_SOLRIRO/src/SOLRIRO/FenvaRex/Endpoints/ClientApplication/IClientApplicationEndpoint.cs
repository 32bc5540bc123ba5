using Refit;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Endpoints.ClientApplication.DTO;
using System.Threading;

namespace SOLRIRO.FenvaRex.Endpoints.ClientApplication
{
	/// <summary>
	/// A client application endpoint.
	/// </summary>
	public interface IClientApplicationEndpoint
	{
		/// <summary>
		/// Gets the version information.
		/// </summary>
		/// <returns>The version information.</returns>
		/// <param name="appKey">App key.</param>
		/// <param name="ct">Ct.</param>
		[Get("/TradingApi/ClientApplication/VersionInformation")]
		Task<VersionInformationResponseDTO> GetVersionInformation([AliasAs("AppKey")][Query] string appKey, CancellationToken ct = default(CancellationToken));
	}
}
