/*
 * Defines swipe-action styling: SwipeScheme pairs an icon file and a LabelStyle with a
 * per-ControlState map of SwipeColorScheme entries, each holding four color names. SwipeSchemes
 * builds ten fixed instances in private static fields and republishes them through get-only static
 * properties, which Schemes.Swipe then maps from SwipeStyle values. Every instance defines colors
 * only under ControlState.Normal, so a lookup for any other state finds no entry. All values reach
 * the objects through set-only properties in object initializers.
 */
using System.Collections.Generic;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;

namespace FenvaRex.Mobile.Core.Schemes.Swipes
{
   /// <summary>
   /// Four color names for one control state; any property left out of an initializer keeps null,
   /// though every shown instance sets all four.
   /// </summary>
   public class SwipeColorScheme
   {
      #region Instance Members

      private string _backgroundColorKey;
      private string _iconTintColor;
      private string _shadowColor;
      private string _separatorColor;

      #endregion

      #region Properties

      public string BackgroundColorKey { set => _backgroundColorKey = value; }
      public string IconTintColor { set => _iconTintColor = value; }
      public string ShadowColor { set => _shadowColor = value; }
      public string SeparatorColor { set => _separatorColor = value; }

      #endregion
   }

   /// <summary>
   /// There is no constructor; all three values arrive through the setters, so an instance built
   /// with an empty initializer holds null for the icon path and the color map.
   /// </summary>
   public class SwipeScheme
   {
      #region Instance Members

      private string _iconResourcePath;
      private LabelStyle _labelStyle;
      /// <summary>
      /// The setter stores the caller's Dictionary reference itself, so later changes made through
      /// any other reference to that map show up here.
      /// </summary>
      private Dictionary<ControlState, SwipeColorScheme> _swipeColorScheme;

      #endregion

      #region Properties

      public string IconResourcePath { set => _iconResourcePath = value; }
      public LabelStyle LabelStyle { set => _labelStyle = value; }
      public Dictionary<ControlState, SwipeColorScheme> SwipeColorScheme { set => _swipeColorScheme = value; }

      #endregion
   }

   /// <summary>
   /// Static field initializers run in textual order, so the private scheme fields declared first
   /// are built before the property initializers below copy their references; a property moved
   /// above its field would capture null.
   /// </summary>
   public static class SwipeSchemes
   {
      #region Static Members

