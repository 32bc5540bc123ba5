/*
 * Specializes the chart order action base for IChartOrder items, supplying only the command name
 * taken from the static string resources.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Adding
{
    public class AddOrdersOnChartAction : AddChartOrderActionBase<IChartOrder>, IAddOrdersOnChartAction
    {
        public override string CommandName => Resources.Dictionary.StaticStringResources.AddOrdersToMarket;
    }
}
