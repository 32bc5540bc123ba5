/*
 * Cancels an active order and returns the repository's resulting trade order. It looks up the
 * market to find the account type, and from that the user's trading account id. Then it fetches
 * the order from the active orders pool to choose a cancellation route. DMA orders are cancelled
 * through the DMA repository by their client order id; every other case goes through the regular
 * order repository by numeric order id.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Orders.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Repositories;
using MapsterMapper;

namespace FenvaRex.Mobile.Core.Actions.Orders;

public class CancelOrderAction : GuardedResultAction<ICancelOrderAction.Parameter, ITradeOrder>, ICancelOrderAction
{
    private readonly IOrderRepository _orderRepository;
    private readonly IDMAOrderRepository _dmaOrderRepository;
    private readonly IMarketsRepository _marketsRepository;
    private readonly IActiveOrdersPool _activeOrdersPool;
    private readonly IMapper _mapper;
    private readonly IUserRepository _userRepository;

    public CancelOrderAction(
        IOrderRepository orderRepository,
        IDMAOrderRepository dmaOrderRepository,
        IMarketsRepository marketsRepository,
        IActiveOrdersPool activeOrdersPool,
        IMapper mapper,
        IUserRepository userRepository)
    {
        _orderRepository = orderRepository;
        _dmaOrderRepository = dmaOrderRepository;
        _marketsRepository = marketsRepository;
        _activeOrdersPool = activeOrdersPool;
        _mapper = mapper;
        _userRepository = userRepository;
    }

    protected override async Task<ITradeOrder> Execute(ICancelOrderAction.Parameter parameter, CancellationToken cancellationToken = default)
    {
        MarketId marketId = parameter.MarketId;

        IMarket market = await _marketsRepository.GetMarketById(marketId, cancellationToken);

        // The market's settings type is mapped to an account type, because the user holds one
        // trading account id per account type.
        AccountType accountType = _mapper.Map<AccountType>(market.MarketSettingsType);
        int tradingAccountId = _userRepository.GetUser().GetTradingAccountId(accountType);

        IOrder order = await _activeOrdersPool.GetOrder((int)parameter.OrderId);

        // Both tests must hold for the DMA route; a DMA market whose pooled order is not an
        // IDMAOrder (including a null lookup result) falls through to the regular cancellation
        // below.
        if (market.IsDMA && order is IDMAOrder dmaOrder)
        {
            return await _dmaOrderRepository.CancelOrder(dmaOrder.ClientOrderId, tradingAccountId, (int)marketId, cancellationToken);
        }

        // The order id is narrowed to int here and in the pool lookup, so both calls use the same
        // truncated value.
        return await _orderRepository.CancelOrder((int)parameter.OrderId, tradingAccountId, (int)marketId);
    }
}
