/*
 * Adds a title and a formatted total value, both strings, to the position details summary
 * contract.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces
{
    public interface IPositionDetailsV2SummaryPO : IPositionDetailsSummaryPO
    {
        public string TotalValueTitle { get; }

        public string TotalValueFormatted { get; }
    }
}
