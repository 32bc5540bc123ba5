/*
 * Guarded action contract run against a positions view model to initialise open positions.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Portfolio.Interfaces
{
    public interface IInitializeOpenPositionsAction : IGuardedDataContextAction<IPositionsViewModel>
    {
    }
}
