/*
 * Builds NFA transaction properties from a trade confirmation view model's market, direction and
 * market price precision. The transaction result is passed only when it is an IPosition; otherwise
 * null is passed.
 */
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Transactions
{
    public class NfaUserTransactionPropertiesFactory : INfaUserTransactionPropertiesFactory
    {
        public INfaUserTransactionProperties Create(ITradeConfirmationViewModel viewModel) =>
            new NfaUserTransactionProperties(viewModel.MarketPO.Market, viewModel.Direction, false, viewModel.MarketPO.Market.GetPricePrecision(),
                viewModel.TransactionResult as IPosition);
    }
}
