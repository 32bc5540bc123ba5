/*
 * Declares a write-only enabled flag and methods that mark one or several SpotlightScreen values
 * as shown or reset all to unseen.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.Spotlight;

namespace SOLRIRO.Spotlight.Services
{
    public interface ISpotlightInteractor
    {
        bool IsSpotlightEnabled { set; }

        void MarkAsShown(SpotlightScreen spotlightScreen);

        void MarkAsShown(IEnumerable<SpotlightScreen> spotlightScreens);

        void MarkAllAsUnseen();
    }
}
