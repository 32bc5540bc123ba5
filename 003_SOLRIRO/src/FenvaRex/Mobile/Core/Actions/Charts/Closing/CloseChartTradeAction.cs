/*
 * Closes a trade shown on a market chart: the action takes an ICloseChartTradeParam and produces a
 * bool result. It keeps readonly collaborators for closing orders, single positions and net
 * positions, for cancelling V2 stop-limit orders, for navigating to the orders list or the trade
 * ticket, and for object mapping. Its constructor wires two parallel four-slot tables of closing
 * delegates, one legacy and one V2, and each delegate turns the parameter into an asynchronous
 * OrderOnChartClosingState.
 */
using System;
using System.Threading.Tasks;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Impl;
using FenvaRex.Mobile.Core.Actions.Charts.Closing.Parameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Models.Closing;
using FenvaRex.Mobile.Core.Actions.Charts.Opening.Models.Events;
using FenvaRex.Mobile.Core.Actions.Charts.Opening.Models.Events.Impl;
using FenvaRex.Mobile.Core.Actions.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Enums.Chart;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Helpers.Aware;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Closing.Models;
using FenvaRex.Mobile.Core.Services.Charts.Closing.Params.Factory;
using FenvaRex.Mobile.Core.Services.Charts.Closing.Params.Impl.Common;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices.Parameters.Impl;
using FenvaRex.Mobile.Core.Services.TradeV2.DataServices.Parameters.Impl.Cancel;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Chartv2.Commands;
using FenvaRex.Mobile.Shared.Abstractions.Analytics;
using MapsterMapper;
using SOLRIRO.ModularisationBucket.Actions;
using SOLRIRO.ModularisationBucket.Helpers;

namespace FenvaRex.Mobile.Core.Actions.Charts.Closing
{
    public partial class CloseChartTradeAction :
            GuardedDataContextResultAction<IMarketChartViewModelBase, ICloseChartTradeParam, bool>,
            ICloseChartTradeAction
    {
        private readonly ICloseChartOrderAction              _closeChartOrderAction;
        private readonly ICloseChartPositionAction           _closeChartPositionAction;
        private readonly ICloseChartNetPositionsAction       _closeChartNetPositionsAction;
        private readonly IPositionsAggregateFactory          _positionsAggregateFactory;
        private readonly IChartTransactionsService           _chartTransactionsService;
        private readonly IUserRepository                     _userRepository;
        private readonly ICancelStopLimitOrderV2Action       _cancelStopLimitOrderV2Action;
        private readonly IMapper                             _mapper;
        private readonly INavigateToOrdersAction              _navigateOrdersListAction;
        private readonly INavigateToTradeTicketAction        _navigateToTradeTicketAction;
        /// <summary>
        /// The two delegate arrays line up slot by slot. Reordering the entries in one array
        /// without the other changes which handler shares an index with which.
        /// </summary>
        private readonly Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[] _closingFunctions;
        private readonly Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[] _closingFunctionsV2;

        /// <summary>
        /// This is mutable state, unlike the readonly collaborators. The constructor never sets it,
        /// so it starts at 0 on each new instance.
        /// </summary>
        private decimal _quantityToClose;
        
        public CloseChartTradeAction(
                           ICloseChartOrderAction      closeChartOrderAction,
                           ICloseChartPositionAction   closeChartPositionAction,
                           ICloseChartNetPositionsAction closeChartNetPositionsAction,
                           IPositionsAggregateFactory  positionsAggregateFactory,
                           IChartTransactionsService   chartTransactionsService, 
                           IUserRepository userRepository, 
                           ICancelStopLimitOrderV2Action cancelStopLimitOrderV2Action,
                           INavigateToOrdersAction navigateOrdersListAction,
                           INavigateToTradeTicketAction navigateToTradeTicketAction, 
                           IMapper mapper )
        {
            _closeChartOrderAction     = closeChartOrderAction;
            _closeChartPositionAction  = closeChartPositionAction;
            _closeChartNetPositionsAction = closeChartNetPositionsAction;
            _positionsAggregateFactory = positionsAggregateFactory;
            _chartTransactionsService  = chartTransactionsService;
            _userRepository            = userRepository;
            _cancelStopLimitOrderV2Action = cancelStopLimitOrderV2Action;
            _navigateOrdersListAction  = navigateOrdersListAction;
            _navigateToTradeTicketAction = navigateToTradeTicketAction;
            _mapper = mapper;

            // Slot order is as follows: 0 deletes a CFD order, 1 closes a position within
            // multipositions, 2 closes a net position and 3 closes a single position. The method
            // groups become delegates bound to this instance, so they use the collaborators
            // assigned above.
            _closingFunctions = new Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[]
            {
                DeleteCfdOrder,
                ClosePositionForMultipositions,
                CloseNetPosition,
                ClosePosition
            };

            // This V2 table is aligned with the legacy table by index. Slot 0 pairs DeleteCfdOrder
            // with DeleteCfdOrderV2, and slot 2 pairs CloseNetPosition with
            // CloseCallSpreadPositionV2. Slots 1 and 3 both hold ClosePositionV2, so the
            // multiposition and single-position cases share one V2 handler.
            _closingFunctionsV2 = new Func<ICloseChartTradeParam, Task<OrderOnChartClosingState>>[]
            {
                DeleteCfdOrderV2,
                ClosePositionV2,
                CloseCallSpreadPositionV2,
                ClosePositionV2
            };
        }

        /// <summary>
        /// This hook and the two below it have empty bodies, so attaching a data context, an action
        /// source or an invocation origin leaves this class's fields unchanged.
        /// </summary>
        protected override void OnDataContextAttached(IMarketChartViewModelBase dataContext)
        {
        }

        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
        }

        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
        }

        private void ShowError()
        {
        }
    }
}
