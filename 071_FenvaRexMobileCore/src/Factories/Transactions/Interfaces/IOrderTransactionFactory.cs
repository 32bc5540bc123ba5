/*
 * Declares how order requests are built: a new order from order properties, a market price and an
 * expiration type, and an update request from an edit-order view model and a market price.
 */
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace FenvaRex.Mobile.Core.Factories.Transactions.Interfaces
{
    public interface IOrderTransactionFactory
    {
        /// <summary>
        /// The take-profit, stop-loss, stop-loss removal and source arguments default to null, so
        /// callers pass only the ones that apply.
        /// </summary>
        IOrderRequest CreateOrderRequest(IOrderProperties orderRequestProperties, MarketPrice marketPrice,
            IOrderExpirationTypeOption orderExpirationTypeOption, ITakeProfitSelectableTransactionOption takeProfitTransactionOption = null, IStopLossSelectableTransactionOption stopLossTransactionOption = null,
            IStopLossSelectableTransactionOption removeStopLossTransactionOption = null, ITransactionSourceProperties transactionSourceProperties = null);

        IUpdateOrderRequest CreateUpdateOrderRequest(IEditOrderViewModel editOrderViewModel, MarketPrice marketPrice);
    }
}
