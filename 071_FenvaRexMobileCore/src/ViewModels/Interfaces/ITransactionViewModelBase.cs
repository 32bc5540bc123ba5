/*
 * Declares the members shared by the ticket's inner transaction view models: direction, quantity
 * text and errors, simulation state, tolerance and hedging options, the placement command and the
 * view lifecycle hooks. Each inner model links back to its ticket through TradeTicket. Market
 * prices come in through SubscribeMarketPrice, which returns the handle for that subscription.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FluentValidation.Results;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using System.Reactive.Disposables;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Domain.Values;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces;

public interface ITransactionViewModelBase :
    IResettableViewModel,
    IOrderStateHolder,
    ITransactionPropertiesWithStopLoss,
    ITransactionProperties,
    ITradeValidationProperties,
    ITransactionLimitOptionsProperties,
    IViewModelBase<ITradeOrderPrepareParams>,
    IAdvancedTicketStateHolder,
    ITransactionSourceProperties,
    ITradeSimulationFormattedValues,
    ISimulationTradeValidationProperties
{
    bool CanTrade { get; }
    /// <summary>
    /// The new modifier hides any Direction inherited from the listed bases, so code typed as
    /// ITransactionViewModelBase reads and writes this member.
    /// </summary>
    new FenvaRex.Domain.Enums.Direction Direction { get; set; }
    decimal AvailablePositionQuantity { get; }
    void ViewStart();
    void ViewResume();
    void ViewPause();
    void ViewEnd();
    IList<ValidationFailure> Errors { get; }
    IMvxAsyncCommand PlaceTransactionCommand { get; }
    bool IsSimulationVisible { get; }
    IToleranceSelectableTransactionOption ToleranceOption { get; }
    IHedgingSelectableTransactionOption HedgingOption { get; }

    void SetPipPointOnSimulationFail(string pipPointFormatted);
    void SetSimulationPlaceholders();
    
    string Hint { set; get; }
    string QuantityError { get; }
    string QuantityMessage { get; }
    bool QuantityHasError { get; }
    ICiObservableCollection<IBindableBase> TransactionOptions { get; }   
    int QuantityDecimalPlaces { get; }
    bool AmountFocused { get; set; }
    int MarketPrecision { get; }

    /// <summary>
    /// Setting TradeTicket and calling OnTradeTicketSet are separate members, and this contract
    /// does not tie one to the other.
    /// </summary>
    ITradeTicketViewModelBase TradeTicket { get; set; }
    void OnTradeTicketSet();

    string MinimumMessage { get; set; }

    bool IsPriceAdjusted { get; }

    Task TryTriggerSimulation();
    /// <summary>
    /// causedByReset defaults to false. Because an interface method takes its default from the
    /// static type at the call site, calls through this interface pass false unless they state
    /// otherwise.
    /// </summary>
    Task TrySetDefaultQuantity(bool causedByReset = false);
    Task OnSuccessfulTransaction();
    /// <summary>
    /// The caller keeps the returned IDisposable and disposes it to stop receiving MarketPrice
    /// updates, as with IObservable.Subscribe.
    /// </summary>
    IDisposable SubscribeMarketPrice(IObservable<MarketPrice> marketPriceObservable);
    
    bool HasSimulationError { get; }
    string AmountLabelText { get; }
    string AmountPlaceholder { get; }

    void UpdateMarket(IMarket market);
}
