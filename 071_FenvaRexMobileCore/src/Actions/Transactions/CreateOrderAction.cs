/*
 * Builds an order request from an order-editing view model, may show a confirmation screen, then
 * places the order through the DMA or the regular order repository. It returns the repository's
 * trade order, or null when the user declines. Execute fetches the market price, asks the
 * transaction factory for the request, then reads the TRADE_CONFIRMATION client preference to
 * decide whether to confirm first. For IOrderViewModel inputs the trade ticket is added as an
 * error responder in Execute and removed in Finally, so both overrides must keep the same type
 * test. The attached action source and invocation origin are handed on to the confirmation action
 * so the dialog shares this action's context.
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
    [ManualIoCRegistration]
    [HandledBy(typeof(TransactionTradingAccountExceptionHandler))]
    public class CreateOrderAction: GuardedResultAction<IEditOrderViewModel, ITradeOrder>
        , ICreateOrderAction
    {
        private readonly IOrderRepository _orderRepository;
        private readonly IDMAOrderRepository _dmaOrderRepository;
        private readonly IOrderTransactionFactory _orderTransactionFactory;
        private readonly IShowTradeOrderConfirmationMessageAction _showTradeOrderConfirmationMessageAction;
        private readonly IClientPreferencesRepository _clientPreferencesRepository;
        private readonly ICurrentTransactionTradingAccountExceptionResponderService _currentTransactionErrorResponse;
        private readonly IPerformanceKPIService _performanceKPIService;
        private readonly IMarketPriceObserver _marketPriceObserver;

        public CreateOrderAction(IOrderRepository orderRepository,
            IDMAOrderRepository dmaOrderRepository,
            IOrderTransactionFactory orderTransactionFactory,
            IShowTradeOrderConfirmationMessageAction showTradeOrderConfirmationMessageAction,
            IClientPreferencesRepository clientPreferencesRepository,
            ICurrentTransactionTradingAccountExceptionResponderService currentTransactionErrorResponse,
            IPerformanceKPIService performanceKPIService, 
            IMarketPriceObserver marketPriceObserver)
        {
            _orderRepository = orderRepository;
            _dmaOrderRepository = dmaOrderRepository;
            _orderTransactionFactory = orderTransactionFactory;
            _showTradeOrderConfirmationMessageAction = showTradeOrderConfirmationMessageAction;
            _clientPreferencesRepository = clientPreferencesRepository;
            _currentTransactionErrorResponse = currentTransactionErrorResponse;
            _performanceKPIService = performanceKPIService;
            _marketPriceObserver = marketPriceObserver;
        }

        /// <summary>
        /// Forwarding keeps the nested confirmation action tied to the same action source as this
        /// one.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _showTradeOrderConfirmationMessageAction.AttachActionSource(actionSource);
        }

        /// <summary>
        /// The invocation origin is forwarded too, and the confirmation action passes it on when it
        /// navigates.
        /// </summary>
        protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
        {
            base.OnInvocationOriginAttached(invocationOrigin);
            _showTradeOrderConfirmationMessageAction.AttachInvocationOrigin(invocationOrigin);
        }

        protected override async Task<ITradeOrder> Execute(IEditOrderViewModel parameter, CancellationToken cancellationToken = default)
        {
            ITradeTicketViewModelBase tradeTicket = null;
            // Only IOrderViewModel inputs have a trade ticket. For any other IEditOrderViewModel,
            // tradeTicket stays null, no responder is added and PlaceOrder gets no view model to
            // notify.
            if (parameter is IOrderViewModel orderViewModel)
            {
                tradeTicket = orderViewModel.TradeTicket;
                _currentTransactionErrorResponse.AddResponder(tradeTicket);
            }

            var marketPrice = await _marketPriceObserver.GetMarketPrice(parameter.Market.Id);

            // The fetched price goes into the request, so it is awaited before the factory call.
            // Passing the parameter with "as ITransactionSourceProperties" gives null when it does
            // not implement that interface.
            var orderRequest = _orderTransactionFactory.CreateOrderRequest(parameter, marketPrice, parameter.ExpirationTypeOption,
                parameter.TakeProfitOption, parameter.StopLossOption,
                parameter.RemoveStopLossOption, parameter as ITransactionSourceProperties);

            var preferenceResult = await _clientPreferencesRepository.Get<bool>("TRADE_CONFIRMATION");

            // A missing preference (null) falls through to the confirmation screen; only a stored
            // false skips it and places the order at once.
            if (preferenceResult != null && !preferenceResult.Value) 
            {
                return await PlaceOrder(orderRequest, tradeTicket?.CurrentInnerViewModel);
            }
            
            var tradeOrderConfirmationMessageActionParams = new ShowTradeOrderConfirmationMessageActionParams(orderRequest,
                parameter.TakeProfitOption, parameter.StopLossOption);
            var shouldPlaceOrder = await _showTradeOrderConfirmationMessageAction.ExecuteGuarded(tradeOrderConfirmationMessageActionParams);
            
            // A declined or dismissed confirmation returns null and no order is placed.
            return shouldPlaceOrder ? await PlaceOrder(orderRequest, tradeTicket?.CurrentInnerViewModel) : null;
        }

        protected override Task Finally(IEditOrderViewModel parameter)
        {
            // Mirrors the type test in Execute so RemoveLastResponder runs only when AddResponder
            // did. Changing one test without the other would unbalance the responder list.
            if (parameter is IOrderViewModel)
            {
                _currentTransactionErrorResponse.RemoveLastResponder();
            }
            return base.Finally(parameter);
        }

        private async Task<ITradeOrder> PlaceOrder(IOrderRequest orderRequest, ITransactionViewModelBase baseTransactionViewModel)
        {
            // Deal-time measurement starts here but is not ended or cancelled in this class.
            _performanceKPIService.StartMeasureDealTime();
            // Market.IsDMA alone picks the repository.
            var response = orderRequest.Market.IsDMA ? 
                await _dmaOrderRepository.PlaceOrder(orderRequest) :
                await _orderRepository.PlaceOrder(orderRequest);

            // The view model's success hook runs only for an accepted response, and only when a
            // trade ticket supplied an inner view model.
            if (baseTransactionViewModel != null && IsOrderSuccessful(response))
            {
                await baseTransactionViewModel.OnSuccessfulTransaction();
            }

            return response;
        }

        private static bool IsOrderSuccessful(ITradeOrder response) => response.IsAccepted;
    }
}
