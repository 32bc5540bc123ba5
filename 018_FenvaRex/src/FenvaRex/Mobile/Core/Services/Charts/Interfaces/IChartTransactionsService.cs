/*
 * Decides which chart positions and orders may be closed by setting CloseEnabled on the items
 * passed in rather than returning new ones. It also derives a market status summary from an
 * active-orders aggregate and builds net-position ids from knockout levels. Older methods take a
 * MarketStatusSummary; the V2 methods work from an aggregate, a market or the items alone.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Mobile.Core.Managers;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using Mapster;

namespace FenvaRex.Mobile.Core.Services.Charts.Interfaces
{
    public interface IChartTransactionsService
    {
        /// <summary>
        /// Mutates each position's CloseEnabled in place based on marketStatus; nothing is
        /// returned.
        /// </summary>
        void TryApplyCloseEnabledForPositions(IList<IChartPosition> positions, MarketStatusSummary marketStatus);
        void TryApplyCloseEnabledForPositionsForNfa(IList<IChartPosition> positions, MarketStatusSummary marketStatus);
        void TryApplyCloseEnabledForPosition(IChartPosition position, MarketStatusSummary marketStatus);
        void TryApplyCloseEnabledForOrders(IList<IChartOrder> orders, MarketStatusSummary marketStatus);
        /// <summary>
        /// Yields the MarketStatusSummary that the non-V2 TryApply methods expect.
        /// </summary>
        MarketStatusSummary GetMarketStatusForPositions(IActiveOrdersAggregate activeOrdersAggregate);
        /// <summary>
        /// Turns a knockout level into an int id; precisionDegree defaults to 5.
        /// </summary>
        int GetUniqueNetPositionIdForKnockoutLevel(decimal knockoutLevel, int precisionDegree = 5);
        /// <summary>
        /// Returns the flag for one order instead of setting it on a chart item.
        /// </summary>
        bool GetCloseEnabledForOrderV2(IOrder orderPO, IMarket market);
        void TryApplyCloseEnabledForOrdersV2(IList<IChartOrder> orders, IActiveOrdersAggregate activeOrdersAggregate);
        /// <summary>
        /// Takes no market status, so the rule for each position comes from the position itself.
        /// </summary>
        void TryApplyCloseEnabledForPositionsV2(IEnumerable<IChartPosition> positions);
    }
}
