/*
 * Contract for a confirmation message typed by its prepare parameters and its result. It offers
 * cancel and submit commands, a writable switch flag, and formatted info, take-profit and
 * stop-loss text.
 */
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

public interface ITradeOrderConfirmationMessageViewModel :
    IResultViewModelBase<ITradeOrderConfirmationMessagePrepareParams, ITradeOrderConfirmationMessagePrepareResult>
{
    IMvxCommand CancelCommand { get; }
    IMvxCommand SubmitCommand { get; }
    bool IsIgnoreShowConfirmationSwitchSelected { get; set; }
    FormattedText InfoFormattedText { get; }
    FormattedText TakeProfitFormattedValue { get; }
    FormattedText StopLossFormattedValue { get; }
}
