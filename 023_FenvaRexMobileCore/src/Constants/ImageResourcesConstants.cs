/*
 * Image resource identifiers held as compile-time string constants, so callers refer to an image
 * by a checked name instead of a literal. Most values copy the constant name with underscores
 * between words, so ArrowDownNoPadding holds "Arrow_Down_No_Padding"; a few values depart from
 * that pattern, so go by the value when matching a resource. Because these are const, each value
 * is copied into calling assemblies at compile time, and changing one means rebuilding those
 * callers.
 */
namespace FenvaRex.Mobile.Core.Constants
{
  public static class ImageResourcesConstants
  {
    /// <summary>
    /// The block from here to VisibilityOn is mostly alphabetical, so search by name rather than by
    /// position.
    /// </summary>
    public const string Account = "Account";
    public const string AccountSwitcherIcon = "Account_Switcher_Icon";
    public const string AddCircleSolid = "Add_Circle_Solid";
    public const string AppGuideTooltipSolid = "App_Guide_Tooltip_Solid";
    /// <summary>
    /// Arrows come in padded and NoPadding forms; each form is its own resource name, not a flag on
    /// one image.
    /// </summary>
    public const string ArrowDown = "Arrow_Down";
    public const string ArrowDownNoPadding = "Arrow_Down_No_Padding";
    public const string ArrowLeft = "Arrow_Left";
    public const string ArrowRight = "Arrow_Right";
    public const string ArrowUp = "Arrow_Up";
    public const string AddCircleLine = "Add_Circle_Line";
    public const string BaselineArrowBack = "Baseline_Arrow_Back";
    public const string Bonds = "Bonds";
    public const string Chart = "Chart";
    public const string Chat = "Chat";
    /// <summary>
    /// Many icons come as Line and Solid pairs; the suffix is part of the value, so switching
    /// between outline and filled means switching constants.
    /// </summary>
    public const string CheckCircleSolid = "Check_Circle_Solid";
    public const string CheckCircleLine = "Check_Circle_Line";
    /// <summary>
    /// Checkbox and radio button images come as state pairs by name, and the caller picks the one
    /// that matches the control's state.
    /// </summary>
    public const string CheckboxChecked = "Checkbox_Checked";
    public const string CheckboxEmpty = "Checkbox_Empty";
    public const string Close = "Close";
    public const string Commodities = "Commodities";
    public const string CreateAPriceAlert = "Create_A_Price_Alert";
    public const string CryptoCurrencies = "Crypto_Currencies";
    public const string DragHandle = "Drag_Handle";
    public const string Equities = "Equities";
    public const string Edit = "Edit";
    public const string EURCrosses = "EUR_Crosses";
    public const string ExpandChart = "Expand_Chart";
    public const string FAQsLine = "FAQs_Line";
    public const string FavouriteStarLine = "Favourite_Star_Line";
    public const string FavouriteStarSolid = "Favourite_Star_Solid";
    public const string Feedback = "Feedback";
    public const string Filter = "Filter";
    public const string Forex = "Forex";
    public const string GBPCrosses = "GBP_Crosses";
    public const string GenericMarkets = "Generic_Markets";
    public const string InboxEmail = "Inbox_Email";
    public const string Indices = "Indices";

    public const string InterestRates = "Interest_Rates";
    public const string KeyboardArrowBack = "Keyboard_Arrow_Back";
    public const string Knockouts = "Knockouts";
    public const string Locked = "Locked";
    public const string Metals = "Metals";
    public const string MoreHorizontal = "More_Horizontal";
    public const string MoreVertical = "More_Vertical";
    public const string NoResultsFound = "No_Results_Found";
    public const string NoteAdd = "Note_Add";
    public const string PhoneCallOnly = "Phone_Call_Only";
    /// <summary>
    /// Pricing arrows repeat the Arrow set's padded and NoPadding split, each with its own value.
    /// </summary>
    public const string PricingArrowDown = "Pricing_Arrow_Down";
    public const string PricingArrowUp = "Pricing_Arrow_Up";
    public const string PricingArrowDownNoPadding = "Pricing_Arrow_Down_No_Padding";
    public const string PricingArrowUpNoPadding = "Pricing_Arrow_Up_No_Padding";
    public const string QuoteRequest = "Quote_Request";
    public const string QuoteReturn = "Quote_Return";
    public const string RadioButtonEmpty = "Radio_Button_Empty";
    public const string RadioButtonFilled = "Radio_Button_Filled";
    public const string RemoveCircleLine = "Remove_Circle_Line";
    public const string RemoveCircleSolid = "Remove_Circle_Solid";
    public const string SchoolEducation = "School_Education";
    public const string Search = "Search";
    public const string SettingsApplications = "Settings_Applications";
    public const string Shares = "Shares";
    public const string Sort = "Sort";
    public const string Suspended = "Suspended";
    public const string SwipeAddToLine = "Swipe_Add_To_Line";
    public const string SwipeAddToSolid = "Swipe_Add_To_Solid";
    public const string SwipeCloseLine = "Swipe_Close_Line";
    public const string SwipeCloseSolid = "Swipe_Close_Solid";
    public const string SwipeSellLeft = "Swipe_Sell_Left";
    public const string SwipeSellRight = "Swipe_Sell_Right";
    public const string Tick = "Tick";
    public const string TradeFail = "Trade_Fail";
    public const string USDCrosses = "USD_Crosses";
    public const string VisibilityOff = "Visibility_Off";
    public const string VisibilityOn = "Visibility_On";

