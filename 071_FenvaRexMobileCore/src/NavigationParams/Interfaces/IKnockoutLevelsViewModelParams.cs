/*
 * Declares the navigation parameters for the knockout levels screen: the level list, the
 * preselected level and the market id, with the screen's result typed as
 * IKnockoutLevelsViewModelResult.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;
using FenvaRex.Mobile.Core.Services.Navigation;
using FenvaRex.Domain.Values;
using System.Collections.Generic;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface IKnockoutLevelsViewModelParams : IResultParameter<IKnockoutLevelsViewModelResult>
    {
        public IKnockoutLevelPO SelectedKnockoutLevel { get; }
        public IList<IKnockoutLevelPO> KnockoutLevels { get; }
        public MarketId MarketId { get; }
    }
}
