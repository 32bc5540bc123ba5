/*
 * Describes one bindable menu row: title, icon, optional current value, bold flag, badge and
 * action command, each stored through SetPropertyValue. A new instance starts with default title
 * and icon values, and Text passes anything assigned to it through Translate.String, so callers
 * set a key. CurrentValue can be set directly or pulled from CurrentValueFunc by calling
 * RefreshCurrentValue, which the owner must call whenever the source value may have changed.
 */
using System;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Common;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.UILibrary.Interfaces;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu
{
    public class MenuItemPO : POBase, IMenuItemPO
    {
        private string _currentValue;
        private string _iconPath;
        private string _text;
        private bool _isBold;
        private IMvxAsyncCommand _actionCommand;
        private Func<string> _currentValueFunc;
        private IBadgePO _badgePO;

        public MenuItemPO()
        {
            // Defaults keep a fresh item showing a title and icon before the owner assigns real
            // ones.
            _text = Translate.String(DefaultStrings.MenuItemPO.NoTitle);
            _iconPath = DefaultValues.MenuItemPO.NoIconAssetFilePath;
        }

        public MenuItemPO(string automationId)
            : this()
        {
            // AutomationId has no setter, so it can only come from this constructor; the
            // parameterless one leaves it null.
            AutomationId = automationId;
        }

        public string AutomationId { get; }

        public string Text
        {
            get => _text;
            // The incoming value is translated before storing, so reading Text back returns the
            // translated string, not the key that was assigned.
            set => SetPropertyValue(ref _text, Translate.String(value));
        }

        public string CurrentValue
        {
            get => _currentValue;
            set => SetPropertyValue(ref _currentValue, value);
        }

        public string IconPath
        {
            get => _iconPath;
            set => SetPropertyValue(ref _iconPath, value);
        }

        public bool IsBold
        {
            get => _isBold;
            set => SetPropertyValue(ref _isBold, value);
        }

        public IMvxAsyncCommand ActionCommand
        {
            get => _actionCommand;
            set => SetPropertyValue(ref _actionCommand, value);
        }

        public Func<string> CurrentValueFunc
        {
            get => _currentValueFunc;
            set => SetPropertyValue(ref _currentValueFunc, value);
        }

        public IBadgePO BadgePO
        {
            get => _badgePO;
            set => SetPropertyValue(ref _badgePO, value);
        }

        /// <summary>
        /// Pulls the latest value from CurrentValueFunc; when no function is set the existing
        /// CurrentValue is left unchanged rather than cleared.
        /// </summary>
        public void RefreshCurrentValue()
        {
            if (_currentValueFunc.IsNull() == false)
                CurrentValue = _currentValueFunc();
        }
    }
}
