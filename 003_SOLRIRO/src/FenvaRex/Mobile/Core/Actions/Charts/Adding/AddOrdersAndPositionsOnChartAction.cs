/*
 * Loads chart positions, marks which of them may be closed or edited, then loads the orders for
 * those positions and passes orders with positive quantity to the knockout-positions action.
 * RequestOrdersAndPositionsAsync starts the chain. RequestPositions must run before RequestOrders
 * because the order request is built from the returned positions. Close flags are set on those
 * same position objects before orders are requested.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Domain.Factories.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Domain.Enums.ClientAccountManagement;
using FenvaRex.Domain.Enums.Chart;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using System.Threading;

namespace FenvaRex.Mobile.Core.Actions.Charts.Adding
{
    public class
        AddOrdersAndPositionsOnChartAction : GuardedDataContextAction<IMarketChartViewModelBase,
        IChartTransactionsSettings>, IAddOrdersAndPositionsOnChartAction
    {
        private readonly IAddOrdersOnChartAction _addOrdersOnChartAction;
        private readonly IAddPositionsOnChartAction _addPositionsOnChartAction;
        private readonly IAddKnockoutPositionsOnChartAction _addKnockoutPositionsOnChartAction;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IChartTransactionsService _chartTransactionsService;
        private readonly IUserRepository _userRepository;


        public AddOrdersAndPositionsOnChartAction(IAddOrdersOnChartAction addOrdersOnChartAction,
            IAddPositionsOnChartAction addPositionsOnChartAction,
            IAddKnockoutPositionsOnChartAction addKnockoutPositionsOnChartAction,
            IFormattedDecimalFactory formattedDecimalFactory,
            IChartTransactionsService chartTransactionsService,
            IUserRepository userRepository)
        {
            _addOrdersOnChartAction = addOrdersOnChartAction;
            _addPositionsOnChartAction = addPositionsOnChartAction;
            _addKnockoutPositionsOnChartAction = addKnockoutPositionsOnChartAction;
            _formattedDecimalFactory = formattedDecimalFactory;
            _chartTransactionsService = chartTransactionsService;
            _userRepository = userRepository;
        }

        protected override bool ShouldNotifyAboutLongOperation => false;

        protected override void OnActionSourceAttached(ActionSource actionSource)
        {

        }

        protected override void OnDataContextAttached(IMarketChartViewModelBase dataContext)
        {

        }

        /// <summary>
        /// Starts the chain: the settings go only to the positions request, and everything else
        /// follows from RequestPositions.
        /// </summary>
        async Task RequestOrdersAndPositionsAsync(IChartTransactionsSettings parameter, CancellationToken cancellationToken)
        {
            await RequestPositions(parameter, cancellationToken);
        }

        async Task RequestPositions(IChartTransactionsSettings settings, CancellationToken cancellationToken)
        {
            var positions = await _addPositionsOnChartAction.ExecuteAsync(settings, cancellationToken);

            // The user is read after positions arrive; a null user leaves every flag untouched in
            // TryApplyCloseEnabledForPositions.
            var user = _userRepository.CurrentUser;

            TryApplyCloseEnabledForPositions(user, positions);

            await RequestOrders(positions, cancellationToken);
        }

        async Task RequestOrders(IList<IChartPosition> positions, CancellationToken cancellationToken)
        {
            var settings = new ChartOrderServicesSettings
            {
                Positions = positions,
            };

            var orders = await _addOrdersOnChartAction.ExecuteAsync(settings, cancellationToken);
            // Orders with zero or negative quantity are dropped, so the knockout action receives
            // only orders of positive size.
            orders = orders.Where(o => o.Quantity > 0).ToList();

            await _addKnockoutPositionsOnChartAction.ExecuteAsync(orders, cancellationToken);
        }

        /// <summary>
        /// NFA rule: a TwoTrade or SpreadBet position becomes closable when no opening funds are
        /// locked and its original position has at most one opening price cost. Other positions
        /// keep their current flags, and IsEditEnabled is not changed here.
        /// </summary>
        void TryApplyCloseEnabledForPositionsForNfa(IUser user, IList<IChartPosition> positions)
        {
            var tradeServiceList = positions.Where(x => x.SourceType == PriceSourceType.TwoTrade ||
                                                        x.SourceType == PriceSourceType.SpreadBet).ToList();

            if (!tradeServiceList.Any() || !user.IsNfa) return;

            var verifyTradeList = tradeServiceList.Where(x => x.OpeningFundsLocked == 0m &&
                                                              x.OriginalPosition.OpeningPricesCost.Length <= 1)
                .ToList();
            if (!verifyTradeList.Any()) return;

            foreach (var position in verifyTradeList)
                position.IsCloseEnabled = true;
        }

        /// <summary>
        /// Sets IsCloseEnabled from the current user. NFA users take the separate rule; otherwise
        /// only spread-bet positions with no opening funds locked and IsLocked set are considered.
        /// </summary>
        void TryApplyCloseEnabledForPositions(IUser user, IList<IChartPosition> positions)
        {
            // A null user, or a null or empty list, leaves all positions unchanged.
            if (user == null || positions is not { Count: > 0 })
            {
                return;
            }

            if (user.IsNfa)
            {
                TryApplyCloseEnabledForPositionsForNfa(user, positions);
                return;
            }

            var spreadBetList = positions.Where(po => po.SourceType == PriceSourceType.SpreadBet).ToList();
            if (!spreadBetList.Any())
            {
                return;
            }

            var closeOnlyList = spreadBetList.Where(x => x.OpeningFundsLocked == 0 && x.IsLocked).ToList();

            if (!closeOnlyList.Any())
            {
                return;
            }

            // Groups by trading account, counting a null account id as 0.
            var seen = closeOnlyList.Select(static x => x).GroupBy(po => po.TradingAccountId ?? 0).ToList();
            foreach (var subList in seen)
            {
                // Only top-level positions are flagged, oldest first by LocalDateAndTime; child
                // positions keep their flags.
                foreach (var position in subList
                    .Where(x => x.ParentPosition is null)
                    .OrderBy(x => x.LocalDateAndTime))
                {
                    // Closable when HasSplunks is false, or when the quantities of all positions
                    // whose parent has this position's id sum to less than its own. For example,
                    // quantity 10 with children 4 and 3 sums to 7 < 10, so it is closable;
                    // children 4 and 6 sum to 10, so it is not.
                    position.IsCloseEnabled = !position.HasSplunks() ||
                                              positions.Where(x => x.ParentPosition?.PositionId == position.PositionId)
                                                  .Sum(x => x.Quantity) < position.Quantity;
                    // For these positions, editing is allowed exactly when closing is.
                    position.IsEditEnabled = position.IsCloseEnabled;
                }
            }
        }
    }
}
