/*
 * Declares the NIGO message command builder as a plain IAsyncGuardedCommandBuilder.
 */
using FenvaRex.Mobile.Core.Commands.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Commands.User.Interfaces
{
    public interface IShowNIGOMessageIfNeededCommandBuilder : IAsyncGuardedCommandBuilder
    {
    }
}
