/*
 * Combines the confirmation, order, limit option, stop-loss, portfolio result, state, dirty
 * tracking, refresh, advanced-ticket and order property contracts into one edit-order view model.
 * It adds an expiration type option and a NotifyVolatileProperties method.
 */
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;

namespace FenvaRex.Mobile.Core.Options.Interfaces
{
    public interface IEditOrderViewModel: 
        ITransactionConfirmationViewModel, 
        IBasicOrderViewModel, 
        ITransactionLimitOptionsProperties,
        ITransactionPropertiesWithStopLoss,
        IPortfolioResultsScreen,
        IOrderStateHolder,
        IDirtyStateOwner,
        IRefreshable,
        IAdvancedTicketStateHolder,
        IOrderProperties
    {
        public IOrderExpirationTypeOption ExpirationTypeOption { get; }
        void NotifyVolatileProperties();
    }
}
