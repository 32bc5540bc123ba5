/*
 * Declares the order ticket view model. It takes ITradeOrderPrepareParams and combines the
 * transaction, reset, state, stop-loss, limit, confirmation, portfolio, source, edit-order and
 * simulation contracts, then adds an order price error and a way to reset the order price.
 */
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Base;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;

namespace FenvaRex.Mobile.Core.ViewModels.Interfaces
{
    public interface IOrderViewModel : ITransactionViewModelBase, IResettableViewModel, IOrderStateHolder, ITransactionPropertiesWithStopLoss, IViewModelBase<ITradeOrderPrepareParams>, ITransactionLimitOptionsProperties, IAdvancedTicketStateHolder, 
        ITransactionConfirmationViewModel, IPortfolioResultsScreen, ITransactionSourceProperties, IEditOrderViewModel, ITradeSimulationFormattedValues, ISimulationTradeValidationProperties
    {
        string OrderPriceError { get; }
        void ResetOrderPrice();
    }
}
