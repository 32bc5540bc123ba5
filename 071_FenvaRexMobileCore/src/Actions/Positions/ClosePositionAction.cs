/*
 * Closes a set of open positions in one market, sending up to two close requests: one for the sell
 * positions and one for the buy positions. A single market price snapshot is read first, and both
 * requests are built from its bid, offer and audit id. The trading account comes from mapping the
 * market's settings type to an account type. Each request's result is appended to a shared list,
 * which is returned. The list holds nothing when both quantities are zero. It holds a null entry
 * wherever a request could not be built.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Services;
using MapsterMapper;

namespace FenvaRex.Mobile.Core.Actions.Positions;

public class ClosePositionAction :
    GuardedResultAction<IClosePositionAction.Parameter, IEnumerable<ITradeOrder>>,
    IClosePositionAction
{
    private readonly IPositionRepository _positionRepository;
    private readonly IUserRepository _userRepository;
    private readonly IMarketPriceObserver _marketPriceObserver;
    private readonly IMapper _mapper;

    public ClosePositionAction(
        IPositionRepository positionRepository,
        IUserRepository userRepository,
        IMarketPriceObserver marketPriceObserver,
        IMapper mapper)
    {
        _positionRepository = positionRepository;
        _userRepository = userRepository;
        _marketPriceObserver = marketPriceObserver;
        _mapper = mapper;
    }
    
    protected override async Task<IEnumerable<ITradeOrder>> Execute(IClosePositionAction.Parameter parameter, CancellationToken cancellationToken = default)
    {
        IMarket market = parameter.Market;
        MarketId marketId = market.Id;
        AccountType accountType = _mapper.Map<AccountType>(market.MarketSettingsType);
        int tradingAccountId = _userRepository.GetUser().GetTradingAccountId(accountType);

        List<ITradeOrder> tradeOrders = new();

        // The price is fetched once and shared by both sides, so the sell and buy requests quote
        // the same bid, offer and audit id.
        MarketPrice marketPrice = await _marketPriceObserver.GetMarketPrice(marketId);

        // A side is skipped when its quantity is exactly zero. The sell side runs first, so its
        // result comes before the buy side's result in the list.
        if (parameter.SellPositionQuantity != 0m)
        {
            await ClosePosition(
                marketId,
                marketPrice.GetSellPrice(0m),
                marketPrice.GetBuyPrice(0m),
                (int?)market.PriceTolerance,
                marketPrice.AuditId,
                parameter.SellPositionIds,
                parameter.SellPositionQuantity,
                tradingAccountId,
                Direction.Sell.ToKnockoutDirection(parameter.Market),
                tradeOrders,
                parameter.AdjustPriceValue);
        }

        if (parameter.BuyPositionQuantity != 0m)
        {
            await ClosePosition(
                marketId,
                marketPrice.GetSellPrice(0m),
                marketPrice.GetBuyPrice(0m),
                (int?)market.PriceTolerance,
                marketPrice.AuditId,
                parameter.BuyPositionIds,
                parameter.BuyPositionQuantity,
                tradingAccountId,
                Direction.Buy.ToKnockoutDirection(parameter.Market),
                tradeOrders,
                parameter.AdjustPriceValue);
        }

        return tradeOrders;
    }

    /// <summary>
    /// Builds a close request without a quote and submits it, appending the outcome to tradeOrders.
    /// When the request factory returns null, a null entry is added instead, keeping one list entry
    /// per attempted side.
    /// </summary>
    private async Task ClosePosition(
            MarketId marketId,
            decimal bid,
            decimal offer,
            int? priceTolerance,
            int auditId,
            long[] positionsIds,
            decimal positionsQuantity,
            int tradingAccountId,
            Direction direction,
            ICollection<ITradeOrder> tradeOrders,
            decimal adjustPriceValue)
        {
            // The price band is widened by adjustPriceValue on both sides: with bid 100, offer 101
            // and an adjustment of 0.5, the request carries 99.5 and 101.5. Position ids are
            // narrowed from long to int.
            ClosePositionRequest? positionRequest = ClosePositionRequest.WithoutQuote(
                marketId,
                direction,
                positionsIds.Select(s => (int)s).ToArray(),
                positionsQuantity,
                bid - adjustPriceValue,
                offer + adjustPriceValue,
                tradingAccountId,
                auditId,
                priceTolerance);

            if (positionRequest == null)
            {
                tradeOrders.Add(null);
                return;
            }
            
            ITradeOrder tradeOrder = await _positionRepository.ClosePosition(positionRequest);
            tradeOrders.Add(tradeOrder);
        }
}
