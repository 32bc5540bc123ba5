/*
 * Supplies crypto disclaimer content: a structured disclaimer, a proceeds notice and full
 * disclosure HTML.
 */
using SOLRIRO.Shared.Abstractions.PresentationObjects;

namespace SOLRIRO.Shared.Abstractions.Providers
{
    public interface ICryptoDisclaimerProvider
    {
        IZeroHashDisclaimerPO Disclaimer { get; }

        string ProceedsDisclaimer { get; }

        string FullDisclosureHtml { get; }
    }
}
