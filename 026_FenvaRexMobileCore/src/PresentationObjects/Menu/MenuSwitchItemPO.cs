using System.Runtime.CompilerServices;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Menu.Interfaces;
using FenvaRex.Mobile.Libs.Miscellaneous.Extensions;
using MvvmCross.Commands;

namespace FenvaRex.Mobile.Core.PresentationObjects.Menu
{
    public class MenuSwitchItemPO : POBase, IMenuSwitchItemPO
    {
        private IMvxCommand<bool> _switchOnChangedCommand;
        private bool _isOn;
        private string _text;
        private string _description;
        private bool _isSecondaryOption;

        public IMvxCommand<bool> SwitchOnChangedCommand
        {
            set { _switchOnChangedCommand = value; }
        }

        public bool IsOn
        {
            set => SetPropertyValue(ref _isOn, value);
        }

        public string Text
        {
            set => SetPropertyValue(ref _text, Translate.String(value));
        }

        public string Description
        {
            set => SetPropertyValue(ref _description, Translate.String(value));
        }

        public bool IsSecondaryOption
        {
            set { _isSecondaryOption = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MenuSwitchItemPO()
        {
        }
    }

    public class MenuSwitchSettingItemPO : MenuSwitchItemPO
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MenuSwitchSettingItemPO(
            bool initialValue,
            string key,
            System.Action<bool> targetAction)
        {
            IsOn = initialValue;
            Text = key;

            // Behavior
            SwitchOnChangedCommand = new MvxCommand<bool>((value) =>
            {
                targetAction(value);

                IsOn = value;
            });
        }
    }
}
