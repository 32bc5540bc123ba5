/*
 * Registers the markets module's services, repositories, factories, actions and calculators in a
 * DryIoc container, as an extension run on the container before any of them is resolved.
 * Registrations that pass Reuse.Singleton share one instance for the container's lifetime, so
 * whatever those objects hold is shared by every consumer. These include the price observer, the
 * FX refresher, repository and service, both markets repositories, both cached markets services,
 * the knockout distance pool and the markets API service. Every other registration passes no reuse
 * and falls under the container's default reuse, which in DryIoc is transient unless the
 * container's rules change it.
 */
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Domain.Repositories.Interfaces;
using DryIoc;
using SOLRIRO.Markets.Application;
using SOLRIRO.Markets.Application.Actions;
using SOLRIRO.Markets.Application.Actions.Interfaces;
using SOLRIRO.Markets.Application.Factories;
using SOLRIRO.Markets.Application.Repositories;
using SOLRIRO.Markets.Application.Services;
using SOLRIRO.Markets.Application.Services.Interfaces;
using SOLRIRO.Markets.Application.Storage;
using SOLRIRO.Markets.Contracts.Actions;
using SOLRIRO.Markets.Contracts.Calculators;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Pools;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Markets.Infrastructure.Repositories;
using SOLRIRO.Markets.Infrastructure.Services;
using SOLRIRO.Markets.Infrastructure.Storage;

namespace SOLRIRO.Markets.Infrastructure.Configuration;

[ExcludeFromCodeCoverage]
public static class MarketsModuleStartup
{
    public static void AddMarketsModule(this IContainer container)
    {
        container.Register<IMarketPriceObserver, MarketPriceObserver>(Reuse.Singleton);

        container.Register<IFxCurrencyRatesRefresher, FxCurrencyRatesRefresher>(Reuse.Singleton);
        container.Register<IFxConversionRepository, FxConversionRepository>(Reuse.Singleton);
        container.Register<IFxCurrencyRatesService, FxCurrencyRatesService>(Reuse.Singleton);

        container.Register<IMarketsDetailsRepository, MarketsDetailsRepository>(Reuse.Singleton);

        container.Register<IMarketsRepository, MarketsRepository>(Reuse.Singleton);

        container.Register<ICachedMarketsService, CachedMarketService>(Reuse.Singleton);
        container.Register<ICachedTagMarketsService, CachedTagMarketsService>(Reuse.Singleton);
        container.Register<IKnockoutMinDistancePool, KnockoutMinDistancePool>(Reuse.Singleton);
        // The factories from here on are not singletons, so each resolution may build a new one.
        container.Register<IFormattedTextFactory, FormattedTextFactory>();
        container.Register<ITradeTicketMarketStatusPOFactory, TradeTicketMarketStatusPOFactory>();

        // The storage is not a singleton, although the cached services above it are, so each
        // consumer may get its own storage object.
        container.Register<IMarketsStorage, MarketsStorage>();

        container.Register<IInitializeLastSearchedMarketsAction, InitializeLastSearchedMarketsAction>();
        container.Register<IInitializeSearchAndBrowseMarketsTagsAction, InitializeSearchAndBrowseMarketsTagsAction>();
        container.Register<IInitializeSearchAndBrowseMarketsAction, InitializeSearchAndBrowseMarketsAction>();
        container.Register<IInitializeSearchFilterSettingsAction, InitializeSearchFilterSettingsAction>();
        container.Register<IInitializeTagsPopularityMarketsAction, InitializeTagsPopularityMarketsAction>();
        container.Register<IMarketSelectedFromSearchAction, MarketSelectedFromSearchAction>();
        container.Register<ISearchMarketNavigateToTradeAction, SearchMarketNavigateToTradeAction>();
        container.Register<ISearchMarketsAction, SearchMarketsAction>();
        container.Register<IRecentMarketSearchesService, RecentMarketSearchesService>();
        container.Register<INavigateToMarketsSearchAction, NavigateToMarketsSearchAction>();
        container.Register<INavigateToMarketsSearchAndBrowseAction, NavigateToMarketsSearchAndBrowseAction>();
        container.Register<ISearchMarketNavigateToTradeAction, SearchMarketNavigateToTradeAction>();
        container.Register<IMarketNavigateToTradeAction, MarketNavigateToTradeAction>();
        // The same implementation as the line above is registered under a second interface; these
        // are separate registrations, so resolving through one interface does not return the
        // instance made for the other.
        container.Register<IMarketTradeAction, MarketNavigateToTradeAction>();

        container.Register<IDailyChangeCalculatorFactory, DailyChangeCalculatorFactory>();
        // The calculator is registered directly as well as through its factory, so a consumer can
        // take either.
        container.Register<IDailyChangeCalculator, DailyChangeCalculator>();

        container.Register<IMarketsAPIService, MarketsApiService>(Reuse.Singleton);
        container.Register<IMarketPOFactory, MarketPOFactory>();
        container.Register<IMarketWorkingHoursPOFactory, MarketWorkingHoursPOFactory>();
        container.Register<ISearchMarketPOFactory, SearchMarketPOFactory>();
        container.Register<ICachedMarketPricesProvider, CachedMarketPricesProvider>();
    }
}
