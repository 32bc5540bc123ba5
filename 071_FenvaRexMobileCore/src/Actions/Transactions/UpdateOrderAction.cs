/*
 * Sends an edit of an existing order to the order repository and reports the outcome back to the
 * trade ticket. When the edited view model also exposes a trade ticket, that ticket is pushed as a
 * responder on the current-transaction error service before the request. It is popped again in
 * Finally, so trading-account errors raised in between can reach it. The request is built from the
 * view model plus the market price fetched for the order's market.
 */
using SOLRIRO.FenvaRex.Common;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Actions.ActionsParameters;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.TradeAndOrder;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Actions.Transactions
{
    /// <summary>
    /// Exceptions from this action are routed to the trading-account exception handler named here.
    /// </summary>
    [HandledBy(typeof(TransactionTradingAccountExceptionHandler))]
    public class UpdateOrderAction : GuardedResultAction<IEditOrderViewModel, ITradeOrder>, IUpdateOrderAction
    {
        private readonly IOrderRepository _orderRepository;
        private readonly IOrderTransactionFactory _orderTransactionFactory;
        private readonly ICurrentTransactionTradingAccountExceptionResponderService _currentTransactionErrorResponse;
        private readonly IMarketPriceObserver _marketPriceObserver;

        public UpdateOrderAction(IOrderRepository orderRepository,
            IOrderTransactionFactory orderTransactionFactory,
            ICurrentTransactionTradingAccountExceptionResponderService currentTransactionErrorResponse,
            IMarketPriceObserver marketPriceObserver)
        {
            _orderRepository = orderRepository;
            _orderTransactionFactory = orderTransactionFactory;
            _currentTransactionErrorResponse = currentTransactionErrorResponse;
            _marketPriceObserver = marketPriceObserver;
        }

        protected override async Task<ITradeOrder> Execute(IEditOrderViewModel parameter, CancellationToken cancellationToken = default)
        {
            // The parameter only sometimes also implements IOrderViewModel. When it does not, or
            // has no ticket, tradeTicket is null, and both the responder handling and the success
            // callback are skipped.
            var tradeTicket = (parameter as IOrderViewModel)?.TradeTicket;
            if (tradeTicket != null)
            {
                _currentTransactionErrorResponse.AddResponder(tradeTicket);
            }

            var marketPrice = await _marketPriceObserver.GetMarketPrice(parameter.Market.Id);
            var response = await _orderRepository.UpdateOrder(_orderTransactionFactory.CreateUpdateOrderRequest(parameter, marketPrice));

            // The success callback needs both an inner view model and an accepted response. A
            // rejected response is still returned to the caller, just without the callback.
            if (tradeTicket?.CurrentInnerViewModel != null && response.IsAccepted)
            {
                await tradeTicket.CurrentInnerViewModel.OnSuccessfulTransaction();
            }

            return response;
        }

        protected override Task Finally(IEditOrderViewModel parameter)
        {
            // Repeats the test from Execute, so a responder is removed only when one was added.
            // Removing the last one undoes the push in reverse order.
            if ((parameter as IOrderViewModel)?.TradeTicket != null)
            {
                _currentTransactionErrorResponse.RemoveLastResponder();
            }
            return base.Finally(parameter);
        }
    }
}
