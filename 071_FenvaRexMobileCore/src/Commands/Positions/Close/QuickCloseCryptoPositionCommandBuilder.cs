/*
 * Builds a guarded command that closes the given position, or every position of an aggregate,
 * through the v2 close action. It passes only the market and the combined quantity, with no ids
 * and no split by direction.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Commands.Base;
using FenvaRex.Mobile.Core.Commands.Positions.Close.Interfaces;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Extensions.Models;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using SOLRIRO.Portfolio.Contracts.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Positions.Close
{
    public class QuickCloseCryptoPositionCommandBuilder : AsyncGuardedCommandBuilder<IPositionBase>, IQuickCloseCryptoPositionCommandBuilder
    {
        private readonly IClosePositionV2Action _closePositionV2Action;

        public QuickCloseCryptoPositionCommandBuilder(IClosePositionV2Action closePositionV2Action)
        {
            _closePositionV2Action = closePositionV2Action;
        }

        /// <summary>
        /// The attached action source is forwarded to the close action as well, so the action runs
        /// with the same source as this command.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _closePositionV2Action.AttachActionSource(actionSource);
        }

        protected override Task ExecuteCommandAction(IPositionBase parameter, CancellationToken cancellationToken = default)
        {
            var positions = parameter?.GetPositions();
            // A null parameter, or one with no positions, completes at once without calling the
            // close action.
            if (positions == null || !positions.Any())
            {
                return Task.CompletedTask;
            }

            // The market is taken from the first position, and the quantity is the summed quantity
            // of all positions.
            return _closePositionV2Action.ExecuteGuarded(
                new IClosePositionV2Action.Parameter(positions.First().Market, positions.GetPositionsQuantity()), cancellationToken);
        }
    }
}
