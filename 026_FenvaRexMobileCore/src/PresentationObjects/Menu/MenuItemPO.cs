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
            _text = Translate.String(DefaultStrings.MenuItemPO.NoTitle);
            _iconPath = DefaultValues.MenuItemPO.NoIconAssetFilePath;
        }

        public MenuItemPO(string automationId)
            : this()
        {
            AutomationId = automationId;
        }

        public string Text
        {
            set { _text = Translate.String(value); }
        }

        public string CurrentValue
        {
            set { _currentValue = value; }
        }

        public string IconPath
        {
            set { _iconPath = value; }
        }

        public bool IsBold
        {
            set { _isBold = value; }
        }

        public IMvxAsyncCommand ActionCommand
        {
            set { _actionCommand = value; }
        }

        public Func<string> CurrentValueFunc
        {
            set { _currentValueFunc = value; }
        }

        public IBadgePO BadgePO
        {
            set { _badgePO = value; }
        }

        public void RefreshCurrentValue()
        {
            if (_currentValueFunc.IsNull() == false)
                CurrentValue = _currentValueFunc();
        }
    }
}
