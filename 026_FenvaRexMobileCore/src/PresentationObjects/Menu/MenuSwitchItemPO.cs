/*
 * Models a menu row with an on/off switch, a title and description passed through
 * Translate.String, and a command to run when the switch changes. MenuSwitchSettingItemPO wires
 * that command for a single setting: it calls the supplied action with the new value and then
 * updates IsOn.
 */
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
            get => _switchOnChangedCommand;
            // Unlike the other setters, this one and IsSecondaryOption assign the field directly
            // instead of going through SetPropertyValue.
            set { _switchOnChangedCommand = value; }
        }

        public bool IsOn
        {
            get => _isOn;
            set => SetPropertyValue(ref _isOn, value);
        }

        public string Text
        {
            get => _text;
            // Text and Description store the translated form of what is assigned, so callers pass
            // keys.
            set => SetPropertyValue(ref _text, Translate.String(value));
        }

        public string Description
        {
            get => _description;
            set => SetPropertyValue(ref _description, Translate.String(value));
        }

        public bool IsSecondaryOption
        {
            get => _isSecondaryOption;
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
            // Text translates the key through its setter, so the visible label is the translated
            // string.
            Text = key;

            // Behavior
            SwitchOnChangedCommand = new MvxCommand<bool>((value) =>
            {
                // The action runs before IsOn is updated; if it throws, IsOn keeps its old value.
                targetAction(value);

                IsOn = value;
            });
        }
    }
}
