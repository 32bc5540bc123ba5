/*
 * Holds the color keys for up and down values and for the buy and sell call-to-action backgrounds,
 * text and gradients, as const strings in the style of ThemeColors. The buy and sell foreground,
 * pressed-foreground and disabled-text keys are in ThemeColors instead, so a complete set spans
 * both classes. Values are inlined at compile time into referencing assemblies.
 */
namespace FenvaRex.Mobile.Core.Resources.Themes
{
  public static class UpDownColors
  {
    // Up and down colors

    public const string UpColor = "upColor";

    /// <summary>
    /// Up and down form a pair; nothing here ties either key to a particular hue.
    /// </summary>
    public const string DownColor = "downColor";

    // Sell CTA colors

    public const string SellPrimaryBackgroundColor = "sellPrimaryBackgroundColor";

    /// <summary>
    /// Sell has a solid background plus a gradient start/finish pair; the buy group below has the
    /// same seven keys in a different order.
    /// </summary>
    public const string SellPrimaryBackgroundGradientStartColor = "sellPrimaryBackgroundGradientStartColor";

    public const string SellPrimaryBackgroundGradientFinishColor = "sellPrimaryBackgroundGradientFinishColor";

    public const string SellPrimaryPressedBackgroundColor = "sellPrimaryPressedBackgroundColor";

    public const string SellPrimaryTextColor = "sellPrimaryTextColor";

    public const string SellPrimaryDisabledBackgroundColor = "sellPrimaryDisabledBackgroundColor";

    public const string SellPrimaryDisabledForegroundColor = "sellPrimaryDisabledForegroundColor";

    // Buy CTA colors

    public const string BuyPrimaryTextColor = "buyPrimaryTextColor";

    public const string BuyPrimaryBackgroundColor = "buyPrimaryBackgroundColor";

    public const string BuyPrimaryBackgroundGradientStartColor = "buyPrimaryBackgroundGradientStartColor";

    public const string BuyPrimaryBackgroundGradientFinishColor = "buyPrimaryBackgroundGradientFinishColor";

    public const string BuyPrimaryDisabledBackgroundColor = "buyPrimaryDisabledBackgroundColor";

    public const string BuyPrimaryDisabledForegroundColor = "buyPrimaryDisabledForegroundColor";

    public const string BuyPrimaryPressedBackgroundColor = "buyPrimaryPressedBackgroundColor";

    // Smart signals

    public const string SmartSignalBuyInactiveColor = "smartSignalBuyInactiveColor";

    /// <summary>
    /// Only the inactive smart signal buy and sell keys are here; the other smart signal keys are
    /// in ThemeColors.
    /// </summary>
    public const string SmartSignalSellInactiveColor = "smartSignalSellInactiveColor";

    //Swipe actions

    public const string SwipeSellPrimaryBackgroundColor = "swipeSellPrimaryBackgroundColor";

    public const string SwipeSellPrimaryPressedBackgroundColor = "swipeSellPrimaryPressedBackgroundColor";

    /// <summary>
    /// Swipe buy and sell each have a normal and a pressed background key.
    /// </summary>
    public const string SwipeBuyPrimaryBackgroundColor = "swipeBuyPrimaryBackgroundColor";

    public const string SwipeBuyPrimaryPressedBackgroundColor = "swipeBuyPrimaryPressedBackgroundColor";
  }
}
