/*
 * Sets the CloseEnabled flag on chart positions and orders before they are drawn. The position
 * methods first pair up positions that share the same quantity, newest AuditId first, and make
 * each one closable only when its partner cannot be selected; they then clear the flag for every
 * position when trading is disabled at the current UTC time. The NFA variant leaves positions with
 * a roll or split reference out of both steps, and the V2 methods use the order aggregate or skip
 * the market check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using FenvaRex.Mobile.Core.Services.Charts.Interfaces;
using SOLRIRO.FenvaRex.Common;

namespace FenvaRex.Mobile.Core.Services.Charts
{
    [SingleInstanceIoCRegistration]
    public class ChartTransactionsService : IChartTransactionsService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryApplyCloseEnabledForPositions(IList<IChartPosition> positions, MarketStatusSummary marketStatus)
        {
            // GroupBy keeps the source order inside each group, so every group lists its positions
            // from highest to lowest AuditId; groups with a single position are dropped and keep
            // their current CloseEnabled.
            var sameQuantityForManyPositionsGrouped =
                positions
                    .OrderByDescending(p => p.AuditId)
                    .ThenBy(p => p.Quantity)
                    .GroupBy(p => p.Quantity)
                    .Where(g => g.Count() > 1);

            foreach (var sameQuantityGroup in sameQuantityForManyPositionsGrouped)
            {
                // Positions are paired by index: (0,1), (2,3) and so on. With three positions of
                // quantity 5 and AuditIds 9, 7 and 4, positions 9 and 7 set each other's flag and
                // position 4 is left unchanged.
                for (var i = 0; i + 1 < sameQuantityGroup.Count(); i = i + 2)
                {
                    sameQuantityGroup.ElementAt(i).CloseEnabled = !sameQuantityGroup.ElementAt(i + 1).AllowSelecting;
                    sameQuantityGroup.ElementAt(i + 1).CloseEnabled = !sameQuantityGroup.ElementAt(i).AllowSelecting;
                }
            }

            // Applied after pairing so that a disabled market overrides any pair result; the
            // trading check runs once per position with the current time.
            positions.ToList().ForEach(x => x.CloseEnabled = marketStatus.IsTradingEnabledAt(DateTime.UtcNow) && x.CloseEnabled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryApplyCloseEnabledForPositionsForNfa(IList<IChartPosition> positions, MarketStatusSummary marketStatus)
        {
            var rollingPositions = positions
                .OrderByDescending(p => p.AuditId)
                .Where(model => model.HasRollOrSplitReference());

            // Except compares against the rolling query, so positions with a roll or split
            // reference keep whatever CloseEnabled they already had.
            var managedPositions = positions.Except(rollingPositions);

            var sameQuantityForManyPositionsGrouped = managedPositions
                .OrderByDescending(p => p.AuditId)
                .ThenBy(p => p.Quantity)
                .GroupBy(p => p.Quantity)
                .Where(g => g.Count() > 1);

            foreach (var sameQuantityGroup in sameQuantityForManyPositionsGrouped)
            {
                for (int i = 0; i + 1 < sameQuantityGroup.Count(); i = i + 2)
                {
                    sameQuantityGroup.ElementAt(i).CloseEnabled = !sameQuantityGroup.ElementAt(i + 1).AllowSelecting;
                    sameQuantityGroup.ElementAt(i + 1).CloseEnabled = !sameQuantityGroup.ElementAt(i).AllowSelecting;
                }
            }

            managedPositions.ToList().ForEach(x => x.CloseEnabled = marketStatus.IsTradingEnabledAt(DateTime.UtcNow) && x.CloseEnabled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryApplyCloseEnabledForPosition(IChartPosition position, MarketStatusSummary marketStatus)
        {
            position.CloseEnabled = marketStatus.IsTradingEnabledAt(DateTime.UtcNow) && position.CloseEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryApplyCloseEnabledForOrders(IList<IChartOrder> orders, MarketStatusSummary marketStatus)
        {
            orders.ToList().ForEach(x => x.CloseEnabled = marketStatus.IsTradingEnabledAt(DateTime.UtcNow) && x.CloseEnabled);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryApplyCloseEnabledForOrdersV2(IList<IChartOrder> orders, IActiveOrdersAggregate activeOrdersAggregate)
        {
            // Only orders whose view model has no working order type are touched; each becomes
            // closable when its direction is set and the market's trade region is available, and
            // other orders keep their flag.
            orders.Where(o => string.IsNullOrEmpty(activeOrdersAggregate.ActiveOrdersViewModels[o.OrderId].WorkingOrderType))
                .ForEach(x => x.CloseEnabled = activeOrdersAggregate.ActiveOrdersViewModels[x.OrderId].Direction != null && activeOrdersAggregate.MarketViewModel.IsTradeRegionAvailable());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TryApplyCloseEnabledForPositionsV2(IEnumerable<IChartPosition> positions)
        {
            // With marketStatus fixed at true, the final step leaves the pairing results as they
            // are.
            var marketStatus = true;

            var sameQuantityForManyPositionsGrouped =
                 positions
                     .OrderByDescending(p => p.AuditId)
                     .ThenBy(p => p.Quantity)
                     .GroupBy(p => p.Quantity)
                     .Where(g => g.Count() > 1);

            foreach (var sameQuantityGroup in sameQuantityForManyPositionsGrouped)
            {
                for (var i = 0; i + 1 < sameQuantityGroup.Count(); i = i + 2)
                {
                    sameQuantityGroup.ElementAt(i).CloseEnabled = !sameQuantityGroup.ElementAt(i + 1).AllowSelecting;
                    sameQuantityGroup.ElementAt(i + 1).CloseEnabled = !sameQuantityGroup.ElementAt(i).AllowSelecting;
                }
            }

            positions.ToList().ForEach(x => x.CloseEnabled = marketStatus && x.CloseEnabled);
        }
    }
}
