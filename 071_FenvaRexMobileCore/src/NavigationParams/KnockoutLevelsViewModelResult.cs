/*
 * Carries the knockout level picked on the knockout levels screen back through the OnResult
 * callback; the level can still be replaced after construction.
 */
using FenvaRex.Mobile.Core.NavigationParams.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams
{
    public class KnockoutLevelsViewModelResult : IKnockoutLevelsViewModelResult
    {
        public KnockoutLevelsViewModelResult(IKnockoutLevelPO knockoutLevelPO)
        {
            KnockoutLevelPO = knockoutLevelPO;
        }

        public IKnockoutLevelPO KnockoutLevelPO { get; set; }
    }
}
