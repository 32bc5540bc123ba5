/*
 * Backs a quick-trade quantity dialog. Prepare stores the navigation parameter, copies a positive
 * starting quantity and the market, and then builds the validator from the factory with this view
 * model as its subject. The submit command's can-execute predicate runs that validator, stores the
 * failures in Errors and so refreshes QuantityError. Each Quantity change re-raises can-execute,
 * so listeners re-query the predicate. Submitting closes the dialog with the current quantity and
 * cancelling closes it with null; both first ask for the keyboard to be hidden. Prepare has to run
 * before the submit command is queried, because the validator is unset until then.
 */
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Factories.CommandBuilders.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Messenger.Messages.Common;
using FenvaRex.Mobile.Core.Models.Dialogs.TextInputPrompt;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Dialogs;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FluentValidation;
using FluentValidation.Results;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using SOLRIRO.Watchlists.Application.Models;
using SOLRIRO.Watchlists.Application.Models.QuickTradingQuantityInputPrompt;
using SOLRIRO.Watchlists.Application.ViewModels.Interfaces;

namespace SOLRIRO.Watchlists.Application.ViewModels;

public class QuickTradeInputPromptViewModel : InputPromptViewModel<
        IQuickTradeQuantityInputPromptParameter,
        IQuickTradeQuantityInputPromptResult>,
    IQuickTradeQuantityInputPromptViewModel,
    IQuickTradeProperties
{
    private readonly IValidatorFactory<IQuickTradeProperties> _tradeValidatorFactory;
    /// <summary>
    /// Null until Prepare creates it; CanExecute reads it on every can-execute query.
    /// </summary>
    private IValidator _quickTradeValidator;
    private IMvxCommand _submitCommand;
    private IMvxCommand _cancelCommand;
    private decimal? _quantity;
    private IList<ValidationFailure> _errors;
    private IMarket _market;

    public QuickTradeInputPromptViewModel(
        ICommandBuilderFactory commandBuilderFactory,
        IValidatorFactory<IQuickTradeProperties> tradeValidatorFactory)
        : base(commandBuilderFactory)
    {
        _tradeValidatorFactory = tradeValidatorFactory;
    }

    private IQuickTradeQuantityInputPromptParameter _inputPromptParameters;

    public IQuickTradeQuantityInputPromptParameter InputPromptParameters
    {
        get => _inputPromptParameters;
        private set
        {
            if (Equals(_inputPromptParameters, value))
                return;
            _inputPromptParameters = value;
            RaisePropertyChanged(() => InputPromptParameters);
        }
    }

    /// <summary>
    /// Falls back to one decimal place while no market has been set.
    /// </summary>
    public int QuantityDecimalPlaces => Market?.QuantityDecimalPlaces ?? 1;

    /// <summary>
    /// Null until the first validation has assigned Errors; after that, the message GetMessage
    /// picks from the stored failures for the Quantity property.
    /// </summary>
    public string QuantityError => Errors?.GetMessage(nameof(Quantity));

    public IList<ValidationFailure> Errors
    {
        get => _errors;
        private set
        {
            if (Equals(_errors, value))
                return;

            _errors = value;

            // QuantityError is derived from Errors, so it is announced along with it.
            RaisePropertyChanged(nameof(QuantityError));
            RaisePropertyChanged(() => Errors);
        }
    }

    public string MinimumMessage => string.Format(LocalizationProvider["MinimumFormat"], Market.GetTruncatedMinSizeValue().FromDecimalToString());

    public bool QuantityFocused => true;

    /// <summary>
    /// Built once and cached. The lambda reads Quantity when the payload is produced, not when the
    /// command is built, so the submitted value is the last one entered.
    /// </summary>
    public override IMvxCommand SubmitCommand => _submitCommand ?? (_submitCommand = GetCloseCommandBuilder(() => BackAction(Quantity))
        .AttachCanExecute(CanExecute)
        .BuildCommand());

    public override IMvxCommand CancelCommand => _cancelCommand ?? (_cancelCommand = GetCloseCommandBuilder(() => BackAction(null)).BuildCommand());

    public string AmountLabelText => LocalizationProvider[Market.IsKnockout ? "KnockoutsTradeTicketAmount" : "Amount"];

    public IMarket Market
    {
        get => _market;
        private set
        {
            if (Equals(_market, value))
            {
                return;
            }

            // QuantityDecimalPlaces, MinimumMessage and AmountLabelText all read Market, so each
            // is re-announced when it changes.
            _market = value;
            RaisePropertyChanged(nameof(QuantityDecimalPlaces));
            RaisePropertyChanged(nameof(MinimumMessage));
            RaisePropertyChanged(nameof(AmountLabelText));
            RaisePropertyChanged(() => Market);
        }
    }

    [DecimalForceSetValueAttribute]
    public decimal? Quantity
    {
        get => _quantity;
        // There is no equality check, so every assignment, even of the same value, re-raises
        // can-execute and makes listeners rerun the validator.
        set
        {
            _quantity = value;
            RaisePropertyChanged(nameof(QuantityError));
            SubmitCommand.RaiseCanExecuteChanged();
            RaisePropertyChanged(nameof(Quantity));
            RaisePropertyChanged(nameof(QuantityError));
            RaisePropertyChanged(nameof(MinimumMessage));
        }
    }

    IQuickTradeQuantityInputPromptParameter IResultViewModelBase<IQuickTradeQuantityInputPromptParameter,
    IQuickTradeQuantityInputPromptResult>.NavigationParameter => InputPromptParameters;

    public override void Prepare(IQuickTradeQuantityInputPromptParameter parameter)
    {
        base.Prepare(parameter);
        InputPromptParameters = parameter;
        // A null or non-positive quantity fails this test and leaves Quantity as it was, which is
        // null on a fresh instance. For example, 0 is skipped and 2.5 is copied.
        if (parameter.Quantity > decimal.Zero)
        {
            Quantity = parameter.Quantity;
        }
        Market = parameter.Market;
        _quickTradeValidator = _tradeValidatorFactory.Create(this);
    }

    private IAsyncGuardedDataContextCommandBuilder<QuickTradeInputPromptViewModel> GetCloseCommandBuilder(Func<IQuickTradeQuantityInputPromptResult> backAction)
    {
        return CommandBuilderFactory
            .Get<ICloseViewModelCommandBuilder<QuickTradeInputPromptViewModel, IQuickTradeQuantityInputPromptParameter, IQuickTradeQuantityInputPromptResult>>()
            .AttachDataContext(this)
            .AttachPayloadProvider(backAction);
    }

    private IQuickTradeQuantityInputPromptResult BackAction(decimal? value)
    {
        // Sent for both submit and cancel, before the result object is created.
        Messenger.Publish(new HideKeyboardRequestMessage(this));

        return new QuickTradeQuantityInputPromptResult(value);
    }

    private bool CanExecute()
    {
        var validationContext = new ValidationContext<IQuickTradeQuantityInputPromptViewModel>(this);
        var validationResult = _quickTradeValidator.Validate(validationContext);
        Errors = validationResult.Errors;

        // Raised again explicitly because the Errors setter returns early when it is handed the
        // same list instance.
        RaisePropertyChanged(nameof(QuantityError));

        return validationResult.IsValid;
    }
}
