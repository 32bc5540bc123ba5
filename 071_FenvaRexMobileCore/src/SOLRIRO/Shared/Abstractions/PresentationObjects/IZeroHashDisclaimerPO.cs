namespace SOLRIRO.Shared.Abstractions.PresentationObjects
{
    /// <summary>Disclaimer of the crypto clearing partner shown on crypto order screens.</summary>
    public interface IZeroHashDisclaimerPO
    {
        string TopDisclaimer { get; }

        string Address { get; }

        string ContactInfo { get; }

        string BottomDisclaimer { get; }
    }
}
