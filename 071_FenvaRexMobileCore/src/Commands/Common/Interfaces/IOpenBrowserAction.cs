/*
 * Contract for the guarded action that opens a browser for a string argument.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Common.Interfaces
{
    public interface IOpenBrowserAction : IGuardedAction<string>
    {
    }
}
