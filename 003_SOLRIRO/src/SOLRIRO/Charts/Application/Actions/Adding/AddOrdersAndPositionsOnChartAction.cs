/*
 * Draws a market's open orders and positions on its chart by handing lists to three child actions:
 * one for orders, one for plain positions and one for knock-out positions. Execute draws orders
 * first and then positions, and reads both from the view model's ChartData. Depending on the
 * settings, positions are passed through as they are or merged into net positions, either one per
 * knock-out level or one overall. Orders are filtered by whether their parent is an open position.
 * An empty source list is still sent as an empty list, so the matching child action clears what it
 * drew before.
 */
using System.Linq;
using SOLRIRO.Charts.Contracts.Models;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.FenvaRex.Common.Providers;
using SOLRIRO.Shared.Abstractions.Factories;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Charts.Adding.Interfaces;
using FenvaRex.Mobile.Core.ExecutionContextInfrastructure.Enums;
using FenvaRex.Mobile.Core.Extensions.ExecutionContextExtensions;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Charts.Interfaces;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Charts.Application.Services;

namespace SOLRIRO.Charts.Application.Actions.Adding
{
    public class AddOrdersAndPositionsOnChartAction : GuardedDataContextAction<IMarketChartViewModelBase, IChartTransactionsSettings>, IAddOrdersAndPositionsOnChartAction
    {
        /// <summary>
        /// The three child actions do the drawing; this class only chooses which one receives which
        /// list.
        /// </summary>
        private readonly IAddOrdersOnChartAction _addOrdersOnChartAction;
        private readonly IAddPositionsOnChartAction _addPositionsOnChartAction;
        private readonly IAddKnockoutPositionsOnChartAction _addKnockoutPositionsOnChartAction;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IUserRepository _userRepository;
        private readonly KnockoutUniqueNetPositionIdCalculator _knockoutUniqueNetPositionIdCalculator;
        public AddOrdersAndPositionsOnChartAction(
            IAddOrdersOnChartAction addOrdersOnChartAction,
            IAddPositionsOnChartAction addPositionsOnChartAction,
            IAddKnockoutPositionsOnChartAction addKnockoutPositionsOnChartAction,
            IFormattedDecimalFactory formattedDecimalFactory,
            IUserRepository userRepository,
            KnockoutUniqueNetPositionIdCalculator knockoutUniqueNetPositionIdCalculator
            )
        {
            _addOrdersOnChartAction = addOrdersOnChartAction;
            _addPositionsOnChartAction = addPositionsOnChartAction;
            _addKnockoutPositionsOnChartAction = addKnockoutPositionsOnChartAction;
            _formattedDecimalFactory = formattedDecimalFactory;
            _userRepository = userRepository;
            _knockoutUniqueNetPositionIdCalculator = knockoutUniqueNetPositionIdCalculator;
        }

        protected override bool ShouldNotifyAboutLongOperation => false;

        /// <summary>
        /// Forwards the action source so the child actions run with the same source as this action.
        /// </summary>
        protected override void OnActionSourceAttached(ActionSource actionSource)
        {
            base.OnActionSourceAttached(actionSource);
            _addOrdersOnChartAction.AttachActionSource(actionSource);
            _addPositionsOnChartAction.AttachActionSource(actionSource);
            _addKnockoutPositionsOnChartAction.AttachActionSource(actionSource);
        }

        /// <summary>
        /// The child actions read the same view model as this one, so it must be attached to them
        /// before Execute hands them lists.
        /// </summary>
        protected override void OnDataContextAttached(IMarketChartViewModelBase dataContext)
        {
            base.OnDataContextAttached(dataContext);
            _addOrdersOnChartAction.AttachDataContext(dataContext);
            _addPositionsOnChartAction.AttachDataContext(dataContext);
            _addKnockoutPositionsOnChartAction.AttachDataContext(dataContext);
        }

        protected override async Task Execute(IChartTransactionsSettings parameter, CancellationToken cancellationToken = new CancellationToken())
        {
            // Returns without drawing when there is no chart data, no settings, or cancellation is
            // already requested.
            if (DataContext.ChartData == null || parameter == null || cancellationToken.IsCancellationRequested)
            {
                return;
            }
            await AddOrders(parameter, cancellationToken);
            await AddPositions(parameter, cancellationToken);
        }

