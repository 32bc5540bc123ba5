/*
 * Defines the trade ticket contract in two layers. ITradeTicketViewModelBase gathers the market,
 * direction, segment, state, add-funds button and the two inner TradeViewModel and OrderViewModel.
 * ITradeTicketViewModel adds the knockout members on top. CurrentInnerViewModel is typed
 * ITransactionViewModelBase, which ITradeViewModel extends. Each inner model points back to the
 * ticket through its own TradeTicket property.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Enums.Trade;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Dashboard;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces;

public interface ITradeTicketViewModel :
    ITradeTicketViewModelBase,
    ITransactionFailureProperties,
    ISuccessfulTransactionProperties,
    IViewModelBase<ITransactionPrepareParams>,
    IChartContainerViewModelBase,
    IAdvancedTicketStateHolder
{
    IMvxAsyncCommand ChangeKnockoutMarketCommand { get; }

    IKnockoutTradeTicketViewModel KnockoutTradeTicketViewModel { get; set; }

    void RefreshPropertiesDependentOnSelectedKnockoutLevel();
}

public interface ITradeTicketViewModelBase :
    IAddFundsViewModel,
    IViewModelBase,
    ITransactionFailureProperties,
    ISuccessfulTransactionProperties,
    IViewModelBase<ITransactionPrepareParams>,
    IChartContainerViewModelBase,
    IAdvancedTicketStateHolder
{
    TransactionGeneralType CurrentSegment { set; get; }
    IMarket Market { get; set; }
    TransactionType TransactionType { get; }
    ITradeViewModel TradeViewModel { get; }
    IOrderViewModel OrderViewModel { get; }
    AddFundsButtonPO AddFundsButtonPO { set; get; }
    FenvaRex.Domain.Enums.Direction Direction { get; set; }
    MarketDirectionSelectionPO MarketDirectionSelection { set; get; } 
    TransactionPossibilityState TransactionPossibilityState { get; }
    State State { get; set; }
    IFormattedDecimal NettedPositionPrice { get; }
    bool IsSwitcherHidden { set; get; }
    bool HasSimulationError { get; set; }
    bool TradeQuoteInProgress { set; get; }
    bool AreViewModelsInitialized { set; get; }
    ITransactionViewModelBase CurrentInnerViewModel { get; }
    NavigationBarActions NavigationBarActions { set; get; }

    IMvxAsyncCommand ShowNIGOMessageIfNeededCommand { get; }
    /// <summary>
    /// This is a synchronous IMvxCommand, while ITransactionViewModelBase declares an
    /// IMvxAsyncCommand of the same name, so the two are distinct members.
    /// </summary>
    IMvxCommand PlaceTransactionCommand { get; }

    /// <summary>
    /// Trade and order each have their own list of MarketStatusSummary values.
    /// </summary>
    IEnumerable<MarketStatusSummary> AcceptedStatesForEnabledTrade { get; }
    IEnumerable<MarketStatusSummary> AcceptedStatesForEnabledOrder { get; }

    void NotifyVolatileProperties();
    Task ResetInnerViewModel();
    /// <summary>
    /// quantity is nullable, so a refresh can be requested without one. NettedPositionPrice has no
    /// setter on this contract.
    /// </summary>
    Task RefreshNettedPositionPrice(decimal? quantity, bool isNfaUser); 
    Task NavigateSuccessfulTransaction(TransactionConfirmationPrepareParams<IPosition> parameters);

    void PrepareMoreMenu();
    void DecideTicketMode();
    void SetAdjustmentsToPricing(decimal offerAdjustment, decimal bidAdjustment);

    /// <summary>
    /// Returns nothing, unlike ITransactionViewModelBase.SubscribeMarketPrice, which hands back an
    /// IDisposable. Ending this subscription goes through UnsubscribeMarketPrice rather than a
    /// returned handle.
    /// </summary>
    void SubscribeMarketPrice();
    void UnsubscribeMarketPrice();
}
