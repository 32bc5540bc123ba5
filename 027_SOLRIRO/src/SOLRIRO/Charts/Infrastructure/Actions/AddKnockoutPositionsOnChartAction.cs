/*
 * Sends knockout positions to the chart's JavaScript as a JSON array passed to
 * updateKnockoutPositions, using the base action's serialization.
 */
using SOLRIRO.Charts.Application.Actions.Adding;
using SOLRIRO.Charts.Contracts.Models.Interfaces;

namespace SOLRIRO.Charts.Infrastructure.Actions;

public class AddKnockoutPositionsOnChartAction : AddChartOrderActionBase<IChartPosition>, IAddKnockoutPositionsOnChartAction
{
    public override string CommandName => "updateKnockoutPositions({0})";
}
