/*
 * Specializes the chart order action base for IChartPosition items, supplying only its command
 * name. AddOrdersAndPositionsOnChartAction calls it first and uses the returned positions to build
 * the order request.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Endpoints;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Managers.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Charts.Adding
{
    public class AddPositionsOnChartAction : AddChartOrderActionBase<IChartPosition>, IAddPositionsOnChartAction
    {
        public override string CommandName => Resources.Dictionary.StaticStringResources.AddPositionsToMarket;
    }
}
