/*
 * Declares a Refit HTTP client that fetches two JSON documents by GET and returns each raw body as
 * a string.
 */
using System.Threading;
using System.Threading.Tasks;
using Refit;

namespace SOLRIRO.FenvaRex.Endpoints.ESMA
{
    public interface IEsmaEndpoint
    {
        /// <summary>
        /// The path is relative to the base address given when Refit builds the client.
        /// </summary>
        [Get("/brand_regional_onboarding_links.json")]
        Task<string> GetBrandRegionalOnboardingLinksJsonAsync(CancellationToken token = default);

        [Get("/regional_disclaimers.json")]
        Task<string> GetRegionalDisclaimerJsonAsync(CancellationToken token = default);
    }
}
