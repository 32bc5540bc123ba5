using FenvaRex.Mobile.Core.Enums.Spotlight;

namespace SOLRIRO.Spotlight.Services
{
    public static class SpotlightInteractorExtensions
    {
        /// <summary>Hides the spotlight of <paramref name="spotlightScreen"/> (marks it as shown) when the condition given to If holds.</summary>
        public static SpotlightHideRequest Hide(this ISpotlightInteractor spotlightInteractor, SpotlightScreen spotlightScreen)
        {
            return new SpotlightHideRequest(spotlightInteractor, spotlightScreen);
        }
    }
}
