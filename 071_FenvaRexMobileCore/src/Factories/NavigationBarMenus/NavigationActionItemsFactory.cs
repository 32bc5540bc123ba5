/*
 * Base for navigation bar action factories. Callers attach commands per item type first, then call
 * Create, which subclasses implement using GetCommandIfAvailable and the localization provider.
 */
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Factories.NavigationBarMenus.Interfaces;
using FenvaRex.Mobile.Core.Localization.Interfaces;
using FenvaRex.Mobile.Core.Models.Common;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.Factories.NavigationBarMenus
{
    public abstract class NavigationActionItemsFactory : INavigationActionItemsFactory
    {
        private readonly Dictionary<NavigationActionItemType, IMvxCommand> _commands = new();

        protected NavigationActionItemsFactory(ILocalizationProvider localizationProvider)
        {
            LocalizationProvider = localizationProvider;
        }

        protected ILocalizationProvider LocalizationProvider { get; }

        /// <summary>
        /// Attaching again for the same type replaces the earlier command.
        /// </summary>
        public void AttachCommandFor(NavigationActionItemType type, IMvxCommand command) => _commands[type] = command;

        public abstract NavigationBarActions Create();

        /// <summary>
        /// By default, returns a new NavigationBarActions built by its parameterless constructor.
        /// </summary>
        public virtual NavigationBarActions CreateEmpty() => new NavigationBarActions();

        /// <summary>
        /// Returns null for types with no attached command, so subclasses must handle a missing
        /// command.
        /// </summary>
        protected IMvxCommand GetCommandIfAvailable(NavigationActionItemType type) =>
            _commands.TryGetValue(type, out var command) ? command : null;
    }
}
