/*
 * Registers Mapster mappings that build an OrderPO from an order, passing in formatting factories,
 * a market price observer and the current user's roles.
 */
using FenvaRex.Domain.Adapter.Maps.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Factories.Other.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects;
using Mapster;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Services;

namespace SOLRIRO.Portfolio.Infrastructure.Maps;

public class OrderPOMap : IMap
{
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IOrderDetailsFormattedTextFactory _orderDetailsFormattedTextFactory;
    private readonly IUserRepository _userRepository;
    /// <summary>
    /// Held for the lifetime of this map and handed to every OrderPO it creates.
    /// </summary>
    private readonly IMarketPriceObserver _marketPriceObserver;

    public OrderPOMap(IFormattedTextFactory formattedTextFactory,
        IOrderDetailsFormattedTextFactory orderDetailsFormattedTextFactory,
        IUserRepository userRepository, IMarketPriceObserver marketPriceObserver)
    {
        _formattedTextFactory = formattedTextFactory;
        _orderDetailsFormattedTextFactory = orderDetailsFormattedTextFactory;
        _userRepository = userRepository;
        _marketPriceObserver = marketPriceObserver;
    }

    public void Register()
    {
        // The lambda calls GetUser() on each mapping, so the roles are those of whoever is logged
        // in when the order is mapped, not when Register ran.
        TypeAdapterConfig<IOrder, IOrderPO>
            .NewConfig()
            .MapWith(
                src => new OrderPO(src, _formattedTextFactory, 
                    _orderDetailsFormattedTextFactory, _userRepository.GetUser().Roles, _marketPriceObserver)
            );

        // IDMAOrder gets its own entry with identical construction, so mapping from that source
        // type also yields an OrderPO built the same way.
        TypeAdapterConfig<IDMAOrder, IOrderPO>
            .NewConfig()
            .MapWith(
                src => new OrderPO(src, _formattedTextFactory,
                    _orderDetailsFormattedTextFactory, _userRepository.GetUser().Roles, _marketPriceObserver)
            );
    }
}
