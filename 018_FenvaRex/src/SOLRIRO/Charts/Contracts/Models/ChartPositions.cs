/*
 * Groups a market's chart positions and derives net quantity and trade directions from them. Every
 * derived member filters and sums Positions again on each read, so the results follow later
 * changes to the list.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using System.Collections.Generic;
using System.Linq;
using System;
using FenvaRex.Mobile.Core.Extensions;

namespace SOLRIRO.Charts.Contracts.Models;

public class ChartPositions
{
    public ChartPositions(IList<ChartPosition> positions, Market market)
    {
        Positions = positions;
        Market = market;
    }

    public IList<ChartPosition> Positions { get; }
    public Market Market { get; }

    public Direction CloseOrderDirection
    {
        get
        {
            // Knockout markets take the closing direction from the market name. Other markets
            // close against the larger side: 5 long against 3 short gives Short. Equal sides give
            // Long.
            return Market.IsKnockout ? Market.Name.KnockoutDirectionToClose() : GetBuyPositionsQuantity() > GetSellPositionsQuantity() ? Direction.Short : Direction.Long;
        }
    }

    /// <summary>
    /// Gives the net size regardless of side: 5 long and 3 short give 2.
    /// </summary>
    public decimal Quantity => Math.Abs(GetBuyPositionsQuantity() - GetSellPositionsQuantity());

    /// <summary>
    /// Ties, including an empty list, count as Long.
    /// </summary>
    public Direction OrderDirection => GetBuyPositionsQuantity() >= GetSellPositionsQuantity() ? Direction.Long : Direction.Short;

    public long[] Ids => Positions.Select(x => x.OrderId).ToArray();

    /// <summary>
    /// An empty list gives false, because it forms no group.
    /// </summary>
    public bool IsOneDirection => Positions.GroupBy(x => x.Direction).Count() == 1;

    public bool IsSingle => Positions.Count == 1;

    public IList<ChartPosition> GetBuyPositions() => Positions.Where(x => x.Direction == Direction.Long).ToList();

    public IList<ChartPosition> GetSellPositions() => Positions.Where(x => x.Direction == Direction.Short).ToList();

    public long[] GetBuyPositionsIds() => GetBuyPositions().Select(x => x.OrderId).ToArray();

    public long[] GetSellPositionsIds() => GetSellPositions().Select(x => x.OrderId).ToArray();

    public decimal GetBuyPositionsQuantity() => GetBuyPositions().Sum(x => x.Quantity);

    public decimal GetSellPositionsQuantity() => GetSellPositions().Sum(x => x.Quantity);
}
