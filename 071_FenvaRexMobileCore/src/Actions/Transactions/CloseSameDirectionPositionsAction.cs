/*
 * Closes positions of one direction in a market. It looks up the market, settles the quantity, and
 * calls the close position action with that quantity and the ids on the side that matches
 * OrderDirection, and zero with empty ids on the other side. It then wraps the first returned
 * order together with that direction.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Responses;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Mobile.Core.Actions.Transactions
{
    public class CloseSameDirectionPositionsAction :
        GuardedResultAction<ICloseSameDirectionPositionsAction.Parameter, SameDirectionClosePositionResponse>,
        ICloseSameDirectionPositionsAction
    {
        private readonly IClosePositionAction _closePositionAction;
        private readonly IMarketsRepository _marketsRepository;
        private readonly IOpenPositionsPool _openPositionsPool;

        public CloseSameDirectionPositionsAction(IClosePositionAction closePositionAction, IMarketsRepository marketsRepository,
            IOpenPositionsPool openPositionsPool)
        {
            _closePositionAction = closePositionAction;
            _marketsRepository = marketsRepository;
            _openPositionsPool = openPositionsPool;
        }

        /// <summary>
        /// Passes the action source on to the inner close position action before it runs.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _closePositionAction.AttachActionSource(actionSource);
        }

        protected override async Task<SameDirectionClosePositionResponse> Execute(ICloseSameDirectionPositionsAction.Parameter parameter,
            CancellationToken cancellationToken = default)
        {
            var market = await _marketsRepository.GetMarketById(parameter.MarketId, cancellationToken);
            // A given Quantity is used as it is. When it is null, the quantity comes from
            // GetPositionsQuantity over the pool's open positions whose order ids appear in
            // PositionIds.
            var quantity = parameter.Quantity ?? (await _openPositionsPool.GetOpenPositionsForMarket(parameter.MarketId))
                .Where(p => parameter.PositionIds.Contains(p.OrderId)).GetPositionsQuantity();
            // With OrderDirection Sell and quantity 5, the call sends sell 5 with the ids and buy
            // 0 with no ids. Any other direction fills the buy side.
            var sell = parameter.OrderDirection == Direction.Sell;
            var tradeOrders = await _closePositionAction.ExecuteGuarded(new IClosePositionAction.Parameter(market,
                sell ? quantity : 0m, sell ? parameter.PositionIds : new long[0],
                sell ? 0m : quantity, sell ? new long[0] : parameter.PositionIds,
                parameter.AdjustPriceValue), cancellationToken);

            // A null result from the inner action returns null, unlike the multi-direction action,
            // which returns an empty response.
            return tradeOrders == null
                ? null
                : new SameDirectionClosePositionResponse { TradeOrder = tradeOrders.FirstOrDefault(), PositionDirection = parameter.OrderDirection };
        }
    }
}
