/*
 * Wires the watchlists module into a DryIoc container and exposes the module's three assemblies,
 * each found through a type it contains, so callers can scan or reference them without naming
 * those types.
 */
using System.Diagnostics.CodeAnalysis;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Watchlists.Application.Repositories;
using DryIoc;
using SOLRIRO.Watchlists.Infrastructure.Storage;
using SOLRIRO.Watchlists.Application.Services;
using SOLRIRO.Watchlists.Application.Factories;
using SOLRIRO.Watchlists.Contracts.Actions;
using SOLRIRO.Watchlists.Application.Storage;
using SOLRIRO.Watchlists.Infrastructure.Repositories;

namespace SOLRIRO.Watchlists.Infrastructure.Configuration;

public static class WatchlistsModuleAssemblies
{
    public static readonly System.Reflection.Assembly Application = typeof(IWatchlistsService).Assembly;
    public static readonly System.Reflection.Assembly Infrastructure = typeof(WatchlistsModuleStartup).Assembly;
    public static readonly System.Reflection.Assembly Contracts = typeof(INavigateToWatchlistsAction).Assembly;
}

[ExcludeFromCodeCoverage]
public static class WatchlistsModuleStartup
{
    public static void AddWatchlistsModule(this IContainer container)
    {
        // Storage and repository are singletons, so every consumer shares one repository and its
        // in-memory watchlist cache. The factory gets DryIoc's default transient reuse.
        container.Register<IWatchlistsStorage, WatchlistsStorage>(Reuse.Singleton);
        container.Register<IWatchlistsRepository, WatchlistsRepository>(Reuse.Singleton);
        container.Register<IWatchlistPOFactory, WatchlistPOFactory>();
    }
}