        private async Task AddPositions(IChartTransactionsSettings settings, CancellationToken cancellationToken)
        {
            // Positions are drawn only while a user is logged in; without one, nothing is drawn or
            // cleared.
            if (!_userRepository.TryGetUser(out _))
            {
                return;
            }
            if (settings.ShowPositions)
            {
                var positions = DataContext.ChartData.Positions;
                if (positions == null || !positions.Any())
                {
                    // Both position actions get an empty list, because either one may still be
                    // showing positions from an earlier run.
                    await ClearPositions();
                    return;
                }

                // Netting is skipped for crypto markets and for cash equity and MT5 users, whose
                // positions are drawn one by one.
                if (settings.ShowNetPositions && !DataContext.Market.IsCryptoMarket() && !_userRepository.IsCashEquityUserLoggedIn() && !_userRepository.IsMT5UserLoggedIn())
                {
                    await AddNetPosition(positions, cancellationToken);
                }
                else
                {
                    // If even one position has a KoLevel, the whole list goes to the knock-out
                    // action, including any positions without one.
                    if (positions.Any(x => x.KoLevel.HasValue))
                    {
                        await _addKnockoutPositionsOnChartAction.ExecuteGuarded(positions, cancellationToken);
                    }
                    else
                    {
                        await _addPositionsOnChartAction.ExecuteGuarded(positions, cancellationToken);
                    }
                }
            }
        }

        private async Task ClearPositions()
        {
            await _addPositionsOnChartAction.ExecuteGuarded(new List<IChartPosition>());
            await _addKnockoutPositionsOnChartAction.ExecuteGuarded(new List<IChartPosition>());
        }

        private async Task ClearOrders()
        {
            await _addOrdersOnChartAction.ExecuteGuarded(new List<IChartOrder>());
        }

        private async Task AddNetPosition(IList<IChartPosition> positions, CancellationToken cancellationToken)
        {
            // The first net position decides the target action: knock-out net positions all carry
            // a KoLevel, and the single plain net position never does.
            var netPositions = GetNetPositions(positions);
            var firstNetPosition = netPositions.FirstOrDefault();
            if (firstNetPosition == null)
            {
                return;
            }

            if (firstNetPosition.KoLevel.HasValue)
            {
                await _addKnockoutPositionsOnChartAction.ExecuteGuarded(netPositions, cancellationToken);
            }
            else
            {
                await _addPositionsOnChartAction.ExecuteGuarded(netPositions, cancellationToken);
            }
        }

        private IList<IChartPosition> GetNetPositions(IList<IChartPosition> positions)
        {
            // When any position has a KoLevel, positions are grouped by KoLevel and those with
            // none are dropped. Example: buy 2 at level 10, sell 1 at level 10, buy 5 at level 12
            // and buy 1 with no level give two net positions, one for level 10 and one for level
            // 12.
            if (positions.Any(p => p.KoLevel.HasValue))
            {
                var positionsGroupedByOrderId = positions.GroupBy(p => p.KoLevel).ToList();

                var netPositions = new List<IChartPosition>();

                foreach (var positionGroup in positionsGroupedByOrderId)
                {
                    if (positionGroup.Key.HasValue)
                    {
                        netPositions.Add(GetNetPositionsForKnockoutGroup(positionGroup.ToList(), positionGroup.Key.Value));
                    }
                }
                return netPositions;
            }

            // Without knock-out levels, all positions merge into one net position with temporary
            // id 1.
            var netPosition = GetNetPosition(positions, 1);
            var netPositionsList = new List<IChartPosition>{netPosition};
            return netPositionsList;
        }

        private IChartPosition GetNetPositionsForKnockoutGroup(IList<IChartPosition> positions, decimal knockoutLevel)
        {
            // The id comes from the calculator for this level.
            var netPositionTempId =
                _knockoutUniqueNetPositionIdCalculator.GetUniqueNetPositionIdForKnockoutLevel(knockoutLevel);
            return GetNetPosition(positions, netPositionTempId);
        }

