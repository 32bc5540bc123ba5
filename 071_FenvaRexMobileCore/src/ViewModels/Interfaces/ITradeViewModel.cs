/*
 * Extends the shared ITransactionViewModelBase with members only a trade needs: auto-rollover and
 * knockout options, the selected knockout level, associated positions, quote handling and display
 * of a price adjustment. ITransactionOptionsDisplayNamesProperties is a separate small contract
 * whose IsNfaUser is writable, while IsNfaUser on ITradeViewModel is read-only.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces;

public interface ITradeViewModel :
    ITransactionViewModelBase,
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
    ISimulationTradeValidationProperties,
    INfaUserTransactionProperties,
    IQuoteHandler,
    IQuoteProperties
{
    IAutoRolloverSelectableTransactionOption AutoRolloverOption { get; }
    
    bool IsNfaUser { get; }
    IAssociatedPositionsPO AssociatedPositionsPO { get; set; }
    IKnockoutTransactionOption KnockoutTransactionOption { get; }
    /// <summary>
    /// Writable, so the selected level can be changed from outside.
    /// ITradeTicketViewModel.RefreshPropertiesDependentOnSelectedKnockoutLevel is the ticket-level
    /// method named for this selection.
    /// </summary>
    IKnockoutLevelPO SelectedKnockoutLevel { set; get; }

    IMvxAsyncCommand QuantityErrorTappedCommand { get; }
    
    /// <summary>
    /// A plain decimal. IClosePositionViewModel declares the same read-only member.
    /// </summary>
    decimal AdjustPriceValue { get; }
    bool ShouldShowEstimatedPrice { get; }
    string EstimatedPriceLabel { get; }

    /// <summary>
    /// These three void calls are separate from the reset inherited through IResettableViewModel.
    /// </summary>
    void CancelQuoteWithSnackbar();
    void ResetTradeOptionsMarket();
    void ResetQuantity();
}

public interface ITransactionOptionsDisplayNamesProperties
{
    bool IsNfaUser { get; set; }
    TransactionGeneralType TransactionGeneralType { set; get; }
    IFormattedDecimal TrailingDistance { set; get; }
}
