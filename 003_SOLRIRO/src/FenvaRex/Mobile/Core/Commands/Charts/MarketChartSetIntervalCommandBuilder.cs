/*
 * Asynchronous guarded command builder bound to a market chart view model base, with an IntervalPO
 * as its command parameter. It declares no members, so all of its behaviour comes from its base
 * class.
 */
using FenvaRex.Mobile.Core.Actions.Charts.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Charts.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Charts;
using FenvaRex.Mobile.Core.Services.Telemetry.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using SOLRIRO.Analytics.Application;

namespace FenvaRex.Mobile.Core.Commands.Charts
{
    public class MarketChartSetIntervalCommandBuilder : AsyncGuardedDataContextCommandBuilder<IMarketChartViewModelBase, IntervalPO>, IMarketChartSetIntervalCommandBuilder
    {
    }
}
