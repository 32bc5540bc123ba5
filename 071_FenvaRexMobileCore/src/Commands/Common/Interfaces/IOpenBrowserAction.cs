using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.Common.Interfaces
{
    /// <summary>Opens the given web address in the device's browser.</summary>
    public interface IOpenBrowserAction : IGuardedAction<string>
    {
    }
}
