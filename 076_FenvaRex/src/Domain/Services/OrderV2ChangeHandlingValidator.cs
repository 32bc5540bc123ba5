/*
 * Both public overloads reduce a change to its market id and share one check. A missing id is
 * rejected, a logged-in cash-equity user accepts every change, and otherwise only a crypto user's
 * change in a market that resolves and counts as crypto passes.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Services.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Domain.Services;

public class OrderV2ChangeHandlingValidator : IOrderV2ChangeHandlingValidator
{
    private readonly IUserRepository _userRepository;
    private readonly IMarketsRepository _marketsRepository;

    public OrderV2ChangeHandlingValidator(IUserRepository userRepository, IMarketsRepository marketsRepository)
    {
        _userRepository = userRepository;
        _marketsRepository = marketsRepository;
    }

    public Task<bool> ShouldBeHandledByV2Flow(OrderV2Change change) => ShouldBeHandledByV2Flow(change?.MarketId);

    public Task<bool> ShouldBeHandledByV2Flow(PositionV2Change change) => ShouldBeHandledByV2Flow(change?.MarketId);

    private async Task<bool> ShouldBeHandledByV2Flow(MarketId? marketId)
    {
        // A null change arrives here as a null id, so it is never handled.
        if (marketId is null)
            return false;

        if (_userRepository.IsCashEquityUserLoggedIn())
            return true;

        if (!_userRepository.IsCryptoUserLoggedIn())
            return false;

        // The lookup is reached only for crypto users, so cash-equity users never wait on it; an
        // unknown id yields false.
        var market = await _marketsRepository.GetMarketById(marketId.Value);
        return market != null && market.IsCryptoMarket();
    }
}
