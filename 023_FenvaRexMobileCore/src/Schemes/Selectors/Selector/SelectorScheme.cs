/*
 * Defines colors and dimensions for checkbox-like and radio-like selectors, then two shared
 * presets built from them. A SelectorScheme maps each SelectorState to a SelectorColorScheme and
 * to an icon key string. Both maps and both color strings reject null through their setters, but
 * an empty map or a missing state is accepted. All settings are write-only from outside these
 * classes.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Schemes.Common;

namespace FenvaRex.Mobile.Core.Schemes.Selectors.Selector
{
    /// <summary>
    /// A foreground/background color pair for one selector state; each setter throws
    /// ArgumentNullException on null.
    /// </summary>
    public class SelectorColorScheme
    {
        string foregroundColor;
        string backgroundColor;

        public string ForegroundColor
        {
            set => foregroundColor = value ?? throw new ArgumentNullException();
        }
        public string BackgroundColor
        {
            set => backgroundColor = value ?? throw new ArgumentNullException();
        }
    }

    public class SelectorScheme
    {
        int touchableAreaWidth;
        int touchableAreaHeight;
        int iconWidth;
        int iconHeight;

        /// <summary>
        /// Both presets set this to false, and a scheme that never sets it also holds false.
        /// </summary>
        bool canUncheckByClick;
        Dictionary<SelectorState, SelectorColorScheme> selectorColorScheme;

        /// <summary>
        /// Maps each SelectorState to a string key, such as MockGlobalDictionary.CheckboxImageKey,
        /// rather than to image data.
        /// </summary>
        Dictionary<SelectorState, string> icon;

        public int TouchableAreaWidth
        {
            set => touchableAreaWidth = value;
        }
        public int TouchableAreaHeight
        {
            set => touchableAreaHeight = value;
        }
        public int IconWidth
        {
            set => iconWidth = value;
        }
        public int IconHeight
        {
            set => iconHeight = value;
        }
        public bool CanUncheckByClick
        {
            set => canUncheckByClick = value;
        }

        public Dictionary<SelectorState, SelectorColorScheme> SelectorColorScheme
        {
            set => selectorColorScheme = value ?? throw new ArgumentNullException();
        }

        public Dictionary<SelectorState, string> Icon
        {
            set => icon = value ?? throw new ArgumentNullException();
        }
    }
    /// <summary>
    /// Each preset field is built once, on first use of the class, and the same instance is
    /// returned to every caller.
    /// </summary>
    public static class SelectorSchemes
    {
        /// <summary>
        /// The touchable area is 40 by 40 around a 24 by 24 icon, 16 larger in each dimension. Only
        /// the foreground changes with state, from DefaultTint to TextLightBlue; the background
        /// stays white.
        /// </summary>
        public static readonly SelectorScheme CheckBox = new SelectorScheme
        {
            CanUncheckByClick = false,
            TouchableAreaWidth = 40,
            TouchableAreaHeight = 40,
            IconWidth = 24,
            IconHeight = 24,
            SelectorColorScheme = new Dictionary<SelectorState, SelectorColorScheme>
            {
                { 
                    SelectorState.Unchecked, new SelectorColorScheme
                    {
                        ForegroundColor = Colors.DefaultTint,
                        BackgroundColor = Colors.White,
                    }
                },
                {
                    SelectorState.Checked, new SelectorColorScheme
                    {
                        ForegroundColor = Colors.TextLightBlue,
                        BackgroundColor = Colors.White,
                    }
                }

            },
            Icon = new Dictionary<SelectorState, string>
            {
                { SelectorState.Unchecked, MockGlobalDictionary.CheckboxImageKey },
                { SelectorState.Checked, MockGlobalDictionary.CheckmarkImageKey }
            }
        };

        /// <summary>
        /// Same dimensions as CheckBox. When unchecked, both foreground and background are white;
        /// checking switches the foreground to SliderCurrentModeFg. The two presets own separate
        /// dictionaries, so they share no color objects.
        /// </summary>
        public static readonly SelectorScheme RadioButton = new SelectorScheme
        {
            CanUncheckByClick = false,
            TouchableAreaWidth = 40,
            TouchableAreaHeight = 40,
            IconWidth = 24,
            IconHeight = 24,
            SelectorColorScheme = new Dictionary<SelectorState, SelectorColorScheme>
            {
                {
                    SelectorState.Unchecked, new SelectorColorScheme
                    {
                        ForegroundColor = Colors.White,
                        BackgroundColor = Colors.White,
                    }
                },
                {
                    SelectorState.Checked, new SelectorColorScheme
                    {
                        ForegroundColor = Colors.SliderCurrentModeFg,
                        BackgroundColor = Colors.White,
                    }
                }

            },
            Icon = new Dictionary<SelectorState, string>
            {
                { SelectorState.Unchecked, MockGlobalDictionary.RadiobuttonImageKey },
                { SelectorState.Checked, MockGlobalDictionary.RadiobuttonCheckedImageKey }
            }
        };
    }
}
