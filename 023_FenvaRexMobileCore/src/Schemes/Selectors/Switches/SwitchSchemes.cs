/*
 * Describes a toggle switch through its slider and thumb sizes plus a color pair per SwitchState,
 * and offers two shared presets. Color strings and the state map reject null through their
 * setters, while sizes accept any int. All values are write-only from outside these classes.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Schemes.Common;

namespace FenvaRex.Mobile.Core.Schemes.Selectors.Switches
{
    /// <summary>
    /// Thumb and background colors for one switch state; null throws ArgumentNullException without
    /// a parameter name.
    /// </summary>
    public class SwitchColorScheme
    {
        string thumbColor;
        string backgroundColor;

        public string ThumbColor
        {
            set => thumbColor = value ?? throw new ArgumentNullException();
        }
        public string BackgroundColor
        {
            set => backgroundColor = value ?? throw new ArgumentNullException();
        }
    }

    public class SwitchScheme
    {
        int switchSliderWidth;
        int switchSliderHeight;
        int switchThumbWidth;
        int switchThumbHeight;

        /// <summary>
        /// Keyed by SwitchState. The presets fill Off and On, but any subset of states, or an empty
        /// map, is accepted.
        /// </summary>
        Dictionary<SwitchState, SwitchColorScheme> switchColorScheme;

        public int SwitchSliderWidth
        {
            set => switchSliderWidth = value;
        }

        public int SwitchSliderHeight
        {
            set => switchSliderHeight = value;
        }
        public int SwitchThumbWidth
        {
            set => switchThumbWidth = value;
        }
        public int SwitchThumbHeight
        {
            set => switchThumbHeight = value;
        }

        public Dictionary<SwitchState, SwitchColorScheme> SwitchColorScheme
        {
            set => switchColorScheme = value ?? throw new ArgumentNullException();
        }
    }

    public static class SwitchSchemes
    {
        /// <summary>
        /// Slider 51 by 31 with a 27 by 27 thumb, leaving 31 − 27 = 4 of vertical room. The thumb
        /// stays white in both states, and the background carries the state: SwitchInactiveColor
        /// when Off and SliderCurrentModeBgOn when On.
        /// </summary>
        public static readonly SwitchScheme Login = new SwitchScheme
        {
            SwitchSliderWidth = 51,
            SwitchSliderHeight = 31,
            SwitchThumbWidth = 27,
            SwitchThumbHeight = 27,
            SwitchColorScheme = new Dictionary<SwitchState, SwitchColorScheme>
            {
                { SwitchState.Off, new SwitchColorScheme
                    {
                        ThumbColor = Colors.White,
                        BackgroundColor = Colors.SwitchInactiveColor
                    }
                },
                { SwitchState.On, new SwitchColorScheme
                    {
                        ThumbColor = Colors.White,
                        BackgroundColor = Colors.SliderCurrentModeBgOn
                    }
                }
            }
        };

        /// <summary>
        /// Slider 54 by 30 with the same 27 by 27 thumb, leaving 3 of vertical room. Here the
        /// background is white in both states and the thumb shows the state instead: white when Off
        /// and SliderCurrentModeBg when On.
        /// </summary>
        public static readonly SwitchScheme Normal = new SwitchScheme
        {
            SwitchSliderWidth = 54,
            SwitchSliderHeight = 30,
            SwitchThumbWidth = 27,
            SwitchThumbHeight = 27,
            SwitchColorScheme = new Dictionary<SwitchState, SwitchColorScheme>
            {
                { SwitchState.Off, new SwitchColorScheme
                    {
                        ThumbColor = Colors.White,
                        BackgroundColor = Colors.White
                    }
                },
                { SwitchState.On, new SwitchColorScheme
                    {
                        ThumbColor = Colors.SliderCurrentModeBg,
                        BackgroundColor = Colors.White
                    }
                }
            }
        };
    }
}
