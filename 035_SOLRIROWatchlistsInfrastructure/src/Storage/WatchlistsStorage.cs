using System.Collections.Concurrent;
using FenvaRex.Domain.Repositories.Interfaces;
using Mapster;
using MapsterMapper;
using SOLRIRO.FenvaRex.Endpoints.Watchlist;
using SOLRIRO.FenvaRex.Endpoints.Watchlist.DTO.Request;
using SOLRIRO.Shared.Abstractions.Storage.Secure;
using SOLRIRO.Watchlists.Application.API;
using SOLRIRO.Watchlists.Contracts;
using SOLRIRO.Watchlists.Application.Storage;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.Watchlists.Domain.Models;

namespace SOLRIRO.Watchlists.Infrastructure.Storage;

public class WatchlistsStorage : IWatchlistsStorage
{
    private readonly ISecureStorage _secureStorage;

    public WatchlistsStorage(ISecureStorage secureStorage) {
        this._secureStorage = secureStorage;
    }
}
