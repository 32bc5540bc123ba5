/*
 * Rebuilds the positions view model's open-items list from a fresh set of position groups, either
 * as a netted view or as a flat list, and applies the result as a diff against the current list.
 * Execute unsubscribes old rows, may leave early, picks the layout by ItemsInNet and finally
 * raises the subscription-refresh interaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;
using SOLRIRO.FenvaRex.Common;
using SOLRIRO.FenvaRex.Common.Enums;

namespace FenvaRex.Mobile.Core.Actions.Positions;

public class ReplacePositionsWithNewSourceAction
    : GuardedDataContextAction<IPositionsViewModel, IList<IPositionsAggregatePO>>,
        IReplacePositionsWithNewSourceAction
{
    protected readonly IConnectivityWatcher _connectivityWatcher;

    public ReplacePositionsWithNewSourceAction(IConnectivityWatcher connectivityWatcher)
    {
        _connectivityWatcher = connectivityWatcher;
    }

    protected override async Task Execute(IList<IPositionsAggregatePO> parameter,
        CancellationToken cancellationToken = new())
    {
        // Unsubscribing happens before the early return, so old rows stop their subscriptions even
        // when no new list is built, for example on a null source or without internet access.
        foreach (var subscriber in DataContext.OpenItems.OfType<ISubscriber>()) subscriber.Unsubscribe();

        if (parameter == null || _connectivityWatcher.CurrentNetworkAccess != NetworkAccess.Internet) return;

        if (DataContext.ItemsInNet)
            await AddItemsInNet(parameter);
        else
            await AddAllPositions(parameter);

        DataContext.RefreshCollectionSubscriptionsInteraction.Raise();
    }

    private async Task AddAllPositions(IList<IPositionsAggregatePO> parameter)
    {
        // Only the first position of each non-empty group is reset to not single, undoing the flag
        // the netted layout sets on lone positions; the flat list is then sorted by market name,
        // then creation time.
        foreach (var groupPositions in parameter.Select(p => p.Positions))
            if (groupPositions.Any())
                groupPositions.First().IsSinglePosition = false;
        var allPositions = parameter.SelectMany(p => p.Positions)
            .OrderBy(o => o.MarketName)
            .ThenBy(o => o.CreatedAt)
            .ToList();
        await DataContext.OpenItems.CreateDiffAndApply(allPositions);
    }

    private async Task AddItemsInNet(IList<IPositionsAggregatePO> parameter)
    {
        var netViewPositions = new List<IPOBase>();
        // Lazily evaluated, so each lookup reads the list before CreateDiffAndApply replaces it,
        // which lets the previous expanded state carry over.
        var oldPositionsOnly = DataContext.OpenItems.OfType<IPositionsAggregatePO>();
        foreach (var positionsAggregatePO in parameter.OrderBy(x => x.MarketName))
            if (positionsAggregatePO.Positions.Count > 1)
            {
                // A group is matched to its previous row by market id and knockout level; an
                // expanded match re-expands the new group and emits its positions plus the
                // collapsing item right after it.
                var oldPO =
                    oldPositionsOnly.FirstOrDefault(x => x.MarketId == positionsAggregatePO.MarketId &&
                                                         x.PositionsAggregate.KnockoutLevel ==
                                                         positionsAggregatePO.PositionsAggregate.KnockoutLevel);
                netViewPositions.Add(positionsAggregatePO);
                if (oldPO?.Expanded == true)
                {
                    positionsAggregatePO.Expanded = true;
                    netViewPositions.AddRange(new List<IPOBase>(positionsAggregatePO.Positions)
                        { positionsAggregatePO.CollapsingItem });
                }
                else
                {
                    positionsAggregatePO.Expanded = false;
                }
            }
            else
            {
                // A group reaching here must hold exactly one position, since Single throws on an
                // empty group; that position is flagged single and shown without a group row.
                var positionPo = positionsAggregatePO.Positions.Single();
                positionPo.IsSinglePosition = true;
                netViewPositions.Add(positionPo);
            }

        await DataContext.OpenItems.CreateDiffAndApply(netViewPositions);
    }
}
