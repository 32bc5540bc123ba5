/*
 * Backs a modal that asks the user to confirm a trade or order before it is sent and returns true
 * on submit or false on cancel. Prepare copies the user's NFA flag, the transaction type and the
 * trailing distance from the navigation parameter into properties that notify bindings only when a
 * value changes. The informational text and the take-profit and stop-loss values are recalculated
 * from the navigation parameter on every read. Submit first saves whether the confirmation should
 * keep appearing and then closes. The preferences repository arrives through Inject rather than
 * the constructor, so it must be injected before Submit runs.
 */
using System;
using System.Linq;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.NavigationParams;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Services.LocalizedFormattedText.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace FenvaRex.Mobile.Core.ViewModels.Trade;

public class TradeOrderConfirmationMessageViewModel :
    ResultViewModelBase<ITradeOrderConfirmationMessagePrepareParams, ITradeOrderConfirmationMessagePrepareResult>, 
    ITradeOrderConfirmationMessageViewModel, 
    IInjector<IClientPreferencesRepository>
{
    private readonly IUserRepository _userRepository;
    private readonly ITradeConfirmationMessageLocalizedService _tradeConfirmationMessageLocalizedService;
    private IMvxCommand _cancelCommand;
    private IMvxCommand _submitCommand;
    /// <summary>
    /// Set only by Inject; it stays null until then.
    /// </summary>
    private IClientPreferencesRepository _clientPreferencesRepository;
    private bool _isNfaUser;
    private TransactionGeneralType _transactionGeneralType;
    private IFormattedDecimal _trailingDistance;
    private bool _isIgnoreShowConfirmationSwitchSelected;

    public TradeOrderConfirmationMessageViewModel(
        IUserRepository userRepository,
        ITradeConfirmationMessageLocalizedService tradeConfirmationMessageLocalizedService)
    {
        _userRepository = userRepository;
        _tradeConfirmationMessageLocalizedService = tradeConfirmationMessageLocalizedService;
    }
    
    public bool IsNfaUser
    {
        get => _isNfaUser;
        set
        {
            if (_isNfaUser == value)
            {
                return;
            }

            _isNfaUser = value;

            RaisePropertyChanged(() => IsNfaUser);
        }
    }
    
    public TransactionGeneralType TransactionGeneralType
    {
        get => _transactionGeneralType;
        set
        {
            if (_transactionGeneralType == value)
            {
                return;
            }

            _transactionGeneralType = value;

            RaisePropertyChanged(() => TransactionGeneralType);
        }
    }

    public IFormattedDecimal TrailingDistance
    {
        get => _trailingDistance;
        set
        {
            // Equals handles null on either side, and implementations that override Equals compare
            // by value, so an equal but different instance does not raise a notification.
            if (Equals(_trailingDistance, value))
            {
                return;
            }

            _trailingDistance = value;

            RaisePropertyChanged(() => TrailingDistance);
        }
    }

    /// <summary>
    /// Built on every read and never announced through PropertyChanged, so bindings see new text
    /// only when they read it again.
    /// </summary>
    public FormattedText InfoFormattedText => GetInfoFormattedText();
    
    public FormattedText TakeProfitFormattedValue => NavigationParameter.TakeProfitValue.GetFormattedTextWithSuperscript(LabelStyle.MobileSmall);

    public FormattedText StopLossFormattedValue => NavigationParameter.StopLossValue.GetFormattedTextWithSuperscript(LabelStyle.MobileSmall);

    /// <summary>
    /// Created lazily once and reused; cancelling closes with a false result and saves no
    /// preference.
    /// </summary>
    public IMvxCommand CancelCommand => _cancelCommand ??= 
        new MvxAsyncCommand(async () => await NavigationService
            .Close(
                this, 
                new TradeOrderConfirmationMessagePrepareResult(false)));
    
    public IMvxCommand SubmitCommand => _submitCommand ??= 
        new MvxAsyncCommand(async () => 
        {
            // The saved value is the inverse of the switch, so selecting "ignore" stores false.
            // The save finishes before the modal closes.
            await _clientPreferencesRepository.Save("TRADE_CONFIRMATION", !IsIgnoreShowConfirmationSwitchSelected);
            
            await NavigationService.Close(
                this, 
                new TradeOrderConfirmationMessagePrepareResult(true));
        });
    
    public bool IsIgnoreShowConfirmationSwitchSelected
    {
        get => _isIgnoreShowConfirmationSwitchSelected;
        set
        {
            if (_isIgnoreShowConfirmationSwitchSelected == value)
            {
                return;
            }

            _isIgnoreShowConfirmationSwitchSelected = value;

            RaisePropertyChanged(() => IsIgnoreShowConfirmationSwitchSelected);
        }
    }

    public override void Prepare(ITradeOrderConfirmationMessagePrepareParams parameter)
    {
        base.Prepare(parameter);
        
        // Each setter raises PropertyChanged only when the new value differs from the stored one.
        IsNfaUser = _userRepository.GetUser().IsNfaUser;
        TransactionGeneralType = NavigationParameter.TransactionGeneralType;
        TrailingDistance = NavigationParameter.TrailingDistance;
    }

    private FormattedText GetInfoFormattedText()
    {
        string infoText;
        // Trade uses the knockout or the plain trade label depending on IsKnockout; any other
        // transaction type uses the order label.
        if (NavigationParameter.TransactionGeneralType == Enums.TransactionGeneralType.Trade)
        {
            infoText = NavigationParameter.IsKnockout
                ? LocalizationProvider["KnockoutTradeConfirmationLabel"]
                : LocalizationProvider["TradeConfirmationLabel"];
        }
        else
        {
            infoText = LocalizationProvider["OrderConfirmationLabel"];
        }

        // The localized resource text and the whole navigation parameter go to the service, which
        // returns styled segments; these are collected into an array for FormattedText.
        return new FormattedText(_tradeConfirmationMessageLocalizedService
            .GetStyledTextsOfResourceText(infoText, NavigationParameter)
            .ToArray());
    }
    
    public void Inject(IClientPreferencesRepository service)
    {
        _clientPreferencesRepository = service;
    }
}
