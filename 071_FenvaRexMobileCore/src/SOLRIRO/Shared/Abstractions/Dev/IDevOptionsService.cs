/*
 * Reports whether developer options are visible and switches the active environment.
 */
using FenvaRex.Mobile.Core.Config;

namespace SOLRIRO.Shared.Abstractions.Dev
{
    public interface IDevOptionsService
    {
        bool DevOptionsVisible { get; }

        void SwitchEnvironment(EnvironmentConfig.EnvironmentType environment);
    }
}
