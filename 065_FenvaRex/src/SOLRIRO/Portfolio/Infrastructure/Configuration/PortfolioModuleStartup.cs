/*
 * Registers the portfolio module's services with a DryIoc container through one extension method
 * that callers run during container setup. It covers calculators, factories, data pools,
 * repositories, storage, observers, navigation and validator factories, then fetching strategies
 * and the pools' Lightstreamer update listeners through two private helpers. Registrations passing
 * Reuse.Singleton share one instance per container. The rest fall back to the container's default
 * reuse. Nothing is built here; DryIoc creates the implementations later, when a service is first
 * resolved.
 */
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Domain.Adapter.Factories;
using FenvaRex.Domain.Adapter.Factories.Interfaces;
using FenvaRex.Domain.Adapter.Repositories;
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Factories;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces;
using FenvaRex.Mobile.Core.Factories.PresentationObjects;
using FenvaRex.Mobile.Core.Factories.Validators;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Services;
using FenvaRex.Mobile.Core.Services.Interfaces;
using DryIoc;
using SOLRIRO.Portfolio.Application.Factories;
using SOLRIRO.Portfolio.Application.Factories.PresentationObjects.Interfaces;
using SOLRIRO.Portfolio.Application.Observers;
using SOLRIRO.Portfolio.Application.Observers.Interfaces;
using SOLRIRO.Portfolio.Application.Pools;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners;
using SOLRIRO.Portfolio.Application.Pools.LightstreamerListeners.Interfaces.Listeners;
using SOLRIRO.Portfolio.Application.Storage;
using SOLRIRO.Portfolio.Application.Strategies;
using SOLRIRO.Portfolio.Application.Strategies.Interfaces;
using SOLRIRO.Portfolio.Contracts.Actions;
using FenvaRex.Mobile.Core.Actions.Portfolio;
using SOLRIRO.Portfolio.Contracts.Observers;
using SOLRIRO.Portfolio.Infrastructure.Observers;
using SOLRIRO.Portfolio.Infrastructure.Storage;

namespace SOLRIRO.Portfolio.Infrastructure.Configuration;

/// <summary>
/// Marked so coverage tools skip the class, since it holds only wiring and no logic to test.
/// </summary>
[ExcludeFromCodeCoverage]
public static class PortfolioModuleStartup
{
    /// <summary>
    /// Extension on IContainer, so startup code can chain it as container.AddPortfolioModule(). It
    /// must run before anything resolves these interfaces, or DryIoc cannot find them.
    /// </summary>
    public static void AddPortfolioModule(this IContainer container)
    {
        // Calculators are singletons, so every consumer within this container resolves the same
        // instance.
        container.Register<IAssociatedPositionsCalculator, AssociatedPositionsCalculator>(Reuse.Singleton);
        container.Register<ICashEquityPositionPnLCalculator, CashEquityPositionPnLCalculator>(Reuse.Singleton);
        container.Register<ICryptoPositionPnLCalculator, CryptoPositionPnLCalculator>(Reuse.Singleton);
        container.Register<INettedPositionPriceCalculator, NettedPositionPriceCalculator>(Reuse.Singleton);
        container.Register<IPositionPnLCalculator, PositionPnLCalculator>(Reuse.Singleton);

        // The global:: qualifier binds explicitly to the Domain PositionFactory. Both Domain and
        // Application factory namespaces are imported, so a bare name could be ambiguous. No reuse
        // is given, so this registration follows the container default rather than being a
        // singleton.
        container.Register<IPositionFactory, global::FenvaRex.Domain.Factories.PositionFactory>();
        container.Register<IPositionPnLCalculatorFactory, PositionPnLCalculatorFactory>(Reuse.Singleton);
        container.Register<IStopLimitOrderFactory, StopLimitOrderFactory>(Reuse.Singleton);
        container.Register<ITradeHistoryFactory, TradeHistoryFactory>(Reuse.Singleton);
        container.Register<INavigationActionItemsPortfolioActiveOrdersFactory, NavigationActionItemsPortfolioActiveOrdersFactory>();
        container.Register<INavigationActionItemsPortfolioOpenPositionsFactory, NavigationActionItemsPortfolioOpenPositionsFactory>();
        container.Register<INavigationActionItemsPortfolioOrderDetailsFactory, NavigationActionItemsPortfolioOrderDetailsFactory>();
        container.Register<IOrderWithMarketFactory, OrderWithMarketFactory>(Reuse.Singleton);
        container.Register<IPositionsAggregateFactory, PositionsAggregateFactory>(Reuse.Singleton);
        // The Application.Factories prefix pins the Application implementation of this factory.
        container.Register<IPositionsAggregatesFactory, Application.Factories.PositionsAggregatesFactory>();
        container.Register<IOrderFactory, OrderFactory>();
        container.Register<IDMAOrderFactory, DMAOrderFactory>();
        container.Register<ITransactionSummaryPOPortfolioFactory, TransactionSummaryPOPortfolioFactory>();

        // RegisterMany exposes the pool under the service types DryIoc derives from the class.
        // AppendNewImplementation adds it alongside any existing registration for a shared service
        // type instead of replacing it, so resolving a collection of that type can yield all
        // pools.
        container.RegisterMany<ActiveOrdersPool>(Reuse.Singleton, ifAlreadyRegistered: IfAlreadyRegistered.AppendNewImplementation);
        container.RegisterMany<OpenPositionsPool>(Reuse.Singleton, ifAlreadyRegistered: IfAlreadyRegistered.AppendNewImplementation);
        container.RegisterMany<OrdersHistoryPool>(Reuse.Singleton, ifAlreadyRegistered: IfAlreadyRegistered.AppendNewImplementation);
        container.RegisterMany<TradesHistoryPool>(Reuse.Singleton, ifAlreadyRegistered: IfAlreadyRegistered.AppendNewImplementation);

        // Repositories are singletons, so every consumer shares one repository per interface for
        // the container's life.
        container.Register<IOrdersRepository, OrdersRepository>(Reuse.Singleton);
        container.Register<IDMAOrdersRepository, DMAOrdersRepository>(Reuse.Singleton);
        container.Register<IPositionsRepository, PositionsRepository>(Reuse.Singleton);

        // Portfolio storage is a single shared instance across the module.
        container.Register<IPortfolioStorage, PortfolioStorage>(Reuse.Singleton);

        container.Register<IPortfolioTabsManager, PortfolioTabsManager>(Reuse.Singleton);

        // Unlike the pools, this RegisterMany call keeps the default already-registered behaviour.
        // Without the append option, a clash with an earlier registration is handled by DryIoc's
        // default instead.
        container.RegisterMany<TradeMarginObserver>(Reuse.Singleton);
        container.Register<IPnLObserver, PnLObserver>(Reuse.Singleton);
        container.Register<IMarginObserver, MarginObserver>(Reuse.Singleton);

        // Registered without reuse, so each resolution follows the container default.
        container.Register<INavigateToPortfolioAction, NavigateToPortfolioAction>();

        container.Register<IEditDeleteButtonStateCashEquityValidatorFactory, EditDeleteButtonStateCashEquityValidatorFactory>();

        // Strategies and listeners are registered only when the main method calls these helpers.
        // They are not public entry points.
        RegisterStrategies(container);

        RegisterPoolsLSUpdatesListeners(container);
    }

