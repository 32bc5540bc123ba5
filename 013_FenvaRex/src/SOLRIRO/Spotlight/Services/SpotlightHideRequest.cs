/*
 * Holds an interactor and one SpotlightScreen so a caller can later mark that screen as shown only
 * when a condition holds.
 */
using System;
using FenvaRex.Mobile.Core.Enums.Spotlight;

namespace SOLRIRO.Spotlight.Services
{
    public class SpotlightHideRequest
    {
        private readonly ISpotlightInteractor _spotlightInteractor;
        private readonly SpotlightScreen _spotlightScreen;

        public SpotlightHideRequest(ISpotlightInteractor spotlightInteractor, SpotlightScreen spotlightScreen)
        {
            _spotlightInteractor = spotlightInteractor;
            _spotlightScreen = spotlightScreen;
        }

        /// <summary>
        /// The condition runs at call time, not at construction. If it returns false, nothing is
        /// marked, and a null condition throws when invoked.
        /// </summary>
        public void If(Func<bool> condition)
        {
            if (condition())
            {
                _spotlightInteractor.MarkAsShown(_spotlightScreen);
            }
        }
    }
}
