/*
 * Describes a text field's text color, underline color and font, plus extra color pairs keyed by
 * ints, and exposes one shared preset through a checked getter. Colors, font and the map reject
 * null; an empty map is accepted.
 */
using System;
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Schemes.Common;

namespace FenvaRex.Mobile.Core.Schemes.SimpleTextField
{
    public class SimpleTextFieldColorScheme
    {
        string textColor;
        string underlineColor;

        public string TextColor
        {
            set => textColor = value ?? throw new ArgumentNullException();
        }
        public string UnderlineColor
        {
            set => underlineColor = value ?? throw new ArgumentNullException();
        }
    }

    public class SimpleTextFieldScheme
    {
        string textColor;
        string underlineColor;
        int fontSize;
        string font;
        /// <summary>
        /// Filled through the SimpleTextFieldColorScheme property, whose name differs from this
        /// field's. The preset takes its int keys from MockGlobalDictionary.
        /// </summary>
        Dictionary<int, SimpleTextFieldColorScheme> colorSchemes;

        public string TextColor
        {
            set => textColor = value ?? throw new ArgumentNullException();
        }

        public string UnderlineColor
        {
            set => underlineColor = value ?? throw new ArgumentNullException();
        }

        public int FontSize
        {
            set => fontSize = value;
        }

        public string Font
        {
            set => font = value ?? throw new ArgumentNullException();
        }

        public Dictionary<int, SimpleTextFieldColorScheme> SimpleTextFieldColorScheme
        {
            set => colorSchemes = value ?? throw new ArgumentNullException();
        }

        /// <summary>
        /// A get-only auto-property with no initializer, and no constructor sets it, so it always
        /// reads false.
        /// </summary>
        public bool IsColorStateSupported { get; }
    }

    public static class SimpleTextFieldSchemes
    {
        /// <summary>
        /// The collection initializer calls Add, so if CsQuestionKey and PhoneNumberInputViewKey
        /// had the same value, Add would throw ArgumentException during type initialization. The
        /// top-level TextColor matches the PhoneNumberInputViewKey entry, while the CsQuestionKey
        /// entry uses InputWatermarkGray for its text.
        /// </summary>
        static readonly SimpleTextFieldScheme normal = new SimpleTextFieldScheme
        {
            TextColor = Colors.InputWatermarkGrayDisabled,
            UnderlineColor = Colors.InputWatermarkGray,
            FontSize = 12,
            Font = "ArialMT",
            SimpleTextFieldColorScheme = new Dictionary<int, SimpleTextFieldColorScheme>
            {
                {
                    MockGlobalDictionary.CsQuestionKey,
                    new SimpleTextFieldColorScheme
                    {
                        TextColor = Colors.InputWatermarkGray,
                        UnderlineColor = Colors.InputWatermarkGray
                    }
                },
                {
                    MockGlobalDictionary.PhoneNumberInputViewKey,
                    new SimpleTextFieldColorScheme
                    {
                        TextColor = Colors.InputWatermarkGrayDisabled,
                        UnderlineColor = Colors.InputWatermarkGray
                    }
                }
            }
        };

        public static SimpleTextFieldScheme Normal
        {
            get
            {
                // The field is assigned a new object during type initialization, so this throw,
                // which names the field, runs only if that reference is null.
                if (normal == null)
                {
                    throw new ArgumentNullException(nameof(normal));
                }

                return normal;
            }
        }
    }
}
