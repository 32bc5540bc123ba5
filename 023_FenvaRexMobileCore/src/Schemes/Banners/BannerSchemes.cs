/*
 * Defines four fixed banner styles, Error, Alert, MiniTradeAlert and MiniTradeError. Each is a
 * BannerScheme built once by a static readonly field initializer and returned by a matching
 * expression-bodied property. Values come from BannerConstants, the shared font constants and
 * BannerColorSchemes. Where a size depends on the device, Dimensions.FromDeviceOrientation is
 * always called with DeviceOrientation.Portrait, so the value is picked once when the type is
 * initialized and is not recomputed later. Every call to a property returns the same instance, and
 * BannerScheme has public setters, so a caller that assigns to a returned scheme changes it for
 * all other users.
 */
using FenvaRex.Mobile.Core.Common;
using FenvaRex.Mobile.Core.Schemes.Banners.Shared;

namespace FenvaRex.Mobile.Core.Schemes.Banners;

public static class BannerSchemes
{
    /// <summary>
    /// Error style: IconToStartMargin, MessageVerticalMargin and MessageToEndMargin all take the
    /// fixed iconEdgeMarginWide constant rather than a per-device value. It sets no
    /// MessageMaxNumberOfLines, MessageMinFontSize, MessageFontGranularity or DefaultIconName, so
    /// those stay 0 or null.
    /// </summary>
    private static readonly BannerScheme _error = new BannerScheme
    {
        BannerColorScheme = BannerColorSchemes.Error,
        IconWidth = Core.Common.Constants.Layout.Dimensions.FromDeviceOrientation(
            DeviceOrientation.Portrait,
            BannerConstants.iconWidthTabletPP,
            BannerConstants.iconWidthPhonePP,
            BannerConstants.iconWidthPhoneLs
            ),
        IconHeight = Core.Common.Constants.Layout.Dimensions.FromDeviceOrientation(
            DeviceOrientation.Portrait,
            BannerConstants.iconHeightTabletPP,
            BannerConstants.iconHeightPhonePP,
            BannerConstants.iconHeightPhoneLs
            ),
        IconToStartMargin = BannerConstants.iconEdgeMarginWide,
        IconVerticalMinimumMargin = BannerConstants.iconEdgeMarginNarrow,
        MessageVerticalMargin = BannerConstants.iconEdgeMarginWide,
        MessageToIconMargin = BannerConstants.defaultPadding,
        MessageToEndMargin = BannerConstants.iconEdgeMarginWide,
        SideNoteToEndMargin = BannerConstants.ctaLinkMargin,
        TitleFont = Core.Common.Constants.Font.Primary.Bold,
        MessageFont = Core.Common.Constants.Font.Primary.Normal,
        SideNoteFont = Core.Common.Constants.Font.Primary.Bold,
        MessageFontSize = BannerConstants.FontSizes.Message,
        SideNoteFontSize = BannerConstants.FontSizes.SideNote,
        SideNoteMaxNumberOfLines = BannerConstants.sideNoteMaxLines,
    };

    /// <summary>
    /// Alert style: unlike Error, its icon margins and message-to-icon margin also go through
    /// FromDeviceOrientation with Portrait. MessageVerticalMargin, however, takes the
    /// contentMarginPhonePP constant directly, whatever the device. TitleFont and DefaultIconName
    /// are assigned null, the same value they would get by default.
    /// </summary>
    private static readonly BannerScheme _alert = new BannerScheme
    {
        BannerColorScheme = BannerColorSchemes.Alert,
        IconWidth = Core.Common.Constants.Layout.Dimensions.FromDeviceOrientation(
            DeviceOrientation.Portrait,
            BannerConstants.iconWidthTabletPP,
            BannerConstants.iconWidthPhonePP,
            BannerConstants.iconWidthPhoneLs
        ),
        IconHeight = Core.Common.Constants.Layout.Dimensions.FromDeviceOrientation(
            DeviceOrientation.Portrait,
            BannerConstants.iconHeightTabletPP,
            BannerConstants.iconHeightPhonePP,
            BannerConstants.iconHeightPhoneLs
        ),
        IconToStartMargin = Core.Common.Constants.Layout.Dimensions.FromDeviceOrientation(
            DeviceOrientation.Portrait,
            BannerConstants.iconPaddingTabletPP,
            BannerConstants.iconPaddingPhonePP,
            BannerConstants.iconPaddingPhoneLs
        ),
        IconVerticalMinimumMargin = Core.Common.Constants.Layout.Dimensions.FromDeviceOrientation(
            DeviceOrientation.Portrait,
            BannerConstants.iconMarginTabletPP,
            BannerConstants.iconMarginPhonePP,
            BannerConstants.iconMarginPhoneLs
        ),
        MessageToIconMargin = Core.Common.Constants.Layout.Dimensions.FromDeviceOrientation(
            DeviceOrientation.Portrait,
            BannerConstants.contentMarginTabletPP,
            BannerConstants.contentMarginPhonePP,
            BannerConstants.contentMarginPhoneLs
        ),
        MessageVerticalMargin = BannerConstants.contentMarginPhonePP,
        MessageToEndMargin = BannerConstants.ctaLinkMargin,
        SideNoteToEndMargin = BannerConstants.ctaLinkMargin,
        TitleFont = null,
        MessageFont = Core.Common.Constants.Font.Primary.Bold,
        SideNoteFont = Core.Common.Constants.Font.Primary.Bold,
        MessageFontSize = Core.Common.Constants.Font.Dimension.Normal,
        SideNoteFontSize = Core.Common.Constants.Font.Dimension.Small,
        MessageMaxNumberOfLines = 2,
        SideNoteMaxNumberOfLines = 1,
        DefaultIconName = null
    };

