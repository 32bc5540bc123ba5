namespace SOLRIRO.Shared.Abstractions.PresentationObjects
{
    /// <summary>The crypto partner's disclaimer texts shown on the crypto trade ticket and its confirmation.</summary>
    public interface IZeroHashDisclaimerPO
    {
        string TopDisclaimer { get; }

        string Address { get; }

        string ContactInfo { get; }

        string BottomDisclaimer { get; }
    }
}
