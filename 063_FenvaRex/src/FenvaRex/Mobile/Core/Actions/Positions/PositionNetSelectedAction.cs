/*
 * Toggles one netted position group between collapsed and expanded in the positions view model's
 * open-items list, inserting or removing the group's child rows directly after the group row.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Actions.Base;
using FenvaRex.Mobile.Core.Actions.Positions.Interfaces;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Positions;

public class PositionNetSelectedAction : GuardedDataContextAction<IPositionsViewModel, IPositionsAggregatePO>,
    IPositionNetSelectedAction
{
    protected override Task Execute(IPositionsAggregatePO parameter, CancellationToken cancellationToken = new())
    {
        var prevExpanded = parameter.Expanded;
        parameter.Expanded = !parameter.Expanded;
        // Child rows sit right after the group row: with the group at index 3 and two positions,
        // the positions go to 4 and 5 and the collapsing item to 6.
        var index = DataContext.OpenItems.IndexOf(parameter) + 1;

        var itemsToInsert = new List<IPOBase>(parameter.Positions) { parameter.CollapsingItem };

        if (prevExpanded)
            DataContext.OpenItems.RemoveAdjacentItems(index, itemsToInsert);
        else
            DataContext.OpenItems.InsertRange(index, itemsToInsert);


        return Task.CompletedTask;
    }
}
