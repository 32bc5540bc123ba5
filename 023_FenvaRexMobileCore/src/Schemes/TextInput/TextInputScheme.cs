/*
 * Describes text input styling: TextInputScheme holds fonts and sizes for the title, placeholder,
 * typed text and message, an icon size and right margin, and an optional map from TextInputState
 * to a TextInputColorScheme of eight color names. TextInputSchemas builds four shared instances
 * that Schemes.TextInput maps from TextInputStyle values. Only Normal and QuickTradeQuantity fill
 * the color map, each with Disabled, Focused and Normal entries; LoginAndTips and ProfitLoss leave
 * it null. Every value is assigned through set-only properties in object initializers.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary.TextInput;

namespace FenvaRex.Mobile.Core.Schemes.TextInput
{
   /// <summary>
   /// Eight color names, one per visual part of the input; both shown color maps set all eight for
   /// each state, and an unset one stays null.
   /// </summary>
   public class TextInputColorScheme
   {
      #region Instance Members

      private string _titleTextColor;
      private string _placeholderTextColor;
      private string _underlineColor;
      private string _messageTextColor;
      private string _errorTextColor;
      private string _inputTextColor;
      private string _caretColor;
      private string _iconColor;

      #endregion

      #region Properties

      public string TitleTextColor { set => _titleTextColor = value; }
      public string PlaceholderTextColor { set => _placeholderTextColor = value; }
      public string UnderlineColor { set => _underlineColor = value; }
      public string MessageTextColor { set => _messageTextColor = value; }
      public string ErrorTextColor { set => _errorTextColor = value; }
      public string InputTextColor { set => _inputTextColor = value; }
      public string CaretColor { set => _caretColor = value; }
      public string IconColor { set => _iconColor = value; }

      #endregion
   }

   /// <summary>
   /// Each get-only property has an initializer that runs once when the class is first used, so
   /// every read returns the same shared instance.
   /// </summary>
   public static class TextInputSchemas
   {
      #region Static Members

      /// <summary>
      /// Sets fonts and sizes only: the color map stays null and, with no icon values given, icon
      /// size and right margin stay 0.
      /// </summary>
      public static TextInputScheme LoginAndTips { get; } = new TextInputScheme
      {
         TitleFont = "Avenir-Medium",
         TitleSize = 12,

         MessageFont = "Avenir-Book",
         MessageSize = 12,

         TextFont = "Avenir-Medium",
         TextSize = 16,

         PlaceholderFont = "Avenir-Book",
         PlaceholderSize = 16
      };

      /// <summary>
      /// Reached through TextInputStyle.Default in Schemes. The [key] = value initializer uses the
      /// dictionary indexer, so a repeated state would silently replace the earlier entry instead
      /// of throwing. Moving from Normal to Focused changes, for example, the title and underline
      /// colors from SecondaryTextColor and Grey5Color to CoreBlue2Color.
      /// </summary>
      public static TextInputScheme Normal { get; } = new TextInputScheme
      {
         TextInputColorScheme = new Dictionary<TextInputState, TextInputColorScheme>
         {
            [TextInputState.Disabled] = new TextInputColorScheme
            {
               CaretColor = "CoreBlue2Color",
               ErrorTextColor = "CoreRed3Color",
               InputTextColor = "CoreGrey8Color",
               MessageTextColor = "SecondaryTextColor",
               PlaceholderTextColor = "SecondaryTextColor",
               TitleTextColor = "Grey5Color",
               UnderlineColor = "Grey5Color",
               IconColor = "LayerPrimaryColor"
            },
            [TextInputState.Focused] = new TextInputColorScheme
            {
               CaretColor = "CoreBlue2Color",
               ErrorTextColor = "CoreRed3Color",
               InputTextColor = "CoreGrey8Color",
               MessageTextColor = "SecondaryTextColor",
               PlaceholderTextColor = "Grey5Color",
               TitleTextColor = "CoreBlue2Color",
               UnderlineColor = "CoreBlue2Color",
               IconColor = "CoreBlue2Color"
            },
            [TextInputState.Normal] = new TextInputColorScheme
            {
               CaretColor = "LayerPrimaryColor",
               ErrorTextColor = "CoreRed3Color",
               InputTextColor = "LayerPrimaryColor",
               MessageTextColor = "TertiaryTextColor",
               PlaceholderTextColor = "SecondaryTextColor",
               TitleTextColor = "SecondaryTextColor",
               UnderlineColor = "Grey5Color",
               IconColor = "LayerPrimaryColor"
            }
         },

         TitleFont = "Avenir-Book",
         TitleSize = 12,
         IconRightMargin = 8,
         IconSize = 24,

         PlaceholderFont = "Avenir-Book",
         PlaceholderSize = 16,

         TextFont = "Avenir-Medium",
         TextSize = 16,

         MessageFont = "Avenir-Book",
         MessageSize = 12
      };

      /// <summary>
      /// Uses 28 for both text and placeholder, the largest sizes of the four, and has no color
      /// map; IconRightMargin is set to 0, which is also the value of an unset int.
      /// </summary>
      public static TextInputScheme ProfitLoss { get; } = new TextInputScheme
      {
         TitleFont = "Avenir-Medium",
         TitleSize = 12,

         IconRightMargin = 0,
         IconSize = 16,

         PlaceholderFont = "Avenir-Book",
         PlaceholderSize = 28,

         TextFont = "Avenir-Book",
         TextSize = 28,

         MessageFont = "Avenir-Book",
         MessageSize = 10
      };

      /// <summary>
      /// Every font here is Avenir-Medium, with title and message at 10 and text and placeholder at
      /// 16; its Focused state switches the underline from LayerSecondaryColor to
      /// SecondaryActionColor.
      /// </summary>
      public static TextInputScheme QuickTradeQuantity { get; } = new TextInputScheme
      {
         TextInputColorScheme = new Dictionary<TextInputState, TextInputColorScheme>
         {
            [TextInputState.Disabled] = new TextInputColorScheme
            {
               CaretColor = "Grey5Color",
               ErrorTextColor = "CoreRed3Color",
               IconColor = "LayerPrimaryColor",
               InputTextColor = "Grey5Color",
               MessageTextColor = "CoreGrey8Color",
               PlaceholderTextColor = "Grey5Color",
               TitleTextColor = "Grey5Color",
               UnderlineColor = "Grey5Color"
            },
            [TextInputState.Focused] = new TextInputColorScheme
            {
               CaretColor = "LayerPrimaryColor",
               ErrorTextColor = "CoreRed3Color",
               IconColor = "SecondaryActionColor",
               InputTextColor = "LayerPrimaryColor",
               MessageTextColor = "SecondaryTextColor",
               PlaceholderTextColor = "SecondaryTextColor",
               TitleTextColor = "SecondaryTextColor",
               UnderlineColor = "SecondaryActionColor"
            },
            [TextInputState.Normal] = new TextInputColorScheme
            {
               CaretColor = "CoreBlue2Color",
               ErrorTextColor = "CoreRed3Color",
               IconColor = "SecondaryActionColor",
               InputTextColor = "CoreGrey10Color",
               MessageTextColor = "SecondaryTextColor",
               PlaceholderTextColor = "SecondaryTextColor",
               TitleTextColor = "SecondaryTextColor",
               UnderlineColor = "LayerSecondaryColor"
            }
         },

         TitleFont = "Avenir-Medium",
         TitleSize = 10,

         IconRightMargin = 0,
         IconSize = 16,

         PlaceholderFont = "Avenir-Medium",
         PlaceholderSize = 16,

         TextFont = "Avenir-Medium",
         TextSize = 16,

         MessageFont = "Avenir-Medium",
         MessageSize = 10
      };
      #endregion
   }

   /// <summary>
   /// Has no constructor, so any property left out of an initializer keeps its default: null for
   /// the fonts and the color map, 0 for the sizes and margin.
   /// </summary>
   public class TextInputScheme
   {
      #region Instance Members

      /// <summary>
      /// Stores the caller's map by reference; a state with no entry has no colors in this scheme.
      /// </summary>
      private Dictionary<TextInputState, TextInputColorScheme> _textInputColorScheme;
      private string _titleFont;
      /// <summary>
      /// The font sizes and icon size are floats while the icon margin is an int.
      /// </summary>
      private float _titleSize;
      private string _placeholderFont;
      private float _placeholderSize;
      private string _textFont;
      private float _textSize;
      private string _messageFont;
      private float _messageSize;
      private float _iconSize;
      private int _iconRightMargin;

      #endregion

      #region Properties

      public Dictionary<TextInputState, TextInputColorScheme> TextInputColorScheme { set => _textInputColorScheme = value; }
      public string TitleFont { set => _titleFont = value; }
      public float TitleSize { set => _titleSize = value; }
      public string PlaceholderFont { set => _placeholderFont = value; }
      public float PlaceholderSize { set => _placeholderSize = value; }
      public string TextFont { set => _textFont = value; }
      public float TextSize { set => _textSize = value; }
      public string MessageFont { set => _messageFont = value; }
      public float MessageSize { set => _messageSize = value; }
      public float IconSize { set => _iconSize = value; }
      public int IconRightMargin { set => _iconRightMargin = value; }

      #endregion
   }
}
