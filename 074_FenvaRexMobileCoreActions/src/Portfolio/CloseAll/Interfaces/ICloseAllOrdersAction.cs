/*
 * Declares the close-all-orders action as a plain IGuardedAction with no members of its own.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Portfolio.CloseAll.Interfaces
{
    public interface ICloseAllOrdersAction : IGuardedAction
    {
    }
}
