/*
 * Sends chart positions to the chart's JavaScript by passing them as a JSON array to
 * updatePositions.
 */
using SOLRIRO.Charts.Application.Actions.Adding;
using SOLRIRO.Charts.Contracts.Models.Interfaces;

namespace SOLRIRO.Charts.Infrastructure.Actions;

public class AddPositionsOnChartAction : AddChartOrderActionBase<IChartPosition>, IAddPositionsOnChartAction
{
    public override string CommandName => "updatePositions({0})";
}
