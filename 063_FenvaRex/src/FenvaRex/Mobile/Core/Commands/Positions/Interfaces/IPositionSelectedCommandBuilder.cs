/*
 * Async guarded builder contract taking an IPositionPO argument and declaring no members of its
 * own.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Positions.Interfaces
{
    public interface IPositionSelectedCommandBuilder : IAsyncGuardedCommandBuilder<IPositionPO>
    {
    }
}
