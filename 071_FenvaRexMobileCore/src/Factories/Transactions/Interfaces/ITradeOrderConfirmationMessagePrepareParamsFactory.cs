/*
 * Declares a factory that maps the parameters of the show-trade-order-confirmation-message action
 * to the navigation parameters that prepare that message.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Transactions.Interfaces
{
    public interface ITradeOrderConfirmationMessagePrepareParamsFactory
    {
        ITradeOrderConfirmationMessagePrepareParams Create(IShowTradeOrderConfirmationMessageActionParams parameter);
    }
}
