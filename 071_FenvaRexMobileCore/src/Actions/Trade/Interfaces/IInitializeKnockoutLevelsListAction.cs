/*
 * A parameterless guarded action whose data context holds a knockout levels list.
 */
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

public interface IInitializeKnockoutLevelsListAction : IGuardedDataContextAction<IKnockoutLevelsListHolder>
{
}
