/*
 * Wires the market overview module into a DryIoc container by mapping four presentation-object
 * factory interfaces and five action or command-builder interfaces to their concrete classes. Call
 * it on the container before anything resolves these interfaces, since it only registers and
 * resolves nothing itself.
 */
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Mobile.Core.Factories.PresentationObjects.Market.Interfaces;
using DryIoc;
using SOLRIRO.MarketOverview.Application.Actions;
using SOLRIRO.MarketOverview.Application.Actions.Interfaces;
using SOLRIRO.MarketOverview.Application.Commands;
using SOLRIRO.MarketOverview.Application.Factories.Interfaces;
using SOLRIRO.MarketOverview.Application.Factories.Overview;
using SOLRIRO.MarketOverview.Contracts.Actions;

namespace SOLRIRO.MarketOverview.Infrastructure.Configuration;

[ExcludeFromCodeCoverage]
public static class MarketOverviewModuleStartup
{
    /// <summary>
    /// Extension method, so startup code calls container.AddMarketOverviewModule(); every Register
    /// call passes no reuse or key, so the container's defaults apply.
    /// </summary>
    public static void AddMarketOverviewModule(this IContainer container)
    {
        container.Register<IMarketDetailsPOFactory, MarketDetailsPOFactory>();
        container.Register<IMarketDetailsChartPOFactory, MarketDetailsChartPOFactory>(); ;
        container.Register<ITradingCentralWidgetPOFactory, TradingCentralWidgetPOFactory>();
        container.Register<IMarketInformationTabPOFactory, MarketInformationTabPOFactory>();

        // Resolving these later also needs every constructor dependency of the concrete classes
        // registered somewhere in the container.
        container.Register<IMarketOverviewShowMoreActionsMenuCommandBuilder, MarketOverviewShowMoreActionsMenuCommandBuilder>();
        container.Register<INavigateToMarketDetailsAction, NavigateToMarketDetailsAction>();
        container.Register<INavigateToMarketOverviewAction, NavigateToMarketOverviewAction>();
        container.Register<IPrepareMarketInformationTabAction, PrepareMarketInformationTabAction>();
        container.Register<IPrepareTradingCentralWidgetUrlAction, PrepareTradingCentralWidgetUrlAction>();
    }
}
