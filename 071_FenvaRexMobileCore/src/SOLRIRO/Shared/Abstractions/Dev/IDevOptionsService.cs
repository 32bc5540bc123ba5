using FenvaRex.Mobile.Core.Config;

namespace SOLRIRO.Shared.Abstractions.Dev
{
    /// <summary>Developer options: whether they are shown and which backend environment the app talks to.</summary>
    public interface IDevOptionsService
    {
        bool DevOptionsVisible { get; }

        void SwitchEnvironment(EnvironmentConfig.EnvironmentType environment);
    }
}
