/*
 * Holds the knockout level returned as the result of the knockout levels screen.
 */
using FenvaRex.Mobile.Core.PresentationObjects.Knockouts.Interfaces;

namespace FenvaRex.Mobile.Core.NavigationParams.Interfaces
{
    public interface IKnockoutLevelsViewModelResult
    {
        public IKnockoutLevelPO KnockoutLevelPO { get; set; }
    }
}
