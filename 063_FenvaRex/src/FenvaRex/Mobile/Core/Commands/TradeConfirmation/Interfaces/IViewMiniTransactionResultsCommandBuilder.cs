/*
 * Member-less async guarded builder contract with an IPortfolioResultsScreen data context. Its
 * concrete builder delegates to the full transaction-results builder.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces
{
    public interface IViewMiniTransactionResultsCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IPortfolioResultsScreen>
    {
    }
}
