using SOLRIRO.Shared.Abstractions.PresentationObjects;

namespace SOLRIRO.Shared.Abstractions.Providers
{
    /// <summary>The crypto clearing partner's disclaimers shown on crypto trade screens.</summary>
    public interface ICryptoDisclaimerProvider
    {
        IZeroHashDisclaimerPO Disclaimer { get; }

        /// <summary>Shown for sell orders.</summary>
        string ProceedsDisclaimer { get; }

        string FullDisclosureHtml { get; }
    }
}
