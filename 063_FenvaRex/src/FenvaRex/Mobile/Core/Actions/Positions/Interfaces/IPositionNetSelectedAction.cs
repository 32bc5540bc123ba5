/*
 * Member-less contract that fixes the guarded data-context action to an IPositionsViewModel
 * context and a single IPositionsAggregatePO argument.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Positions.Interfaces
{
    public interface IPositionNetSelectedAction : IGuardedDataContextAction<IPositionsViewModel, IPositionsAggregatePO>
    {
    }
}
