/*
 * Holds a settable list of knockout level presentation objects paired with a settable market, the
 * input for loading the next knockout levels.
 */
using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces
{
	public interface ILoadNextKnockoutLevelsActionParam
	{
		IList<Core.PresentationObjects.Knockouts.Interfaces.IKnockoutLevelPO> KnockoutLevels { get; set; }

		IMarket Market { get; set; }
	}
}
