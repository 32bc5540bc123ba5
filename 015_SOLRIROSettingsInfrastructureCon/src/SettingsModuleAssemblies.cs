using System.Reflection;

using SOLRIRO.Settings.Application.ViewModels;
using SOLRIRO.Settings.Contracts.Actions;

namespace SOLRIRO.Settings.Infrastructure.Configuration
{
    public static class SettingsModuleAssemblies
    {
        /// <summary>
        /// The Application assembly supplies the ViewModel.
        /// </summary>
        public static readonly Assembly Application = typeof(SettingsViewModel).Assembly;

        /// <summary>
        /// The Contracts assembly supplies an action contract.
        /// </summary>
        public static readonly Assembly Contracts = typeof(INavigateToSettingsAction).Assembly;
    }
}
