/*
 * Sends chart orders to the chart's JavaScript by passing them as a JSON array to updateOrders.
 */
using SOLRIRO.Charts.Application.Actions.Adding;
using SOLRIRO.Charts.Contracts.Models.Interfaces;

namespace SOLRIRO.Charts.Infrastructure.Actions;

public class AddOrdersOnChartAction : AddChartOrderActionBase<IChartOrder>, IAddOrdersOnChartAction
{
    public override string CommandName => "updateOrders({0})";
}