        private IChartPosition GetNetPosition(IList<IChartPosition> positions, int netPositionTempId)
        {
            // Unrealized stays null only if no position has a value; otherwise missing values
            // count as zero, so 5, null and -2 give 3.
            decimal? unrealizedPandL = null;
            if (positions.Any(x => x.Unrealized.HasValue))
            {
                unrealizedPandL = positions.Sum(x => x.Unrealized.GetValueOrDefault());
            }
            var averagePrice = GetAveragePrice(positions);
            var longs = positions.Where(x => x.Direction == Direction.Buy).Sum(x => x.Quantity);
            var shorts = positions.Where(x => x.Direction == Direction.Sell).Sum(x => x.Quantity);
            // Quantity is signed as longs minus shorts, and a tie counts as Buy. Example: buy 3
            // and sell 5 give quantity -2 with direction Sell.
            var direction = longs >= shorts ? Direction.Buy : Direction.Sell;
            var firstPosition = positions.FirstOrDefault();

            // Callers only pass non-empty lists, so a first position exists. Its order ids,
            // market, KoLevel and CloseEnabled are copied onto the net position, which is stamped
            // with the current time.
            var netPosition = new ChartPosition(netPositionTempId, firstPosition.StopOrderId, firstPosition.LimitOrderId, firstPosition.MarketId,
                firstPosition.MarketName, longs - shorts, direction, unrealizedPandL, averagePrice, DateTimeProvider.Now, firstPosition.KoLevel)
            { CloseEnabled = firstPosition.CloseEnabled };

            return netPosition;
        }

        private decimal GetAveragePrice(IList<IChartPosition> positions)
        {
            // Computes a quantity-weighted mean over all positions, buys and sells alike. Example:
            // 2 at 100 and 1 at 103 give 303 / 3 = 101.
            var sum = 0m;
            var totalQuantity = 0m;
            foreach (var chartPosition in positions)
            {
                sum += chartPosition.Price * chartPosition.Quantity;
                totalQuantity += chartPosition.Quantity;
            }

            // A zero total quantity would divide by zero; dividing by 1 instead returns the raw
            // sum.
            if (totalQuantity == 0m)
            {
                totalQuantity = 1m;
            }

            // Math.Round with no mode rounds midpoints to even at the chart's decimal places, and
            // the factory then gets the same number of places.
            var avgPrice = Math.Round(sum / totalQuantity, DataContext.ChartData.DecimalPlaces);

            var avgFormattedPrice = _formattedDecimalFactory.Create(avgPrice, DataContext.ChartData.DecimalPlaces, false).Value;

            return avgFormattedPrice;
        }

        private async Task AddOrders(IChartTransactionsSettings settings, CancellationToken cancellationToken)
        {
            if (settings.ShowOrders)
            {
                var orders = DataContext.ChartData.Orders;
                if (orders == null || !orders.Any())
                {
                    // The orders action still gets an empty list, so orders drawn earlier are
                    // removed.
                    await ClearOrders();
                    return;
                }
                // With both flags set, every order is shown. With one flag, orders are filtered by
                // whether their ParentOrderId matches an open position's OrderId. With neither
                // flag, no branch runs and the orders action is not called.
                if (settings.ShowTakeProfitAndStopLossForOrders && settings.ShowTakeProfitAndStopLossForPositions)
                {
                    await _addOrdersOnChartAction.ExecuteGuarded(orders);
                }
                else if (settings.ShowTakeProfitAndStopLossForPositions)
                {
                    await FilterTakeProfitAndStopLossForPositions(orders, DataContext.ChartData.Positions);
                }
                else if (settings.ShowTakeProfitAndStopLossForOrders)
                {
                    await FilterTakeProfitAndStopLossForOrders(orders, DataContext.ChartData.Positions);
                }
            }
        }

        private async Task FilterTakeProfitAndStopLossForPositions(IList<IChartOrder> orders, IList<IChartPosition> positions)
        {
            // A missing position list is treated as empty.
            if (positions == null)
            {
                positions = new List<IChartPosition>();
            }
            // Keeps orders with no parent and orders whose parent is an open position. Example: A
            // with no parent, B with parent 7, C with parent 9 and one position with OrderId 7
            // keep A and B. With no positions, only parentless orders remain.
            var takeProfitAndStopLossForPositions = orders.Where(o => !o.ParentOrderId.HasValue || positions.Any(p => p.OrderId == o.ParentOrderId)).ToList();
            await _addOrdersOnChartAction.ExecuteGuarded(takeProfitAndStopLossForPositions);
        }

        private async Task FilterTakeProfitAndStopLossForOrders(IList<IChartOrder> orders, IList<IChartPosition> positions)
        {
            if (positions == null)
            {
                positions = new List<IChartPosition>();
            }
            // Does the opposite for child orders: keeps parentless orders and orders whose parent
            // is not an open position. The example above keeps A and C, and with no positions
            // every order remains.
            var takeProfitAndStopLossForPositions = orders.Where(o => !o.ParentOrderId.HasValue || positions.All(p => p.OrderId != o.ParentOrderId)).ToList();
            await _addOrdersOnChartAction.ExecuteGuarded(takeProfitAndStopLossForPositions);
        }
    }
}
