using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.Spotlight;

namespace FenvaRex.Mobile.Core.Services.Config
{
    /// <summary>The screens that show a spotlight tutorial: every <see cref="SpotlightScreen"/>.</summary>
    public class SpotlightConfiguration
    {
        public IReadOnlyCollection<SpotlightScreen> Screens { get; } = Enum.GetValues<SpotlightScreen>();
    }
}
