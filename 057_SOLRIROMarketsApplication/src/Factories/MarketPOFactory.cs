/*
 * Creates a market presentation object from a market id. It loads the market from the repository,
 * then awaits the market's current price from the price observer. Both are handed to the new
 * object together with the messenger, the text factory, the market commands, a daily change
 * calculator made for the market, and the observer's price stream.
 */
using FenvaRex.Domain.Values;
using MvvmCross.Plugin.Messenger;
using SOLRIRO.Markets.Contracts;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Markets.Contracts.Repositories;
using SOLRIRO.Markets.Contracts.Services;

namespace SOLRIRO.Markets.Application.Factories;

public class MarketPOFactory : IMarketPOFactory
{
    private readonly IMvxMessenger _messenger;
    private readonly IMarketCommandsHolder _marketCommands;
    private readonly IFormattedTextFactory _formattedTextFactory;
    private readonly IDailyChangeCalculatorFactory _dailyChangeCalculatorFactory;
    private readonly IMarketPriceObserver _marketPriceObserver;
    private readonly IMarketsRepository _marketsRepository;

    public MarketPOFactory(
        IMvxMessenger messenger,
        IFormattedTextFactory formattedTextFactory,
        IMarketCommandsHolder marketCommands,
        IDailyChangeCalculatorFactory dailyChangeCalculatorFactory,
        IMarketPriceObserver marketPriceObserver,
        IMarketsRepository marketsRepository
        )
    {
        _messenger = messenger;
        _formattedTextFactory = formattedTextFactory;
        _marketCommands = marketCommands;
        _dailyChangeCalculatorFactory = dailyChangeCalculatorFactory;
        _marketPriceObserver = marketPriceObserver;
        _marketsRepository = marketsRepository;
    }

    public async Task<IMarketPO> Create(MarketId marketId)
    {
        var market = await _marketsRepository.GetMarketById(marketId);

        // The two awaits run one after the other, not in parallel. The market must be loaded first
        // because the calculator is created from it.
        var priceDefinition = await _marketPriceObserver.GetMarketPrice(marketId);

        return new MarketPO(
            market,
            _messenger,
            _formattedTextFactory,
            _marketCommands,
            _dailyChangeCalculatorFactory.Create(market),
            _marketPriceObserver.GetMarketPriceObservable(market.Id),
            priceDefinition,
            true);
    }
}
