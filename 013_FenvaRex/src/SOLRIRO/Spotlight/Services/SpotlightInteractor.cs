/*
 * Applies spotlight rules on top of the storage. Turning spotlights on clears the shown set so
 * every screen can show again. Turning them off marks every configured screen as shown, and
 * individual screens are recorded as they are seen.
 */
using FenvaRex.Mobile.Core.Enums.Spotlight;
using FenvaRex.Mobile.Core.Services.Interfaces;
using System.Collections.Generic;
using SOLRIRO.Spotlight.Storage;

namespace SOLRIRO.Spotlight.Services
{
    internal class SpotlightInteractor : ISpotlightInteractor
    {
        private readonly ISpotlightStorage _spotlightStorage;
        private readonly IConfigService _configService;

        public SpotlightInteractor(ISpotlightStorage spotlightStorage,
            IConfigService configService)
        {
            _spotlightStorage = spotlightStorage;
            _configService = configService;
        }

        public bool IsSpotlightEnabled
        {
            set
            {
                _spotlightStorage.IsSpotlightEnabled = value;

                if (value)
                {
                    _spotlightStorage.ShownSpotlights = new HashSet<SpotlightScreen>();
                }
                else
                {
                    MarkAsShown(_configService.FinaliziedConfigurationSettings.SpotlightConfiguration.Screens);
                }
            }
        }

        public void MarkAsShown(SpotlightScreen spotlightScreen)
        {
            // The storage getter builds a new set on each read, so the edited copy must be written
            // back or the change is lost. Adding a screen that is already present leaves the set
            // unchanged.
            var shownSpotlight = _spotlightStorage.ShownSpotlights;
            shownSpotlight.Add(spotlightScreen);

            _spotlightStorage.ShownSpotlights = shownSpotlight;
        }

        public void MarkAsShown(IEnumerable<SpotlightScreen> spotlightScreens)
        {
            var shownSpotlight = _spotlightStorage.ShownSpotlights;
            shownSpotlight.UnionWith(spotlightScreens);

            _spotlightStorage.ShownSpotlights = shownSpotlight;
        }

        public void MarkAllAsUnseen()
        {
            // Ignored while spotlights are disabled, so the screens marked shown on disabling stay
            // marked.
            if (!_spotlightStorage.IsSpotlightEnabled)
            {
                return;
            }

            _spotlightStorage.ShownSpotlights = new HashSet<SpotlightScreen>();
        }
    }
}