    /// <summary>
    /// MiniTradeAlert: uses fixed MiniBanner sizes with no device lookup, and it is the only style
    /// here that sets MessageMinFontSize and MessageFontGranularity. It sets no TitleFont,
    /// MessageVerticalMargin or MessageToEndMargin, so those stay null or 0. nameof yields only the
    /// last identifier, so DefaultIconName is the string "Alert".
    /// </summary>
    private static readonly BannerScheme _miniTradeAlert = new BannerScheme
    {
        BannerColorScheme = BannerColorSchemes.Alert,
        IconWidth = BannerConstants.MiniBanner.iconWidth,
        IconHeight = BannerConstants.MiniBanner.iconHeight,
        IconToStartMargin = BannerConstants.MiniBanner.titleMargin,
        IconVerticalMinimumMargin = BannerConstants.MiniBanner.iconVerticalMargin,
        MessageToIconMargin = BannerConstants.MiniBanner.sideNoteMargin,
        SideNoteToEndMargin = BannerConstants.MiniBanner.titleMargin,
        MessageFont = Core.Common.Constants.Font.Primary.Normal,
        SideNoteFont = Core.Common.Constants.Font.Primary.Bold,
        MessageFontSize = Core.Common.Constants.Font.Dimension.ExtraSmall,
        SideNoteFontSize = Core.Common.Constants.Font.Dimension.ExtraSmall,
        MessageMaxNumberOfLines = 2,
        SideNoteMaxNumberOfLines = 1,
        MessageMinFontSize = BannerConstants.MiniBanner.minFontSize,
        MessageFontGranularity = BannerConstants.MiniBanner.fontGranularity,
        DefaultIconName = nameof(Images.CommonIcons.TradeBanners.Alert),
    };

    /// <summary>
    /// MiniTradeError: uses the same MiniBanner sizes as MiniTradeAlert, but it does set
    /// MessageVerticalMargin. It also uses a bold message font, allows 4 message lines instead of
    /// 2, and sets no minimum font size or granularity. Through nameof, DefaultIconName is "Error".
    /// </summary>
    private static readonly BannerScheme _miniTradeError = new BannerScheme
    {
        BannerColorScheme = BannerColorSchemes.Error,
        IconWidth = BannerConstants.MiniBanner.iconWidth,
        IconHeight = BannerConstants.MiniBanner.iconHeight,
        IconToStartMargin = BannerConstants.MiniBanner.titleMargin,
        IconVerticalMinimumMargin = BannerConstants.MiniBanner.iconVerticalMargin,
        MessageVerticalMargin = BannerConstants.MiniBanner.verticalMargin,
        MessageToIconMargin = BannerConstants.MiniBanner.sideNoteMargin,
        SideNoteToEndMargin = BannerConstants.MiniBanner.titleMargin,
        MessageFont = Core.Common.Constants.Font.Primary.Bold,
        SideNoteFont = Core.Common.Constants.Font.Primary.Bold,
        MessageFontSize = Core.Common.Constants.Font.Dimension.ExtraSmall,
        SideNoteFontSize = Core.Common.Constants.Font.Dimension.ExtraSmall,
        MessageMaxNumberOfLines = 4,
        SideNoteMaxNumberOfLines = 1,
        DefaultIconName = nameof(Images.CommonIcons.TradeBanners.Error),
    };

    /// <summary>
    /// Each accessor returns the cached field rather than building a new BannerScheme.
    /// </summary>
    public static BannerScheme Alert => _alert;
    public static BannerScheme Error => _error;
    public static BannerScheme MiniTradeAlert => _miniTradeAlert;
    public static BannerScheme MiniTradeError => _miniTradeError;
}
