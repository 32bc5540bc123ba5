using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Factories.Transactions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.Factories.Transactions
{
    /// <summary>An NFA user's transaction as a confirmation shows it: its market, direction, price precision and the position it opened
    /// (an NFA user's positions are netted, never hedged).</summary>
    public class NfaUserTransactionPropertiesFactory : INfaUserTransactionPropertiesFactory
    {
        public INfaUserTransactionProperties Create(ITradeConfirmationViewModel viewModel) =>
            new NfaUserTransactionProperties(viewModel.MarketPO.Market, viewModel.Direction, false, viewModel.MarketPO.Market.GetPricePrecision(),
                viewModel.TransactionResult as IPosition);
    }
}
