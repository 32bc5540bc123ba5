/*
 * Spotlight settings listing every SpotlightScreen value, in the order Enum.GetValues returns
 * them.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.Spotlight;

namespace FenvaRex.Mobile.Core.Services.Config
{
    public class SpotlightConfiguration
    {
        public IReadOnlyCollection<SpotlightScreen> Screens { get; } = Enum.GetValues<SpotlightScreen>();
    }
}
