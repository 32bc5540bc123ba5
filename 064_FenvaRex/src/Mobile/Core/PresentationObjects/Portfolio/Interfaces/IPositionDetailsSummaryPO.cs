/*
 * Extends the shared transaction summary contract with one read-only positions aggregate.
 */
namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces
{
    public interface IPositionDetailsSummaryPO : ITransactionSummaryPOBase
    {
        public FenvaRex.Domain.Models.Interfaces.Aggregates.IPositionsAggregate PositionsAggregate { get; }
    }
}
