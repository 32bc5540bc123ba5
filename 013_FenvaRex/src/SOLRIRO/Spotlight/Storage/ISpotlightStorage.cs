/*
 * Declares the stored spotlight state: the set of screens whose spotlight was shown, and a flag
 * for whether spotlights are enabled.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.Spotlight;

namespace SOLRIRO.Spotlight.Storage
{
    public interface ISpotlightStorage
    {
        HashSet<SpotlightScreen> ShownSpotlights { get; set; }

        bool IsSpotlightEnabled { get; set; }
    }
}
