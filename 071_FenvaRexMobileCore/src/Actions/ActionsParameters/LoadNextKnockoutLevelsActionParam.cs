using System.Collections.Generic;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.Actions.ActionsParameters.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;

namespace FenvaRex.Mobile.Core.Actions.ActionsParameters;

public class LoadNextKnockoutLevelsActionParam : ILoadNextKnockoutLevelsActionParam
{
    /// <summary>
    /// The next knockout levels model
    /// </summary>
    public IList<IKnockoutLevelPO>? KnockoutLevels { get; set; }

    /// <summary>
    /// The paired market with the next knockout levels
    /// </summary>
    public IMarket Market { get; set; }
}
