/*
 * Lets a spotlight interactor be asked to hide one screen's spotlight, by wrapping the interactor
 * and the screen in a new SpotlightHideRequest.
 */
using FenvaRex.Mobile.Core.Enums.Spotlight;

namespace SOLRIRO.Spotlight.Services
{
    public static class SpotlightInteractorExtensions
    {
        public static SpotlightHideRequest Hide(this ISpotlightInteractor spotlightInteractor, SpotlightScreen spotlightScreen)
        {
            return new SpotlightHideRequest(spotlightInteractor, spotlightScreen);
        }
    }
}
