/*
 * Adds a preformatted book cost string to the V2 position details summary.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces
{
    public interface ICashEquityPositionDetailsV2SummaryPO : IPositionDetailsV2SummaryPO
    {
        string BookCostFormatted { get; }
    }
}
