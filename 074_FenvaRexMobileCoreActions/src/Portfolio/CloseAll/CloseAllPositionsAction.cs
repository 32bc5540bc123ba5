/*
 * Closes every open position after the user confirms, then reloads the open-position and
 * trade-history pools and reports the outcome in a snackbar. Execute asks for confirmation, loads
 * the positions, groups them into aggregates, sorts the aggregates oldest first and passes them to
 * CloseAllPositions. CloseAllPositions sends crypto markets to the V2 close action and all other
 * markets to the original close action. While closing runs, a busy message is published and the
 * active-orders listener is told to ignore updates; Finally switches the listener back on after
 * the base cleanup. A null aggregate or a failed close makes the final message report a partial
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Portfolio.CloseAll.Interfaces;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.Payloads.Snackbars;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Processors.Interfaces;
using JetBrains.Annotations;
using MvvmCross;
using MvvmCross.Base;

namespace FenvaRex.Mobile.Core.Actions.Portfolio.CloseAll
{
    [UsedImplicitly]
    public class CloseAllPositionsAction : CloseAllTradesActionBase, ICloseAllPositionsAction
    {
        private readonly IClosePositionAction _closePositionAction;
        private readonly IClosePositionV2Action _closePositionV2Action;
        private readonly IActiveOrdersLightstreamerUpdatesListenerProcessor _activeOrdersLightstreamerUpdatesListenerProcessor;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly ITradesHistoryPool _tradesHistoryPool;
        private readonly IPositionsAggregatesFactory _positionsAggregatesFactory;

        public CloseAllPositionsAction(
            IDialogService dialogService,
            IClosePositionAction closePositionAction, 
            IClosePositionV2Action closePositionV2Action,
            IActiveOrdersLightstreamerUpdatesListenerProcessor activeOrdersLightstreamerUpdatesListenerProcessor,
            IOpenPositionsPool openPositionsPool,
            ITradesHistoryPool tradesHistoryPool,
            IMvxMainThreadAsyncDispatcher mainThreadAsyncDispatcher,
            IPositionsAggregatesFactory positionsAggregatesFactory) 
            : base(dialogService, mainThreadAsyncDispatcher)
        {
            _closePositionAction = closePositionAction;
            _closePositionV2Action = closePositionV2Action;
            _activeOrdersLightstreamerUpdatesListenerProcessor = activeOrdersLightstreamerUpdatesListenerProcessor;
            _openPositionsPool = openPositionsPool;
            _tradesHistoryPool = tradesHistoryPool;
            _positionsAggregatesFactory = positionsAggregatesFactory;
        }

        /// <summary>
        /// Attaches both inner close actions to the same action source as this one.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            
            _closePositionAction.AttachActionSource(actionSource);
            _closePositionV2Action.AttachActionSource(actionSource);
        }

        protected override async Task Execute(CancellationToken cancellationToken = default)
        {
            // The three arguments are localization keys for the title, the message and the confirm
            // button; the second button is always Cancel.
            var dialogResult = await ShowCloseAllDialog("CloseAllPositions", "AreYouSureToCloseAllPositions", "CloseAll");

            // The close goes ahead only when Option equals its default value; any other choice
            // returns before positions are loaded, so nothing is closed or refreshed.
            if (dialogResult.Option != default)
            {
                return;
            }

            var positions = await _openPositionsPool.GetOpenPositions();

            // With no open positions the action stops before the busy message and the listener
            // change, and no snackbar is shown.
            if (!positions.Any())
            {
                return;
            }

            var positionsAggregatesList = _positionsAggregatesFactory.Create(positions);

            StartLongRunningAsyncOperation();
            // Keeps the active-orders listener from reacting while positions close one after
            // another; Finally sets the flag back to true.
            _activeOrdersLightstreamerUpdatesListenerProcessor.ShouldReactOnUpdates = false;
                
            var sortedPositions = SortPositionsByCreateDate(positionsAggregatesList);
            var allPositionsWereClosed = await CloseAllPositions(sortedPositions);
                
            // Both pools are refreshed whatever the outcome, so a partly closed portfolio is also
            // reloaded before the snackbar appears.
            await _openPositionsPool.Refresh();
            await _tradesHistoryPool.Refresh();

            var messageKey = allPositionsWereClosed 
                ? "AllPositionsClosedSuccessfully" 
                : "SomePositionsWereNotClosed";
                
            ShowResultSnackbar(messageKey);
        }

        /// <summary>
        /// Runs the base cleanup, which publishes the busy-finished message, and then re-enables
        /// the listener that Execute switched off.
        /// </summary>
        protected override async Task Finally()
        {
            await base.Finally();
            _activeOrdersLightstreamerUpdatesListenerProcessor.ShouldReactOnUpdates = true;
        }

        /// <summary>
        /// Closes the aggregates one at a time, awaiting each close before starting the next, and
        /// never stops early: a failure only clears the flag. For example, with three aggregates
        /// where the second is null, the first and third are still closed and the method returns
        /// false.
        /// </summary>
        private async Task<bool> CloseAllPositions(IEnumerable<IPositionsAggregate> positionsAggregates)
        {
            var allPositionsWereClosed = true;
            
            foreach (var positionsAggregate in positionsAggregates)
            {
                if (positionsAggregate is null)
                {
                    allPositionsWereClosed = false;
                }
                else
                {
                    // A crypto market closes through the V2 action using only the first position's
                    // market and quantity, and Quantity is assumed to have a value.
                    if (positionsAggregate.Market.IsCryptoMarket())
                    {
                        var position = positionsAggregate.Positions.First();
                        var parameterV2 = new IClosePositionV2Action.Parameter(position.Market, position.Quantity!.Value);
                        
                        if (!await _closePositionV2Action.ExecuteGuarded(parameterV2))
                        {
                            allPositionsWereClosed = false;
                        }
                    }
                    else
                    {
                        // The sell and buy sides go out in a single call, each with its quantity
                        // and ids, without price adjustment.
                        var sellTradePositions = positionsAggregate.GetSellPositions();
                        var buyTradePositions = positionsAggregate.GetBuyPositions();

                        var result = await _closePositionAction.ExecuteGuarded(IClosePositionAction.Parameter.WithoutPriceAdjustment(
                            positionsAggregate.Market,
                            sellTradePositions.GetPositionsQuantity(),
                            sellTradePositions.GetIds(),
                            buyTradePositions.GetPositionsQuantity(),
                            buyTradePositions.GetIds()));

                        // A null entry or any result not marked IsSuccessfullyClosed counts as a
                        // failure for the whole batch.
                        if (result.Any(x => x is null || !x.IsSuccessfullyClosed))
                        {
                            allPositionsWereClosed = false;
                        }
                    }
                }
            }

            return allPositionsWereClosed;
        }

        /// <summary>
        /// Sorts ascending by the first position's CreatedAt. A null aggregate, or one with no
        /// positions, gets a null key and sorts ahead of dated ones, and ties keep their original
        /// order.
        /// </summary>
        private static IEnumerable<IPositionsAggregate> SortPositionsByCreateDate(IEnumerable<IPositionsAggregate> positionsAggregates)
        {
            return positionsAggregates.OrderBy(s => s?.Positions?.FirstOrDefault()?.CreatedAt);
        }
    }
}
