/*
 * Closes positions in one step. It splits them by direction, sends a single close request with
 * sell and buy quantities and ids, then publishes the resulting trade orders. A multi-direction
 * message is used when both sides are present, and a single-direction message otherwise.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Responses;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Positions.Close.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.Messenger.Messages.Positions;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    public class QuickClosePositionCommandBuilder : AsyncGuardedCommandBuilder<IPositionBase>, IQuickClosePositionCommandBuilder
    {
        private readonly IClosePositionAction _closePositionAction;

        public QuickClosePositionCommandBuilder(IClosePositionAction closePositionAction)
        {
            _closePositionAction = closePositionAction;
        }

        /// <summary>
        /// Forwards the action source to the close action so both run under the same source.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _closePositionAction.AttachActionSource(actionSource);
        }

        protected override async Task ExecuteCommandAction(IPositionBase parameter, CancellationToken cancellationToken = default)
        {
            var positions = parameter?.GetPositions();
            if (positions == null || !positions.Any())
            {
                return;
            }

            var market = positions.First().Market;
            // A position whose direction is neither Sell nor Buy lands in neither list.
            var sellPositions = positions.Where(p => p.Direction == Direction.Sell).ToList();
            var buyPositions = positions.Where(p => p.Direction == Direction.Buy).ToList();
            // The result is materialised once so it can be read by index below. A null result
            // leaves tradeOrders null, and every order read from it becomes null.
            var tradeOrders = (await _closePositionAction.ExecuteGuarded(IClosePositionAction.Parameter.WithoutPriceAdjustment(
                market, sellPositions.GetPositionsQuantity(), sellPositions.GetIds(), buyPositions.GetPositionsQuantity(), buyPositions.GetIds()),
                cancellationToken))?.ToList();

            if (sellPositions.Any() && buyPositions.Any())
            {
                // Orders are paired by position: the first is taken as the sell order and the
                // second as the buy order. A missing entry becomes null.
                var response = new MultiDirectionClosePositionResponse { SellTradeOrder = tradeOrders?.FirstOrDefault(), BuyTradeOrder = tradeOrders?.Skip(1).FirstOrDefault() };
                Messenger.Publish(new MultiDirectionPositionCloseResponseMessage(this, response, market));
                return;
            }

            // At most one side is present here. If neither list has positions, Buy is reported.
            // Example: two sell positions give Sell, the first order, and both ids.
            var direction = sellPositions.Any() ? Direction.Sell : Direction.Buy;
            Messenger.Publish(new PositionsCloseResponseMessage(this, market, tradeOrders?.FirstOrDefault(), direction, positions.GetIds().ToList()));
        }
    }
}