    /// <summary>
    /// Line and Solid pairs for five names: Alerts, Markets, More, Portfolio and Watchlist.
    /// </summary>
    public const string AlertsLine = "Alerts_Line";
    public const string AlertsSolid = "Alerts_Solid";
    public const string MarketsLine = "Markets_Line";
    public const string MarketsSolid = "Markets_Solid";
    public const string MoreLine = "More_Line";
    public const string MoreSolid = "More_Solid";
    public const string PortfolioLine = "Portfolio_Line";
    public const string PortfolioSolid = "Portfolio_Solid";
    public const string WatchlistLine = "Watchlist_Line";
    public const string WatchlistSolid = "Watchlist_Solid";

    /// <summary>
    /// "Closed_Lock" is a different value from "Locked" above, so the two constants do not name the
    /// same resource.
    /// </summary>
    public const string ClosedLock = "Closed_Lock";

    public const string AddCreateAPriceAlert = "Add_Create_A_Price_Alert";
    public const string MarketClosed = "Market_Closed";
    /// <summary>
    /// The Big suffix is part of the value, so "Phone_Call_Only_Big" is a separate name from
    /// "Phone_Call_Only" and not a size setting.
    /// </summary>
    public const string PhoneCallOnlyBig = "Phone_Call_Only_Big";

    public const string MarketSuspended = "Market_Suspended";
    public const string Positions = "Positions";
    public const string ViewMarkets = "View_Markets";
    public const string YouHaveNoFunds = "You_Have_No_Funds";
    public const string AddFunds = "Add_Funds";
    public const string Calendar = "Calendar";
    public const string FundsActivity = "Funds_Activity";
    public const string MarketAnalysis = "Market_Analysis";
    public const string News = "News";
    public const string Statements = "Statements";
    public const string Support = "Support";
    public const string Withdraw = "Withdraw";
    public const string Information = "Information";

    public const string Fingerprint = "Fingerprint";
    /// <summary>
    /// This value has no underscore, unlike most here.
    /// </summary>
    public const string LogoO = "LogoO";

    /// <summary>
    /// Four theme images, one for each mix of Dark or Light with Selected or NotSelected.
    /// </summary>
    public const string ThemeDarkNotSelected = "Theme_Dark_Not_Selected";
    public const string ThemeDarkSelected = "Theme_Dark_Selected";
    public const string ThemeLightNotSelected = "Theme_Light_Not_Selected";
    public const string ThemeLightSelected = "Theme_Light_Selected";

    public const string CheckCircleBlue = "Check_Circle_Blue";
    public const string PopOut = "Pop_Out";
    /// <summary>
    /// Carousel values run from 1 to 4, each a separate name; a fifth image would need a new
    /// constant.
    /// </summary>
    public const string Carousel1 = "Carousel_1";
    public const string Carousel2 = "Carousel_2";
    public const string Carousel3 = "Carousel_3";
    public const string Carousel4 = "Carousel_4";
    public const string PerformanceAnalytics = "Performance_Analytics";
    public const string InboxCampaignPlaceholder = "Inbox_Campaign_Placeholder";

    public const string Bin = "Bin";
    public const string UpdateAccountInformation = "Update_Account_Information";
    public const string ChangePassword = "Change_Password";
    public const string ContactPreferences = "Contact_Preferences";
    public const string DocumentVerification = "Document_Verification";
    public const string SmartSignals = "Smart_Signals";
    /// <summary>
    /// The value is "Status_Icon", which does not follow the constant name, so a lookup built from
    /// the name would not find it.
    /// </summary>
    public const string SmartSignalsStatus = "Status_Icon";
    /// <summary>
    /// These two values have no underscores at all.
    /// </summary>
    public const string ZeroHashLogoDark = "ZeroHashLogoDark";
    public const string ZeroHashLogoLight = "ZeroHashLogoLight";
    /// <summary>
    /// This value has one underscore, only before Tag.
    /// </summary>
    public const string ZeroHashTag = "ZeroHash_Tag";

    /// <summary>
    /// Follows the usual pattern: "Get_Share_Dealing_Account".
    /// </summary>
    public const string GetShareDealingAccount = "Get_Share_Dealing_Account";
  }
}
