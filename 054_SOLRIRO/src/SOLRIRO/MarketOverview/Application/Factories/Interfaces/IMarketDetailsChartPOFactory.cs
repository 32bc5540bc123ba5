/*
 * Creates a chart presentation object for a market at a chosen chart size.
 */
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Interfaces;
using System.Runtime.CompilerServices;

namespace SOLRIRO.MarketOverview.Application.Factories.Interfaces;

public interface IMarketDetailsChartPOFactory
{
    IMarketDetailsChartPO Create(ChartSize chartSize, IMarket market);
}
