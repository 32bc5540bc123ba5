/*
 * Opens the add-funds page in a browser. Its URL is read from the interesting-items repository
 * under a fixed key.
 */
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Common.Interfaces;
using FenvaRex.Mobile.Core.Commands.Trade.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Trade
{
    public class AddFundsCommandBuilder : AsyncGuardedDataContextCommandBuilder<object>, IAddFundsCommandBuilder
    {
        /// <summary>
        /// The initialize command reads the same key and shows the button only when it has a value,
        /// so the two commands stay consistent.
        /// </summary>
        public const string AddFundsUrlKey = "AddFundsUrl";

        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly IOpenBrowserAction _openBrowserAction;

        public AddFundsCommandBuilder(IInterestingItemsRepository interestingItemsRepository, IOpenBrowserAction openBrowserAction)
        {
            _interestingItemsRepository = interestingItemsRepository;
            _openBrowserAction = openBrowserAction;
        }

        protected override async Task ExecuteCommandAction(CancellationToken cancellationToken = default)
        {
            var url = _interestingItemsRepository.GetItem(AddFundsUrlKey);
            // A missing or empty URL makes the command do nothing, and no error is raised.
            if (!string.IsNullOrEmpty(url))
            {
                await _openBrowserAction.ExecuteGuarded(url, cancellationToken);
            }
        }
    }
}
