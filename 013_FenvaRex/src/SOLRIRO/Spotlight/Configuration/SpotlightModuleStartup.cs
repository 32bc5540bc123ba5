/*
 * Registers the spotlight interactor, its storage and the initial-spotlight tracker in a DryIoc
 * container as singletons. Every resolver therefore shares one interactor, one storage and one
 * showing state.
 */
using DryIoc;
using FenvaRex.Mobile.Core.Services;
using FenvaRex.Mobile.Core.Services.Interfaces;
using SOLRIRO.Spotlight.Services;
using SOLRIRO.Spotlight.Storage;
using System.Diagnostics.CodeAnalysis;

namespace SOLRIRO.Spotlight.Configuration
{
    [ExcludeFromCodeCoverage]
    public static class SpotlightModuleStartup
    {
        public static void AddSpotlightModule(this IContainer container)
        {
            container.Register<ISpotlightInteractor, SpotlightInteractor>(Reuse.Singleton);
            container.Register<ISpotlightStorage, SpotlightStorage>(Reuse.Singleton);
            container.Register<IInitialSpotlightInformationService, InitialSpotlightInformationService>(Reuse.Singleton);
        }
    }
}
