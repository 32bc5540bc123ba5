/*
 * Text parts of a disclaimer: top and bottom text, an address and contact info.
 */
namespace SOLRIRO.Shared.Abstractions.PresentationObjects
{
    public interface IZeroHashDisclaimerPO
    {
        string TopDisclaimer { get; }

        string Address { get; }

        string ContactInfo { get; }

        string BottomDisclaimer { get; }
    }
}
