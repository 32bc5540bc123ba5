/*
 * Groups a collection of menu items under an optional section title. The title comes either from a
 * key, passed through Translate.String unless translation is turned off, or from a MenuSectionType
 * looked up in DefaultValues, with null when the header is hidden. The caller's collection is held
 * by reference, so later adds and removes show in MenuItems and Items. The shared Empty instance
 * has no title and its own empty collection.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Common.Interfaces;
using FenvaRex.Mobile.Core.Common.Menu;
using FenvaRex.Mobile.Core.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Common;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces.Base;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu
{
    public class MenuSectionPO : POBase, IMenuSectionPO
    {
        /// <summary>
        /// IsEmpty is true only for this instance; sections built with the public constructors
        /// report false even if their collection has no items.
        /// </summary>
        public static readonly IMenuSectionPO Empty = new MenuSectionPO();

        private readonly ICiObservableCollection<IMenuItemPOBase> _menuItems;
        private readonly string _sectionTitle;
        private readonly bool _isEmpty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MenuSectionPO(ICiObservableCollection<IMenuItemPOBase> menuItem, string sectionTitleKey, bool shouldTranslateTitleKey = true)
        {
            // With shouldTranslateTitleKey false the key is shown verbatim as the title.
            _sectionTitle = shouldTranslateTitleKey ? Translate.String(sectionTitleKey) : sectionTitleKey;
            _menuItems = menuItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MenuSectionPO(ICiObservableCollection<IMenuItemPOBase> menuItem, MenuSectionType sectionType,
            bool shouldShowHeader = true)
        {
            // Passing shouldShowHeader false yields a null SectionTitle, which is how a headerless
            // section is expressed.
            _sectionTitle = shouldShowHeader ? DefaultValues.MenuSectionPO.GetMenuSectionTitle(sectionType) : null;
            _menuItems = menuItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MenuSectionPO()
        {
            _isEmpty = true;
            _menuItems = new CiObservableCollection<IMenuItemPOBase>();
        }

        public ICiObservableCollection<IMenuItemPOBase> MenuItems { [MethodImpl(MethodImplOptions.NoInlining)] get => _menuItems; }

        public string SectionTitle { [MethodImpl(MethodImplOptions.NoInlining)] get => _sectionTitle; }

        public bool IsEmpty { [MethodImpl(MethodImplOptions.NoInlining)] get => _isEmpty; }

        /// <summary>
        /// Items returns the same collection as MenuItems, typed as a plain enumerable.
        /// </summary>
        public IEnumerable<IMenuItemPOBase> Items { [MethodImpl(MethodImplOptions.NoInlining)] get => _menuItems; }
    }
}
