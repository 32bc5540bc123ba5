/*
 * Extension method for a DryIoc container for the settings module; its empty body registers
 * nothing.
 */
using DryIoc;

using System.Diagnostics.CodeAnalysis;

namespace SOLRIRO.Settings.Infrastructure.Configuration
{
    [ExcludeFromCodeCoverage]
    public static class SettingsModuleStartup
    {
        public static void AddSettingsModule(this IContainer container)
        {
        }
    }
}
