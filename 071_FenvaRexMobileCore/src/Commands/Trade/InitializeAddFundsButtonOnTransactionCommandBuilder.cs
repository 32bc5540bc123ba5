/*
 * Decides whether the trade ticket shows an add-funds button. It sets a button object on the view
 * model when an add-funds URL is stored, and clears it otherwise.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Dashboard;
using FenvaRex.Mobile.Core.ViewModels.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    public class InitializeAddFundsButtonOnTransactionCommandBuilder : AsyncGuardedDataContextCommandBuilder<IAddFundsViewModel>,
        IInitializeAddFundsButtonOnTransactionCommandBuilder
    {
        private readonly IInterestingItemsRepository _interestingItemsRepository;

        public InitializeAddFundsButtonOnTransactionCommandBuilder(IInterestingItemsRepository interestingItemsRepository)
        {
            _interestingItemsRepository = interestingItemsRepository;
        }

        /// <summary>
        /// Turns off the base class's busy messages, so StartLongOperationIfNeeded publishes
        /// nothing around this quick lookup.
        /// </summary>
        protected override bool ShouldNotifyAboutLongOperation => false;

        protected override Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            var hasPage = !string.IsNullOrEmpty(_interestingItemsRepository.GetItem(AddFundsCommandBuilder.AddFundsUrlKey));
            // Null hides the button. Each run assigns a fresh object, replacing any earlier one.
            DataContext.AddFundsButtonPO = hasPage ? new AddFundsButtonPO() : null;
            return Task.CompletedTask;
        }
    }
}
