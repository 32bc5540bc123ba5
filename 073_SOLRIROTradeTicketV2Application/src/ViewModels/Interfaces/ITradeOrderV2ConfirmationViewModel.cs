/*
 * Contract for the confirmation screen view model: it is opened with confirmation parameters and
 * returns a confirmation result to its caller.
 */
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.ViewModels;
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;

namespace SOLRIRO.TradeTicketV2.Application.ViewModels.Interfaces;

public interface ITradeOrderV2ConfirmationViewModel : IResultViewModelBase<ITradeOrderV2ConfirmationViewModelParams, ITradeOrderV2ConfirmationResult>,
    IMvxViewModel<ITradeOrderV2ConfirmationViewModelParams>
{
}
