/*
 * Member-less async guarded builder contract pairing an IPositionsViewModel data context with any
 * IPOBase list item as its argument.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.ViewModels.Portfolio.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Positions.Interfaces
{
    public interface IPositionListItemSelectedCommandBuilder : IAsyncGuardedDataContextCommandBuilder<IPositionsViewModel, IPOBase>
    {
    }
}
