/*
 * Submits a trade order from an order view model, creating or updating it according to the view
 * model's State. Each response is then handled in one of three ways: cancelled on a null response,
 * shown as a trade error, or saved, tracked and published. CanExecute gates execution: it combines
 * the order validator, the advanced-ticket option checks, the transaction type and a NIGO check.
 * The validator is built when the data context is attached, so CanExecute depends on that attach
 * having happened first. A started busy message is published before the order action runs, and
 * Finally publishes the matching finished message.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Actions.Transactions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Base;
using FenvaRex.Mobile.Core.Messenger.Messages.Trade;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.Analytics;
using FenvaRex.Mobile.Core.Services.Analytics.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.Services.PerformanceKPI.Interfaces;
using FenvaRex.Mobile.Core.ViewModels;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FluentValidation;
using FluentValidation.Results;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    [ManualIoCRegistration]
    public class PlaceOrderCommandBuilder : AsyncGuardedDataContextCommandBuilder<IOrderViewModel>, IPlaceOrderCommandBuilder
    {
        private readonly ICreateOrderAction _createOrderAction;
        private readonly IUpdateOrderAction _updateOrderAction;
        private readonly IValidatorFactory<IOrderProperties> _orderValidatorFactory;
        /// <summary>
        /// Create and New both route to the create action and Edit to the update action. Any other
        /// State makes the dictionary indexer in ExecuteCommandAction throw KeyNotFoundException.
        /// </summary>
        private readonly IReadOnlyDictionary<State, Func<Task<Domain.Models.Interfaces.ITradeOrder>>> _actions;
        private readonly IReadOnlyDictionary<State, TrackOrderDelegate> _trackingActions;
        private readonly ITradeResponseService _tradeResponseService;
        private readonly INIGOService _nigoService;
        private readonly IPerformanceKPIService _performanceKpiService;

        /// <summary>
        /// This stays null until OnDataContextAttached runs, and CanExecute dereferences it.
        /// </summary>
        private IValidator _orderValidator;
        public PlaceOrderCommandBuilder(
            ICreateOrderAction createOrderAction,
            IUpdateOrderAction updateOrderAction,
            IValidatorFactory<IOrderProperties> orderValidatorFactory,
            ITradeResponseService tradeResponseService,
            IAnalyticsService analyticsService,
            INIGOService nigoService,
            IPerformanceKPIService performanceKpiService)
        {
            _createOrderAction = createOrderAction;
            _updateOrderAction = updateOrderAction;
            _orderValidatorFactory = orderValidatorFactory;
            _tradeResponseService = tradeResponseService;
            _nigoService = nigoService;

            // The lambdas read DataContext when they are invoked, not here, so the map can be
            // built in the constructor before any data context is attached.
            _actions = new Dictionary<State, Func<Task<Domain.Models.Interfaces.ITradeOrder>>>
            {
                {State.Create, () => _createOrderAction.ExecuteGuarded(DataContext)},
                {State.New, () => _createOrderAction.ExecuteGuarded(DataContext)},
                {State.Edit, () => _updateOrderAction.ExecuteGuarded(DataContext)},
            };

            // The keys match those of _actions, so any State that reaches tracking has already
            // passed the action lookup.
            _trackingActions = new Dictionary<State, TrackOrderDelegate>()
            {
                {State.Create, analyticsService.TrackOrderPlaced},
                {State.New, analyticsService.TrackOrderPlaced},
                {State.Edit, analyticsService.TrackEditOrder},
            };
            _performanceKpiService = performanceKpiService;
        }

        public IList<ValidationFailure> Errors { get; private set; }

        /// <summary>
        /// Busy state is reported through the RunningAsyncOperationMessage pair published by this
        /// command.
        /// </summary>
        protected override bool ShouldNotifyAboutLongOperation => false;

        /// <summary>
        /// The same action source is forwarded to both actions, because either one may run
        /// depending on State.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _createOrderAction.AttachActionSource(actionSource);
            _updateOrderAction.AttachActionSource(actionSource);
        }

        protected override void OnAttachedOnExecutionContext(IExecutionContext sender, AttachedOnExecutionContextEventArgs e)
        {
            base.OnAttachedOnExecutionContext(sender, e);

            // A busy handler type supplied through the execution context goes only to the update
            // action. The create action receives its type through OnBusyHandlerAttached.
            if (e.Key == "BusyHandlerType")
            {
                if (e.Value is Type busyHandlerType)
                {
                    _updateOrderAction.AttachBusyHandlerType(busyHandlerType);
                }
            }
        }

        protected override void OnDataContextAttached(IOrderViewModel dataContext)
        {
            base.OnDataContextAttached(dataContext);

            // The validator is built for this specific view model and is rebuilt each time a data
            // context is attached.
            _orderValidator = _orderValidatorFactory.Create(DataContext);
        }

        protected override void OnBusyHandlerAttached(Type busyHandlerType)
        {
            base.OnBusyHandlerAttached(busyHandlerType);

            _createOrderAction.AttachBusyHandlerType(busyHandlerType);
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = new CancellationToken())
        {
            // This is paired with the Finished message published in Finally.
            Messenger.Publish(RunningAsyncOperationMessage.Started(this, RetrieveBusyHandlerType(),
                string.Empty));

            var response = await _actions[DataContext.State]();

            // A null response counts as a failed transaction: the ticket is rolled back and
            // nothing is saved, tracked or published.
            if (response is null)
            {
                DataContext.TradeTicket.CancelFailedTransaction();
                _performanceKpiService.EndMeasureDealTime();

                return;
            }

            // The error is put on the ticket for display, and the method stops before saving the
            // result.
            if (_tradeResponseService.TryGetResponseError(response, OrderType.Stop, out var error))
            {
                DataContext.TradeTicket.TradeError = error;
                _performanceKpiService.EndMeasureDealTime();

                return;
            }

            // The save is awaited first, so analytics and the response message only follow a
            // completed save.
            await _tradeResponseService.SaveSuccessfulResult(response, ((FenvaRex.Domain.Interfaces.Validators.ITransactionProperties)DataContext).Quantity, DataContext.Market.Id, DataContext.State);

            InvokeTrackingActionIfNeeded();

            Messenger.Publish(new TradeOrderResponseMessage(this, response, DataContext.Market, OrderType.Limit,
                DataContext.Direction, DataContext.IsAdvancedTicket, DataContext.State,
                DataContext.TakeProfitOption?.Selected ?? false, DataContext.StopLossOption?.Selected ?? false));

            // Every one of the three exit paths ends the deal-time measurement.
            _performanceKpiService.EndMeasureDealTime();
        }

        protected override bool CanExecute()
        {
            var context = new ValidationContext<IEditOrderViewModel>(DataContext);
            var validationResult = _orderValidator.Validate(context);
            Errors = validationResult.Errors;

            // Raising these names on the view model makes bindings refresh their error and message
            // text after every evaluation, even when execution is not possible.
            DataContext.RaisePropertyChanged(nameof(Errors));
            DataContext.RaisePropertyChanged(nameof(IOrderViewModel.QuantityError));
            DataContext.RaisePropertyChanged(nameof(IOrderViewModel.QuantityMessage));
            DataContext.RaisePropertyChanged(nameof(IOrderViewModel.QuantityHasError));
            DataContext.RaisePropertyChanged(nameof(IOrderViewModel.OrderPriceError));
            // These default to true, so the option checks only count on advanced tickets, and an
            // option that is null counts as valid.
            var stopLossOptionIsValid = true;
            var takeProfitOptionIsValid = true;
            var validateDurationOptions = true;
            if (DataContext.IsAdvancedTicket)
            {
                stopLossOptionIsValid = DataContext.StopLossOption?.Validate() ?? true;
                takeProfitOptionIsValid = DataContext.TakeProfitOption?.Validate() ?? true;
                validateDurationOptions = DataContext.ExpirationTypeOption?.Validate() ?? true;
            }

            var stopLossSelected = DataContext.StopLossOption?.Selected ?? false;
            var takeProfitSelected = DataContext.TakeProfitOption?.Selected ?? false;
            // An unselected option is treated as valid even if its own Validate failed. For
            // example, on an advanced ticket a stop loss with Validate() false but Selected false
            // ends with stopLossOptionIsValid true. The expiration option gets no such override.
            if (!stopLossSelected)
            {
                stopLossOptionIsValid = true;
            }

            if (!takeProfitSelected)
            {
                takeProfitOptionIsValid = true;
            }

            // A disabled transaction type blocks execution whatever the validation results are.
            // The check comes after the property notifications, so the errors still refresh.
            if (DataContext.TradeTicket.TransactionType is TransactionType.Disabled)
            {
                return false;
            }
            
            // The && operators short-circuit, so when CheckIsNIGO returns true, base.CanExecute is
            // never called.
            return !_nigoService.CheckIsNIGO()
                   && validationResult.IsValid
                   && stopLossOptionIsValid
                   && takeProfitOptionIsValid
                   && validateDurationOptions
                   && base.CanExecute();
        }

        protected override void Finally()
        {
            base.Finally();
            // Volatile properties are refreshed before the finished message is published.
            DataContext.NotifyVolatileProperties();
            Messenger.Publish(RunningAsyncOperationMessage.Finished(this, RetrieveBusyHandlerType()));
        }

        private void InvokeTrackingActionIfNeeded()
        {
            // Only tickets of type TradeTicketViewModel are reported to analytics. Placed or
            // edited is chosen by State through _trackingActions.
            if (DataContext.TradeTicket is TradeTicketViewModel)
            {
                _trackingActions[DataContext.State]
                (
                    DataContext.Direction,
                    DataContext.Market.MarketUnderlyingTypeName,
                    DataContext.Market.Name,
                    DataContext.TakeProfitOption?.Selected ?? false,
                    DataContext.StopLossOption?.Selected ?? false
                );
            }
        }
    }
}
