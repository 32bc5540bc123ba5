/*
 * A parameterless guarded action whose data context is the close position view model.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Positions;

namespace FenvaRex.Mobile.Core.Actions.Positions.Interfaces
{
    public interface IInitializeClosePositionsViewModelAction : IGuardedDataContextAction<IClosePositionViewModel>
    {
    }
}
