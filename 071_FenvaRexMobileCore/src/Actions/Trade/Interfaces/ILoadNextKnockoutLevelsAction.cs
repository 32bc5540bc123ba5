/*
 * A result action that takes a load-next-knockout-levels parameter and returns a sequence of
 * knockout level presentation objects.
 */
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.Actions.Base.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.Actions.Trade.Interfaces;

public interface ILoadNextKnockoutLevelsAction : IGuardedResultAction<ILoadNextKnockoutLevelsActionParam, IEnumerable<IKnockoutLevelPO>>
{
}
