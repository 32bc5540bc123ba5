/*
 * Confirmation view model for quote-request orders that is opened with its parameters, returns a
 * confirmation result and listens for order updates. OnRfqUpdateArrived receives each order
 * change, along with a rejected-request flag that defaults to false.
 */
using SOLRIRO.TradeTicketV2.Application.NavigationParams;
using SOLRIRO.TradeTicketV2.Application.NavigationResults;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Mobile.Core.ViewModels.Base;
using MvvmCross.ViewModels;
using SOLRIRO.TradeTicket.Shared.Services;

namespace SOLRIRO.TradeTicketV2.Application.ViewModels.Interfaces
{
    public interface IRfqOrderV2ConfirmationViewModel : IResultViewModelBase<IRfqOrderV2ConfirmationViewModelParams, ITradeOrderV2ConfirmationResult>,
        IMvxViewModel<IRfqOrderV2ConfirmationViewModelParams>,
        IOrderV2UpdatesListenerViewModelBase
    {
        void OnRfqUpdateArrived(OrderV2Change change,bool requestIsRejected = false);
    }
}
