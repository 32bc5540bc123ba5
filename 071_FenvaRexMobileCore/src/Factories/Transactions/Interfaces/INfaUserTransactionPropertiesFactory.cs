/*
 * Declares a factory that derives INfaUserTransactionProperties from a trade confirmation view
 * model.
 */
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;
using FenvaRex.Domain.Interfaces.Validators;

namespace FenvaRex.Mobile.Core.Factories.Transactions.Interfaces
{
    public interface INfaUserTransactionPropertiesFactory
    {
        INfaUserTransactionProperties Create(ITradeConfirmationViewModel viewModel);
    }
}
