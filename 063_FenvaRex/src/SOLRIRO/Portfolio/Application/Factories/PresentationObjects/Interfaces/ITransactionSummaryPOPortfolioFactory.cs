/*
 * Builds summary presentation objects for the position details screen from a positions aggregate,
 * in a classic form and a V2 form.
 */
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;

namespace SOLRIRO.Portfolio.Application.Factories.PresentationObjects.Interfaces
{
    public interface ITransactionSummaryPOPortfolioFactory
    {
        /// <summary>
        /// showCreatedAtInfo defaults to false.
        /// </summary>
        IPositionDetailsSummaryPO CreateForPositionDetails(IPositionsAggregate positionsAggregate, bool showCreatedAtInfo = false);

        /// <summary>
        /// isNfaUser has no default and must always be passed.
        /// </summary>
        IPositionDetailsV2SummaryPO CreateForV2PositionDetails(IPositionsAggregate positionsAggregate, bool isNfaUser);
    }
}
