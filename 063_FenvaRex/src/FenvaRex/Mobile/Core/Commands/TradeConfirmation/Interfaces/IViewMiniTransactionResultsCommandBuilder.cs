using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces
{
    /// <summary>Builds the mini ticket confirmation's command that shows the results on the portfolio screen.</summary>
    public interface IViewMiniTransactionResultsCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IPortfolioResultsScreen>
    {
    }
}
