using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using MapsterMapper;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Portfolio
{
    /// <summary>
    /// Loads recent trade history, maps it to closed-position presentation objects and sets which
    /// cost figures each shows. It then replaces the view model's closed-position list. The action
    /// runs on a background thread, never concurrently with itself, and does nothing without a
    /// user. When a run comes from streamed order changes, the view model's flag suppresses the
    /// long-operation notice, and Finally clears the flag.
    /// </summary>
    public class InitializeTradesHistoryAction : GuardedDataContextAction<IPositionsViewModel>, IInitializeTradesHistoryAction
    {
        private readonly ITradesHistoryPool _tradesHistoryPool;
        private readonly IMapper _mapper;
        private readonly IUserRepository _userRepository;

        public InitializeTradesHistoryAction(ITradesHistoryPool tradesHistoryPool, IMapper mapper, IUserRepository userRepository)
        {
            _tradesHistoryPool = tradesHistoryPool;
            _mapper = mapper;
            _userRepository = userRepository;
        }

        protected override bool ShouldNotifyAboutLongOperation => !DataContext.OrdersChangingFromLightstreamer;

        protected override bool ShouldRunOnBackgroundThread => true;

        protected override bool AllowConcurrentExecutions => false;

        protected override async Task Execute(CancellationToken cancellationToken = default)
        {
            // With no user, the existing closed-position list is left as it is.
            if (!_userRepository.TryGetUser(out var user))
            {
                return;
            }

            bool isCashEquityUser = user.Roles.IsCashEquityUser;

            // Requests 100 history entries.
            var tradesHistory = await _tradesHistoryPool.GetTradeHistory(100);
            var closedPositions = _mapper.Map<IList<IClosedPositionPO>>(tradesHistory);

            foreach (var closedPosition in closedPositions)
            {
                // Cash-equity users always see commissions, never spread cost, and see taxes only
                // if the view model enables them. For other users, commissions and spread follow
                // the view model and taxes stay hidden.
                closedPosition.ShowCommissions = DataContext.ShowCommissions || isCashEquityUser;
                closedPosition.ShowSpreadCost = DataContext.ShowSpreadCost && !isCashEquityUser;
                closedPosition.ShowTaxes = DataContext.ShowTaxes && isCashEquityUser;
            }

            // The list is replaced whole, not merged with what was shown before.
            await DataContext.ReplaceClosedPositions(closedPositions);
        }

        protected override Task Finally()
        {
            // Resets the flag so a later run started by other means shows the long-operation
            // notice again.
            DataContext.OrdersChangingFromLightstreamer = false;
            return base.Finally();
        }
    }
}