    /// <summary>
    /// All four listeners are singletons, so each pool type shares one update listener per
    /// container.
    /// </summary>
    private static void RegisterPoolsLSUpdatesListeners(IContainer container)
    {
        container.Register<IActiveOrdersPoolLSUpdatesListener, ActiveOrdersPoolLSUpdatesListener>(Reuse.Singleton);
        container.Register<IOpenPositionsPoolLSUpdatesListener, OpenPositionsPoolLSUpdatesListener>(Reuse.Singleton);
        container.Register<ITradesHistoryPoolLSUpdatesListener, TradesHistoryPoolLSUpdatesListener>(Reuse.Singleton);
        container.Register<IOrdersHistoryPoolLSUpdatesListener, OrdersHistoryPoolLSUpdatesListener>(Reuse.Singleton);
    }

    /// <summary>
    /// Groups the per-user-type fetching strategies with the context that holds them, for
    /// positions, trade history, orders and order history.
    /// </summary>
    private static void RegisterStrategies(IContainer container)
    {
        container.Register<IFetchingPositionsStrategyContext, FetchingPositionsStrategyContext>(Reuse.Singleton);
        container.Register<IFetchingPositionsDefaultUserStrategy, FetchingPositionsDefaultUserStrategy>(Reuse.Singleton);
        container.Register<IFetchingPositionsCashEquityUserStrategy, FetchingPositionsCashEquityUserStrategy>(Reuse.Singleton);
        container.Register<IFetchingPositionsCryptoUserStrategy, FetchingPositionsCryptoUserStrategy>(Reuse.Singleton);

        container.Register<IFetchingTradeHistoryStrategyContext, FetchingTradeHistoryStrategyContext>(Reuse.Singleton);
        container.Register<IFetchingTradeHistoryCashEquityUserStrategy, FetchingTradeHistoryCashEquityUserStrategy>(Reuse.Singleton);
        container.Register<IFetchingTradeHistoryCryptoUserStrategy, FetchingTradeHistoryCryptoUserStrategy>(Reuse.Singleton);
        // Unlike its sibling trade-history strategies, this one has no singleton reuse. Any
        // singleton that takes it as a dependency keeps whichever instance it received when the
        // singleton was created.
        container.Register<IFetchingTradeHistoryDefaultUserStrategy, FetchingTradeHistoryDefaultUserStrategy>();

        // The orders context and its strategies all use the container default reuse, unlike the
        // singleton contexts for the other three areas.
        container.Register<IFetchingOrdersStrategyContext, FetchingOrdersStrategyContext>();
        container.Register<IFetchingOrdersDefaultUserStrategy, FetchingOrdersDefaultUserStrategy>();
        container.Register<IFetchingOrdersCashEquityUserStrategy, FetchingOrdersCashEquityUserStrategy>();
        container.Register<IFetchingOrdersDMAClientStrategy, FetchingOrdersDMAClientStrategy>();

        // The order-history context and all four of its strategies are singletons.
        container.Register<IFetchingOrderHistoryStrategyContext, FetchingOrderHistoryStrategyContext>(Reuse.Singleton);
        container.Register<IFetchingOrderHistoryDMAClientStrategy, FetchingOrderHistoryDMAClientStrategy>(Reuse.Singleton);
        container.Register<IFetchingOrderHistoryDefaultUserStrategy, FetchingOrderHistoryDefaultUserStrategy>(Reuse.Singleton);
        container.Register<IFetchingOrderHistoryV2UserStrategy, FetchingOrderHistoryV2UserStrategy>(Reuse.Singleton);
        container.Register<IFetchingOrderHistoryCryptoUserStrategy, FetchingOrderHistoryCryptoUserStrategy>(Reuse.Singleton);
    }
}
