/*
 * Runs the mini transaction-results command by forwarding to the full transaction-results builder.
 * On execution it hands its own data context to that builder, builds a command and awaits it, so
 * both commands act on the same results screen.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.TradeConfirmation.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.ViewModels.TradeV2.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.TradeConfirmation
{
    public class ViewMiniTransactionResultsCommandBuilder : AsyncGuardedDataContextCommandBuilder<IPortfolioResultsScreen>,
        IViewMiniTransactionResultsCommandBuilder
    {
        private readonly IViewTransactionResultsCommandBuilder _viewTransactionResultsCommandBuilder;

        public ViewMiniTransactionResultsCommandBuilder(IViewTransactionResultsCommandBuilder viewTransactionResultsCommandBuilder)
        {
            _viewTransactionResultsCommandBuilder = viewTransactionResultsCommandBuilder;
        }

        /// <summary>
        /// A new command is built on every execution, so the inner builder always receives the
        /// current DataContext rather than one captured earlier.
        /// </summary>
        protected override Task ExecuteCommandAction(CancellationToken cancellationToken = default) =>
            _viewTransactionResultsCommandBuilder.AttachDataContext(DataContext).BuildCommand().ExecuteAsync();
    }
}