      /// <summary>
      /// Uses the same "cid-swipe-add.svg" icon as the Buy scheme but a Grey5Color background
      /// instead of the buy button color.
      /// </summary>
      private static readonly SwipeScheme AddToScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-add.svg",
         LabelStyle = LabelStyle.Subtitle,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { 
               ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "Grey5Color",
                  IconTintColor = "CoreWhite0Color",
                  ShadowColor = "SecondaryActionColor",
                  SeparatorColor = "Grey7Color"
               } 
            }
         }
      };

      /// <summary>
      /// Buy and Sell share the label style and the white icon tint with PrimaryActionColor shadow
      /// and separator; they differ only in icon file and background color name.
      /// </summary>
      private static readonly SwipeScheme BuyScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-add.svg",
         LabelStyle = LabelStyle.Subtitle,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "BuyButtonColor",
                  IconTintColor = "CoreWhite0Color",
                  ShadowColor = "PrimaryActionColor",
                  SeparatorColor = "PrimaryActionColor"
               } 
            }
         }
      };

      /// <summary>
      /// Shares "cid-swipe-close.svg" with SellSmartSignal but uses LayerSecondaryColor as
      /// background and PrimaryActionColor as icon tint.
      /// </summary>
      private static readonly SwipeScheme CloseOrderOrPositionScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-close.svg",
         LabelStyle = LabelStyle.Subtitle,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "LayerSecondaryColor",
                  IconTintColor = "PrimaryActionColor",
                  ShadowColor = "SecondaryActionColor",
                  SeparatorColor = "Grey7Color"
               } 
            }
         }
      };

      /// <summary>
      /// Holds exactly the same values as OrderScheme, yet the two are separate objects, so
      /// changing one leaves the other as it is.
      /// </summary>
      private static readonly SwipeScheme EditScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-edit.svg",
         LabelStyle = LabelStyle.Subtitle,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "LayerPrimaryColor",
                  IconTintColor = "PanelBackgroundColor",
                  ShadowColor = "Grey7Color",
                  SeparatorColor = "Grey7Color"
               } 
            }
         }
      };

      /// <summary>
      /// One of the two schemes using LabelStyle.SubtitleInverse instead of Subtitle; its
      /// background is CoreRed2Color with a white icon tint and separator.
      /// </summary>
      private static readonly SwipeScheme InboxCampaignScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-delete.svg",
         LabelStyle = LabelStyle.SubtitleInverse,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "CoreRed2Color",
                  IconTintColor = "CoreWhite0Color",
                  ShadowColor = "PrimaryActionColor",
                  SeparatorColor = "CoreWhite0Color"
               } 
            }
         }
      };

      private static readonly SwipeScheme MoreScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-more.svg",
         LabelStyle = LabelStyle.Subtitle,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "Grey5Color",
                  IconTintColor = "PrimaryActionColor",
                  ShadowColor = "Grey7Color",
                  SeparatorColor = "Grey8Color"
               } 
            }
         }
      };

      /// <summary>
      /// A separate object with the same icon, label style and colors as EditScheme.
      /// </summary>
      private static readonly SwipeScheme OrderScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-edit.svg",
         LabelStyle = LabelStyle.Subtitle,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "LayerPrimaryColor",
                  IconTintColor = "PanelBackgroundColor",
                  ShadowColor = "Grey7Color",
                  SeparatorColor = "Grey7Color"
               } 
            }
         }
      };

      /// <summary>
      /// Its colors match SellSmartSignalScheme value for value; only the icon file and label style
      /// differ.
      /// </summary>
      private static readonly SwipeScheme PriceAlertScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-notify.svg",
         LabelStyle = LabelStyle.SubtitleInverse,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "CoreOrange2Color",
                  IconTintColor = "CoreWhite0Color",
                  ShadowColor = "PrimaryActionColor",
                  SeparatorColor = "Grey5Color"
               } 
            }
         }
      };

      private static readonly SwipeScheme SellScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-sell.svg",
         LabelStyle = LabelStyle.Subtitle,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "SellButtonColor",
                  IconTintColor = "CoreWhite0Color",
                  ShadowColor = "PrimaryActionColor",
                  SeparatorColor = "PrimaryActionColor"
               } 
            }
         }
      };

      /// <summary>
      /// Uses the close icon of CloseOrderOrPosition with the orange colors of PriceAlert.
      /// </summary>
      private static readonly SwipeScheme SellSmartSignalScheme = new SwipeScheme
      {
         IconResourcePath = "cid-swipe-close.svg",
         LabelStyle = LabelStyle.Subtitle,
         SwipeColorScheme = new Dictionary<ControlState, SwipeColorScheme>
         {
            { ControlState.Normal, new SwipeColorScheme
               { 
                  BackgroundColorKey = "CoreOrange2Color",
                  IconTintColor = "CoreWhite0Color",
                  ShadowColor = "PrimaryActionColor",
                  SeparatorColor = "Grey5Color"
               } 
            }
         }
      };

      /// <summary>
      /// Each initializer runs once, so a property returns the same object on every read; the
      /// properties are get-only, so the reference can't be replaced, but the object's public
      /// setters can still change its contents.
      /// </summary>
      public static SwipeScheme AddTo { get; } = AddToScheme;
      public static SwipeScheme Buy { get; } = BuyScheme;
      public static SwipeScheme CloseOrderOrPosition { get; } = CloseOrderOrPositionScheme;
      public static SwipeScheme Edit { get; } = EditScheme;
      public static SwipeScheme InboxCampaign { get; } = InboxCampaignScheme;
      public static SwipeScheme More { get; } = MoreScheme;
      public static SwipeScheme Order { get; } = OrderScheme;
      public static SwipeScheme PriceAlert { get; } = PriceAlertScheme;
      public static SwipeScheme Sell { get; } = SellScheme;
      public static SwipeScheme SellSmartSignal { get; } = SellSmartSignalScheme;

      #endregion
   }
}
