/*
 * Contract for the close-position screen. It combines quote handling, trade validation and reset
 * with members specific to closing: the close button state, the asynchronous ClosePositionCommand
 * and its command builder. Hint is read-only, while the price-adjusted and knockout hint messages
 * can each be written separately.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.Commands.Positions.Interfaces;
using FenvaRex.Mobile.Core.Enums.CloseTrade;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using SOLRIRO.Markets.Contracts.PresentationObjects;

namespace FenvaRex.Mobile.Core.ViewModels.Positions;

public interface IClosePositionViewModel :
    IViewModelBase<NavigationParams.Interfaces.IClosePositionsPrepareParams>,
    IChartContainerViewModelBase,
    ITransactionFailureProperties,
    IClosePositionProperties,
    ITransactionProperties,
    ITradeValidationProperties,
    IQuoteHandler,
    IQuoteProperties,
    IResettableViewModel
{
    CloseButtonState CloseButtonTitleState { get; }

    IMvxAsyncCommand ClosePositionCommand { get; }
    /// <summary>
    /// Settable, so the builder behind the close command can be supplied or replaced after
    /// construction.
    /// </summary>
    IClosePositionCommandBuilder ClosePositionCommandBuilder { get; set; }
    string PnLLabel { get; }
    string Error { get; set; }
    MarketDirectionSelectionPO MarketDirectionSelection { get; set; }
    IMarketPO MarketPO { set; get; }
    FormattedText TradeInfoFormatted { get; }
    KnockoutUpDownMarketSelectionPO KnockoutUpDownMarketSelection { set; get; }
    string Hint { get; }
    string PriceAdjustedHintMessage { get; set; }
    string KnockoutHintMessage { get; set; }

    void CancelQuoteIfNecessary();
    decimal AdjustPriceValue { get; }
}
