/*
 * Specializes IAddChartOrderActionBase for IChartPosition under a distinct name; no members added.
 */
using SOLRIRO.Charts.Contracts.Models.Interfaces;

namespace SOLRIRO.Charts.Application.Actions.Adding
{
    public interface IAddKnockoutPositionsOnChartAction : IAddChartOrderActionBase<IChartPosition>
    {
    }
}
