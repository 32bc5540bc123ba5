/*
 * Declares a memberless, non-generic guarded action.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.News.Interfaces;

public interface IClearOutdatedNewsAction : IGuardedAction
{
}
