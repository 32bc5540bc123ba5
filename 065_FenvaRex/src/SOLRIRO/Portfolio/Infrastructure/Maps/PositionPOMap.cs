/*
 * Registers a Mapster mapping that builds a PositionPO from each IPosition, supplying formatters,
 * the user's roles, price and profit-and-loss observers, and one item from the interesting-items
 * repository.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using Mapster;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Services;
using SOLRIRO.Portfolio.Application.PresentationObjects;
using SOLRIRO.Portfolio.Contracts.Observers;

namespace SOLRIRO.Portfolio.Infrastructure.Maps;

public class PositionPOMap : IMap
{
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IUserRepository _userRepository;
    /// <summary>
    /// Queried under a fixed key on every mapping rather than once at construction, so later
    /// changes in the repository show in new rows.
    /// </summary>
    private readonly IInterestingItemsRepository _interestingItemsRepository;
    // Taken when a row is made: the maps are registered at start, before the session's services can be built.
    private readonly System.Func<IMarketPriceObserver> _marketPriceObserver;
    private readonly System.Func<IPnLObserver> _pnLObserver;

    public PositionPOMap(IFormattedTextFactory formattedTextFactory, IUserRepository userRepository,
        IInterestingItemsRepository interestingItemsRepository, System.Func<IMarketPriceObserver> marketPriceObserver,
        System.Func<IPnLObserver> pnLObserver)
    {
        _formattedTextFactory = formattedTextFactory;
        _userRepository = userRepository;
        _interestingItemsRepository = interestingItemsRepository;
        _marketPriceObserver = marketPriceObserver;
        _pnLObserver = pnLObserver;
    }

    public void Register()
    {
        // Each mapping invokes both factory delegates and rereads the user's roles, so every
        // PositionPO gets the observers and roles current when it is created; an exception from a
        // factory fails that mapping.
        TypeAdapterConfig<IPosition, IPositionPO>
            .NewConfig()
            .MapWith(
                src => new PositionPO(src, _formattedTextFactory, _userRepository.GetUser().Roles,
                    _marketPriceObserver(), _pnLObserver(), 
                    _interestingItemsRepository.GetItem("FNZPortal"))
            );
    }
}
