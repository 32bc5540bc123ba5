/*
 * Places a trade from a trade view model. When a data context is attached, a validator is built
 * for it. CanExecute runs that validator, stores its failures in Errors, refreshes the quantity
 * bindings, and combines the result with stop/limit checks, a NIGO check, the simulation error
 * flag and the base check. Execution refreshes the netted position price, asks for the chart to be
 * hidden, reads the latest market price, packs the ticket state into TradeParameters and hands
 * them to the trade action. Action source, busy handler and invocation origin given to this
 * builder are passed on to the inner actions.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters;
using FenvaRex.Mobile.Core.Actions.Trade.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.ExceptionHandlers.Attributes;
using FenvaRex.Mobile.Core.ExceptionHandlers.TradeAndOrder;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Transactions;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FluentValidation;
using FluentValidation.Results;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Commands.Trade;

[ManualIoCRegistration]
[HandledBy(typeof(TransactionTradingAccountExceptionHandler))]
public class PlaceTradeCommandBuilder : AsyncGuardedDataContextCommandBuilder<ITradeViewModel>, IPlaceTradeCommandBuilder
{
    private readonly IValidatorFactory<ISimulationTradeValidationProperties> _tradeValidatorFactory;
    private readonly ICheckAndCancelDisabledAssociatedStopLimitsAction _checkAndCancelDisabledAssociatedStopLimitsAction;
    private readonly ITradeAction _tradeAction;
    private readonly INIGOService _nigoService;
    private readonly IMarketPriceObserver _marketPriceObserver;
    /// <summary>
    /// Created in OnDataContextAttached and used by CanExecute, so a data context must be attached
    /// before CanExecute runs.
    /// </summary>
    private IValidator _tradeValidator;

    public PlaceTradeCommandBuilder(IValidatorFactory<ISimulationTradeValidationProperties> tradeValidatorFactory, ICheckAndCancelDisabledAssociatedStopLimitsAction checkAndCancelDisabledAssociatedStopLimitsAction, ITradeAction tradeAction, INIGOService nigoService, IMarketPriceObserver marketPriceObserver)
    {
        _tradeValidatorFactory = tradeValidatorFactory;
        _tradeAction = tradeAction;
        _nigoService = nigoService;
        _marketPriceObserver = marketPriceObserver;
        _checkAndCancelDisabledAssociatedStopLimitsAction = checkAndCancelDisabledAssociatedStopLimitsAction;
    }

    /// <summary>
    /// Replaced by the validator's failure list on every CanExecute call, and unset until the first
    /// call.
    /// </summary>
    public IList<ValidationFailure> Errors { get; private set; }

    protected override bool ShouldNotifyAboutLongOperation => false;

    /// <summary>
    /// Both inner actions receive the same action source as the command itself.
    /// </summary>
    protected override void OnActionSourceAttached(ActionSource actionSource)
    {
        base.OnActionSourceAttached(actionSource);
        _checkAndCancelDisabledAssociatedStopLimitsAction.AttachActionSource(actionSource);
        _tradeAction.AttachActionSource(actionSource);
    }

    /// <summary>
    /// Only the trade action gets the busy handler type; the stop-limit check action does not.
    /// </summary>
    protected override void OnBusyHandlerAttached(Type busyHandlerType)
    {
        base.OnBusyHandlerAttached(busyHandlerType);
        _tradeAction.AttachBusyHandlerType(busyHandlerType);
    }

    protected override void OnInvocationOriginAttached(InvocationOrigin invocationOrigin)
    {
        base.OnInvocationOriginAttached(invocationOrigin);
        _checkAndCancelDisabledAssociatedStopLimitsAction.AttachInvocationOrigin(invocationOrigin);
        _tradeAction.AttachInvocationOrigin(invocationOrigin);
    }

    protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
    {
        // This runs before TradeParameters is built, so the ticket passed below has already been
        // refreshed for the current quantity and NFA flag.
        await DataContext.TradeTicket.RefreshNettedPositionPrice(DataContext.Quantity, DataContext.IsNfaUser);
        Messenger.Publish(new ChartVisibilityChangeRequestedMessage(this, false));
        // The advanced ticket view model is passed only for advanced tickets and is null
        // otherwise.
        var advancedTradeTicketViewModel = DataContext.IsAdvancedTicket ? DataContext : null;

        // Auto rollover is false when the option is missing or not selected.
        var autorollover = DataContext.AutoRolloverOption?.Selected ?? false;
        // When the price has been adjusted, this argument is null, while DataContext is still
        // passed in the other slots.
        var tradeViewModel = DataContext.IsPriceAdjusted ? null : DataContext;
        var marketPrice = await _marketPriceObserver.GetMarketPrice(DataContext.Market.Id);
        // Arguments are positional, so their order must match the TradeParameters constructor. The
        // ticket goes in twice, and the associated stop-limit order id is null when any link in
        // that chain is missing.
        var tradeParameters = new TradeParameters(DataContext, DataContext.TradeTicket, 
            DataContext.TradeTicket, tradeViewModel, DataContext.State, 
            DataContext.AdjustPriceValue, marketPrice, 
            DataContext.AssociatedPositionsPO?.AssociatedStopLimitHolder?.OrderId,
            advancedTradeTicketViewModel, DataContext.KnockoutTransactionOption,
            autorollover, DataContext);
        
        await _tradeAction.ExecuteGuarded(tradeParameters);
    }

    /// <summary>
    /// Because this is async void, the caller returns without waiting for the CanTrade notification
    /// to finish.
    /// </summary>
    protected override async void Finally()
    {
        base.Finally();
        await DataContext.RaisePropertyChanged(nameof(ITradeViewModel.CanTrade));
    }

    protected override void OnDataContextAttached(ITradeViewModel dataContext)
    {
        base.OnDataContextAttached(dataContext);
        // One validator is kept per attached data context, and attaching a new context replaces
        // it.
        _tradeValidator = _tradeValidatorFactory.Create(DataContext);
    }

    protected override bool CanExecute()
    {
        var context = new ValidationContext<ISimulationTradeValidationProperties>(DataContext);
        var validationResult = _tradeValidator.Validate(context);
        Errors = validationResult.Errors;

        // These notifications fire on every CanExecute call, after Errors has been replaced.
        DataContext.RaisePropertyChanged(nameof(DataContext.QuantityError));
        DataContext.RaisePropertyChanged(nameof(DataContext.QuantityMessage));
        DataContext.RaisePropertyChanged(nameof(DataContext.QuantityHasError));

        var isStopValid = true;
        var isLimitValid = true;
        // Stop and limit are checked only on advanced tickets, and a missing option counts as
        // valid.
        if (DataContext.IsAdvancedTicket)
        {
            isStopValid = DataContext.StopLossOption?.Validate() ?? true;
            isLimitValid = DataContext.TakeProfitOption?.Validate() ?? true;
        }

        // A disabled transaction type blocks execution, but validation and the notifications above
        // have already run by this point.
        if(DataContext.TradeTicket.TransactionType is Enums.TransactionType.Disabled)
            return false;

        // Because of short-circuiting, base.CanExecute is evaluated only when every local
        // condition passes.
        return (!_nigoService!.CheckIsNIGO() && validationResult.IsValid && isStopValid && isLimitValid && !DataContext.HasSimulationError) &&
               base.CanExecute();
    }
}
