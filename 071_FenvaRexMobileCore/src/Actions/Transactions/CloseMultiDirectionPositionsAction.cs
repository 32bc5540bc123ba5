/*
 * Closes the sell and buy positions of one market in a single call. It looks the market up by id,
 * passes both sides' quantities, ids and price adjustment to the close position action, and splits
 * the returned trade orders into a sell order and a buy order.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Responses;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using SOLRIRO.Markets.Contracts.Repositories;

namespace FenvaRex.Mobile.Core.Actions.Transactions
{
    public class CloseMultiDirectionPositionsAction :
        GuardedResultAction<ICloseMultiDirectionPositionsAction.Parameter, MultiDirectionClosePositionResponse>,
        ICloseMultiDirectionPositionsAction
    {
        private readonly IClosePositionAction _closePositionAction;
        private readonly IMarketsRepository _marketsRepository;

        public CloseMultiDirectionPositionsAction(IClosePositionAction closePositionAction, IMarketsRepository marketsRepository)
        {
            _closePositionAction = closePositionAction;
            _marketsRepository = marketsRepository;
        }

        /// <summary>
        /// Forwards the action source to the inner close position action, so the inner action gets
        /// the same source as this one.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _closePositionAction.AttachActionSource(actionSource);
        }

        protected override async Task<MultiDirectionClosePositionResponse> Execute(ICloseMultiDirectionPositionsAction.Parameter parameter,
            CancellationToken cancellationToken = default)
        {
            var market = await _marketsRepository.GetMarketById(parameter.MarketId, cancellationToken);
            var tradeOrders = (await _closePositionAction.ExecuteGuarded(new IClosePositionAction.Parameter(market,
                parameter.SellPositionsQuantity, parameter.SellPositionIds, parameter.BuyPositionsQuantity, parameter.BuyPositionIds,
                parameter.AdjustPriceValue), cancellationToken))?.ToList();

            // The close position action gives the sell side's order first, each side's only when it had a quantity.
            var response = new MultiDirectionClosePositionResponse();
            // A null result from the inner action gives an empty response, not null.
            if (tradeOrders == null)
                return response;
            var index = 0;
            // With sell 2 and buy 0, the first order goes to SellTradeOrder. With sell 0 and buy
            // 3, the first order goes to BuyTradeOrder. If fewer orders come back than expected,
            // the missing side stays null.
            if (parameter.SellPositionsQuantity != 0m)
                response.SellTradeOrder = tradeOrders.ElementAtOrDefault(index++);
            if (parameter.BuyPositionsQuantity != 0m)
                response.BuyTradeOrder = tradeOrders.ElementAtOrDefault(index);
            return response;
        }
    }
}
