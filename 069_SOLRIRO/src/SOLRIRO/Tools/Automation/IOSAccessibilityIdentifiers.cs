/*
 * Maps readable C# names to the accessibility identifier strings that iOS UI tests use to find
 * screens, table cells, buttons and labels in the app. Every member is a const string, so its
 * value is copied into each calling assembly at compile time, and a change here takes effect only
 * after those callers are rebuilt. A test matches on the string value, never on the C# name.
 * Several names can therefore point at the same element, and renaming a constant needs no change
 * in the app.
 */
namespace SOLRIRO.Tools.Automation
{
    /// <summary>
    /// Holds only constants, which are read through the type name, as in
    /// IOSAccessibilityIdentifiers.LoginButton; C# does not allow reaching a const through an
    /// instance.
    /// </summary>
    public class IOSAccessibilityIdentifiers
    {
        /// <summary>
        /// The header's options come in Label and Value pairs for the first, second and third
        /// option, so a test can read a caption and its figure as separate elements. The expanding
        /// image view is a different element from the header view itself.
        /// </summary>
        public const string CfoHeaderView = "CfoHeaderView";
        public const string CfoHeaderFirstOptionLabel = "CfoHeaderFirstOptionLabel";
        public const string CfoHeaderFirstOptionValue = "CfoHeaderFirstOptionValue";
        public const string CfoHeaderSecondOptionLabel = "CfoHeaderSecondOptionLabel";
        public const string CfoHeaderSecondOptionValue = "CfoHeaderSecondOptionValue";
        public const string CfoHeaderThirdOptionLabel = "CfoHeaderThirdOptionLabel";
        public const string CfoHeaderThirdOptionValue = "CfoHeaderThirdOptionValue";
        public const string CfoHeaderExpandingImageView = "CfoHeaderExpandingImageView";
        public const string SummaryHeaderLabel = "SummaryHeaderLabel";
        public const string ProfitAndLossLabel = "ProfitAndLossLabel";
        public const string CashLabel = "CashLabel";
        public const string MarginIndicatorLabel = "MarginIndicatorLabel";
        public const string MarginLabel = "MarginLabel";
        /// <summary>
        /// Crypto identifiers come in a plain form and a Confirmation form, for example
        /// CryptoDisclaimerTextView and CryptoConfirmationDisclaimerTextView. These are different
        /// strings, so a test must use the form for the screen it is on.
        /// </summary>
        public const string CryptoBalanceHeaderView = "CryptoBalanceHeaderView";
        public const string CryptoPnlTitleLabel = "CryptoPnlTitleLabel";
        public const string CryptoValueTitleLabel = "CryptoValueTitleLabel";
        public const string CryptoExplanatoryParagraph = "CryptoExplanatoryParagraph";
        public const string CryptoConfirmationExplanatoryParagraph = "CryptoConfirmationExplanatoryParagraph";
        public const string CryptoDisclaimerTextView = "CryptoDisclaimerTextView";
        public const string CryptoConfirmationDisclaimerTextView = "CryptoConfirmationDisclaimerTextView";
        public const string CryptoDisclaimerImageView = "CryptoDisclaimerImageView";
        public const string CryptoConfirmationDisclaimerImageView = "CryptoConfirmationDisclaimerImageView";
        public const string CryptoProceedsTextView = "CryptoProceedsTextView";
        public const string CashEquityDisclaimerLabel = "CashEquityDisclaimerLabel";
        public const string CryptoTransactionsAreFinal = "CryptoTransactionsAreFinal";
        public const string CryptoZeroHashAddress = "CrpytoZeroHashAddress";
        public const string CryptoZeroHashEmailPhoneSite = "CryptoZeroHashEmailPhoneSite";
        public const string EquityLabel = "EquityLabel";
        public const string EquityValue = "EquityValue";
        public const string MarketDirectionSelection = "MarketDirectionSelection";
        /// <summary>
        /// Unlike most constants here, the name repeats the raw value exactly, underscores
        /// included.
        /// </summary>
        public const string UiImageView_clientFinancialOverviewOptionViewCell_cfoDragIcon = "UiImageView_clientFinancialOverviewOptionViewCell_cfoDragIcon";
        public const string CfoOptionsTableView = "CfoOptionsTableView";
        /// <summary>
        /// The value is just "Chart". ShowChartButton ("ShowChart") and ChartButton ("ChartButton")
        /// below are different strings and match different elements.
        /// </summary>
        public const string ToggleChartButton = "Chart";
        public const string ChartView = "ChartView";
        public const string PlaceTradeButton = "PlaceTradeButton";
        /// <summary>
        /// The value "content_frame" does not echo the constant name, so searching the app for the
        /// name finds nothing; search for the value instead.
        /// </summary>
        public const string PositionsScrollableFrame = "content_frame";
        /// <summary>
        /// Has the same value, "HintValue", as CiTextInputBaseHint further down, so both names find
        /// the same elements.
        /// </summary>
        public const string AlertHintValue = "HintValue";
        public const string ExpiryOptionsSegmentedView = "ExpiryOptionsSegmentedView";
        /// <summary>
        /// The values "SellDirectionButton" and "BuyDirectionButton" are not built from the
        /// constant names, so keep this pair matched when changing either one.
        /// </summary>
        public const string MarketDirectionSellButton = "SellDirectionButton";
        public const string MarketDirectionBuyButton = "BuyDirectionButton";
        public const string AlertsTableView = "AlertsTableView";
        public const string NewWatchlistButton = "NewWatchlistButton";
        public const string PortfolioListSegmentedControl = "PortfolioListSegmentedControl";
        public const string AddPriceAlertButton = "AddPriceAlertButton";
        public const string ShowChartButton = "ShowChart";
        public const string ChartButton = "ChartButton";
        public const string TitleLabel = "TitleLabel";
        public const string SettingsTableView = "SettingsTableView";
        public const string ThemeViewCell = "ThemeViewCell";
        public const string ClientFinancialOverviewCustomizationView = "ClientFinancialOverviewCustomizationView";
        /// <summary>
        /// Has the same string as AutomationConstants.ActionSheetOptionButton. Changing only one of
        /// them would make tests that use different constants look for different elements.
        /// </summary>
        public const string ActionSheetCancelButton = "ActionSheetCancelButton";
        public const string ActionSheetOptionButton = "ActionSheetOptionButton";
        public const string WatchlistEditButton = "WatchlistEditButton";
        public const string WatchlistAddButton = "WatchlistAddButton";
        public const string WatchlistMarketTableView = "WatchlistMarketTableView";
        public const string WatchlistsCollectionView = "WatchlistsCollectionView";
        public const string ManageWatchlistTableView = "ManageWatchlistTableView";
        public const string QuickTradingBannerLabel = "QuickTradingBannerLabel";
        public const string TableViewWatchlists = "TableViewWatchlists";
        public const string AddToWatchlistDoneButton = "AddToWatchlistDoneButton";
        public const string CiButtonLabel = "CiButtonLabel";
        public const string AddToWatchlistTitle = "AddToWatchlistTitle";
        public const string CiTextInputErrorLabel = "CiTextInputErrorLabel";
        public const string NoItemsToDisplay = "NoItemsToDisplay";
        /// <summary>
        /// Swipe menu items are split by side: the left menu has Sell and the right menu has Buy.
        /// Each side has its own AddTo and More items, so a test must use the identifier for the
        /// side it swiped.
        /// </summary>
        public const string LeftSwipeMenu_MarketView_Sell = "LeftSwipeMenu_MarketView_Sell";
        public const string LeftSwipeMenu_MarketView_AddTo = "LeftSwipeMenu_MarketView_AddTo";
        public const string LeftSwipeMenu_MarketView_More = "LeftSwipeMenu_MarketView_More";
        public const string RightSwipeMenu_MarketView_Buy = "RightSwipeMenu_MarketView_Buy";
        public const string RightSwipeMenu_MarketView_AddTo = "RightSwipeMenu_MarketView_AddTo";
        public const string RightSwipeMenu_MarketView_More = "RightSwipeMenu_MarketView_More";
        public const string PriceAlertFooterTableViewCell = "PriceAlertFooterTableViewCell";
        public const string AlertsMoreActionsButton = "AlertsMoreActionsButton";
        /// <summary>
        /// Delete exists on both swipe sides as two distinct identifiers.
        /// </summary>
        public const string AlertsLeftSwipeDelete = "AlertsLeftSwipeDelete";
        public const string AlertsRightSwipeDelete = "AlertsRightSwipeDelete";
        public const string WebView = "WebView";
        public const string DateTimePickerInput = "DateTimePickerInput";
        /// <summary>
        /// Many values from here on have three underscore-separated parts, for example
        /// ciLabel_accountSwitcher_accountNumber. The parts are the element kind, the view or
        /// controller it sits in, and then the element itself. The constant name usually keeps only
        /// the last part.
        /// </summary>
        public const string LogOutButton = "ciButton_MenuFooterTableViewCell_logOut";
        public const string AccountSwitcherView = "view_ClientFinancialOverviewController_accountSwitcherView";
        public const string AccountNumberLabel = "ciLabel_accountSwitcher_accountNumber";
        public const string AccountUsernameLabel = "ciLabel_accountSwitcher_accountUsername";
        public const string AccountContractTypeLabel = "ciLabel_accountSwitcher_contractType";
        public const string AccountIcon = "uiImageView_accountSwitcher_accountIcon";
        public const string AccountExpandIcon = "uiImageView_accountSwitcher_accountExpandIcon";
        public const string AccountTypeLabel = "accountTypeLabel_accountSwitcher_accountType";
        /// <summary>
        /// The app version is exposed under three identifiers: this one in the menu footer,
        /// SupportAppVersion on the support screen, and InitialLoginViewAppVersionLabel on the
        /// first login view.
        /// </summary>
        public const string AppVersion = "ciLabel_MenuFooterTableViewCell_appVersion";
        public const string LinkedAccountViewCell = "LinkedAccountViewCell";
        public const string LinkedAccountsSectionViewCell = "LinkedAccountsSectionViewCell";
        public const string MenuFooterTableViewCell = "MenuFooterTableViewCell";
        public const string SupportAppVersion = "ciLabel_SupportViewController_appVersion";
        /// <summary>
        /// LinkedAccounts (plural) identifiers carry the linkedAccountsViewController part, while
        /// LinkedAccount (singular) ones carry linkedAccountViewCell, as the middle part of each
        /// value shows.
        /// </summary>
        public const string LinkedAccountsTitleText = "ciLabel_linkedAccountsViewController_title";
        public const string LinkedAccountsCloseButton = "ciButton_linkedAccountsViewController_close";
        public const string LinkedAccountsAddAccountButton = "ciButton_linkedAccountsViewController_addAccount";
        /// <summary>
        /// The regular and the large add-account buttons have different values, so a test that
        /// expects one will not find the other.
        /// </summary>
        public const string LinkedAccountsAddAccountLargeButton = "ciButton_linkedAccountsViewController_largeAddAccount";
        public const string LinkedAccountsTableView = "contentSizeAwareTableView_linkedAccountsViewController_accountsTable";
        public const string LinkedAccountTitleText = "ciLabel_linkedAccountViewCell_title";
        public const string LinkedAccountSubtitleText = "ciLabel_linkedAccountViewCell_subtitle";
        public const string LinkedAccountSectionTitleText = "ciLabel_linkedAccountViewCell_sectionsTitle";
        public const string LinkedAccountContractTypeText = "ciLabel_linkedAccountViewCell_contractType";
        public const string LinkedAccountCheckIcon = "uiImageView_linkedAccountViewCell_checkIcon";
        public const string LinkedAccountAccountTypeText = "acocuntTypeLabel_linkedAccountViewCell_accountType";
        public const string MarketAnalysisTableView = "uiTableView_marketsAnalysisViewControllerBase_marketAnalysisTable";
        /// <summary>
        /// The four row labels that follow are bare names without an owner part, unlike the
        /// underscore-separated identifiers above.
        /// </summary>
        public const string LedgerReportTableView = "LedgerReportTableView";
        public const string LedgerReportTableViewCell = "LedgerReportTableViewCell";
        public const string TransactionDateLabel = "TransactionDateLabel";
        public const string LedgerReportTypeLabel = "LedgerReportTypeLabel";
        public const string NarrativeLabel = "NarrativeLabel";
        public const string AmountAndCurrencyLabel = "AmountAndCurrencyLabel";
        /// <summary>
        /// Deleting in the inbox has two identifiers: a swipe menu item on a row and a bar button
        /// icon on the controller.
        /// </summary>
        public const string InboxDeleteSwipeMenuItem = "swipeMenuItem_inboxCampaignTableViewCell_deleteSwipeMenuItem";
        public const string InboxDeleteIcon = "uiBarButtonItem_inboxCampaignViewController_inboxDeleteIcon";
        public const string InboxCampaignsTableViewCell = "uiTableViewCell_inboxCampaignTableViewCell_inboxItem";
        public const string EmptyStateView = "EmptyStateView";
        public const string SecureMessagesView = "SecureMessagesView";
        public const string InboxCampaignTableView = "InboxCampaignTableView";
        /// <summary>
        /// Shares "HintValue" with AlertHintValue above, and the paired error value is
        /// "ErrorValue". Neither value carries the CiTextInputBase prefix of its name, unlike
        /// CiTextInputBaseTitle further down, whose value is its own name.
        /// </summary>
        public const string CiTextInputBaseHint = "HintValue";
        public const string CiTextInputBaseError = "ErrorValue";
        public const string UITableView_SmartSignalTableView = "UITableView_SmartSignalTableView";
        public const string OrderSmartSignalButton = "OrderSmartSignalButton";
        public const string BuySmartSignalButton = "BuySmartSignalButton";
        public const string SellSmartSignalButton = "SellSmartSignalButton";
        public const string MoreSmartSignalButton = "MoreSmartSignalButton";
        /// <summary>
        /// Has the same string as AutomationConstants.MoreSmartSignalActionSheet.
        /// </summary>
        public const string MoreSmartSignalActionSheet = "MoreSmartSignalActionSheet";
        /// <summary>
        /// The order row cell and its three labels share the orderTableViewCellBase part, while the
        /// order swipe items use the shorter swipeMenu_orderView prefix.
        /// </summary>
        public const string OrderTableViewCell = "uiTableViewCell_orderTableViewCellBase_orderItem";
        /// <summary>
        /// The two top bar cells differ in form: the fixed-width title cell's value begins with
        /// portfolioViewController, while the action button cell's value is just its name.
        /// </summary>
        public const string TopBarFixedWidthTitleCollectionViewCell = "portfolioViewController_topBarFixedWidthTitleCollectionViewCell_topBar";
        public const string TopBarActionButtonCollectionViewCell = "TopBarActionButtonCollectionViewCell";
        public const string OrderTableViewCellMarketName = "ciLabel_orderTableViewCellBase_marketName";
        public const string OrderTableViewCellDetails = "ciLabel_orderTableViewCellBase_details";
        public const string OrderTableViewCellDistance = "ciLabel_orderTableViewCellBase_distance";
        public const string SwipeMenuOrderViewDelete = "swipeMenu_orderView_delete";
        public const string SwipeMenuOrderViewEdit = "swipeMenu_orderView_edit";
        public const string SwipeMenuOrderViewMore = "swipeMenu_orderView_more";
        public const string TopBarCollectionView = "uiCollectionView_tabsControllerBase_topBarCollectionView";
        /// <summary>
        /// MarketSearchFilterListTableView and MarketsSearchTableView below are different strings,
        /// one with and one without the plural "Markets".
        /// </summary>
        public const string MarketSearchFilterListTableView = "MarketSearchFilterListTableView";
        public const string MarketSearchTitleLabel = "MarketSearchTitleLabel";
        public const string MarketSearchSubtitleLabel = "MarketSearchSubtitleLabel";
        public const string MarketSearchOkButton = "MarketSearchOkButton";
        public const string MarketSearchCancelButton = "MarketSearchCancelButton";
        public const string MarketListTableView = "MarketListTableView";
        public const string MarketCategoryListTableView = "MarketCategoryListTableView";
        public const string MarketsTabMarketsList = "MarketsTabMarketsList";
        public const string MarketsSearchTableView = "MarketsSearchTableView";
        public const string MarketsTabSearchBar = "MarketsTabSearchBar";
        public const string TagsCollectionView = "TagsCollectionView";
        public const string ReorderControl = "ReorderControl";
        /// <summary>
        /// Six position cell layouts (aggregate, netted collapsed, plain, netted simple, simple and
        /// netted) each have their own identifier, so a test has to pick the one matching the
        /// layout on screen.
        /// </summary>
        public const string PositionAggregateTableViewCell = "uiTableViewCell_positionAggregateTableViewCell_positionAggregate";
        public const string PositionNettedCollapsedTableViewCell = "uiTableViewCell_positionNettedCollapsedTableViewCell_positionNetted";
        public const string PositionTableViewCell = "uiTableViewCell_positionTableViewCellBase_positionItem";
        public const string PositionNettedSimpleTableViewCell = "uiTableViewCell_positionNettedSimpleViewCell_positionNettedSimple";
        public const string PositionSimpleTableViewCell = "uiTableViewCell_positionSimpleTableViewCell_positionSimple";
        public const string PositionNettedTableViewCell = "uiTableViewCell_positionNettedViewCell_positionNetted";
        /// <summary>
        /// Position swipe items come in three families: positionView, positionNettedSimple and
        /// positionAggregateSimple. Each family has close, edit and more on both the left and the
        /// right, which gives eighteen distinct strings.
        /// </summary>
        public const string SwipeMenuPositionViewCloseLeftItem = "swipeMenu_positionView_closeLeft";
        public const string SwipeMenuPositionViewCloseRightItem = "swipeMenu_positionView_closeRight";
        public const string SwipeMenuPositionViewEditLeftItem = "swipeMenu_positionView_editLeft";
        public const string SwipeMenuPositionViewEditRightItem = "swipeMenu_positionView_editRight";
        public const string SwipeMenuPositionViewMoreLeftItem = "swipeMenu_positionView_moreLeft";
        public const string SwipeMenuPositionViewMoreRightItem = "swipeMenu_positionView_moreRight";
        public const string PositionNettedSimpleTableSwipeEditLeftItem = "swipeMenu_positionNettedSimple_editLeft";
        public const string PositionNettedSimpleTableSwipeEditRightItem = "swipeMenu_positionNettedSimple_editRight";
        public const string PositionNettedSimpleTableSwipeMoreLeftItem = "swipeMenu_positionNettedSimple_moreLeft";
        public const string PositionNettedSimpleTableSwipeMoreRightItem = "swipeMenu_positionNettedSimple_moreRight";
        public const string PositionNettedSimpleTableSwipeCloseLeftItem = "swipeMenu_positionNettedSimple_closeLeft";
        public const string PositionNettedSimpleTableSwipeCloseRightItem = "swipeMenu_positionNettedSimple_closeRight";
        /// <summary>
        /// The values in this family read positionAggregateSimple, while the names read
        /// PositionAggregateTableSwipe; tests match on the value.
        /// </summary>
        public const string PositionAggregateTableSwipeMoreLeftItem = "swipeMenu_positionAggregateSimple_moreLeft";
        public const string PositionAggregateTableSwipeMoreRightItem = "swipeMenu_positionAggregateSimple_moreRight";
        public const string PositionAggregateTableSwipeEditLeftItem = "swipeMenu_positionAggregateSimple_editLeft";
        public const string PositionAggregateTableSwipeEditRightItem = "swipeMenu_positionAggregateSimple_editRight";
        public const string PositionAggregateTableSwipeCloseLeftItem = "swipeMenu_positionAggregateSimple_closeLeft";
        public const string PositionAggregateTableSwipeCloseRightItem = "swipeMenu_positionAggregateSimple_closeRight";
        /// <summary>
        /// The tab bar is followed by its nine menu items, each with its own identifier: News,
        /// Calendar, AddFunds, Research, Portfolio, Watchlists, Markets, PriceAlerts and Account.
        /// </summary>
        public const string BottomTabBar = "BottomTabBar";
        public const string NewsBottomMenuItem = "NewsBottomMenuItem";
        public const string CalendarBottomMenuItem = "CalendarBottomMenuItem";
        public const string AddFundsBottomMenuItem = "AddFundsBottomMenuItem";
        public const string ResearchBottomMenuItem = "ResearchBottomMenuItem";
        public const string PortfolioBottomMenuItem = "PortfolioBottomMenuItem";
        public const string WatchlistsBottomMenuItem = "WatchlistsBottomMenuItem";
        public const string MarketsBottomMenuItem = "MarketsBottomMenuItem";
        public const string PriceAlertsBottomMenuItem = "PriceAlertsBottomMenuItem";
        public const string AccountBottomMenuItem = "AccountBottomMenuItem";
        public const string NewsTableView = "NewsTableView";
        public const string StoryScrollView = "StoryScrollView";
        /// <summary>
        /// Price movement readouts: points change, the arrow image and price change, then maximum
        /// and minimum, each split into a Value element and a Label element.
        /// </summary>
        public const string PointsChange = "PointsChange";
        public const string ArrowChangeImageView = "ArrowChangeImageView";
        public const string PriceChange = "PriceChange";
        public const string MaximumValue = "MaximumValue";
        public const string MaximumLabel = "MaximumLabel";
        public const string MinimumValue = "MinimumValue";
        public const string MinimumLabel = "MinimumLabel";
        public const string MarketOverviewTabView = "MarketOverviewTabView";
        public const string MarketDetailsMoreButton = "MarketDetailsMoreButton";
        public const string MarketDetailsFavouriteButton = "MarketDetailsFavouriteButton";
        public const string ExpandChartButton = "ExpandChartButton";
        /// <summary>
        /// Fees, total and estimated each have a Title and a Value identifier. TotalValue here and
        /// TotalValueLabel further down are different strings.
        /// </summary>
        public const string FeesTitle = "FeesTitle";
        public const string TotalTitle = "TotalTitle";
        public const string EstimatedTitle = "EstimatedTitle";
        public const string FeesValue = "FeesValue";
        public const string TotalValue = "TotalValue";
        public const string EstimatedValue = "EstimatedValue";
        public const string TradeOrderSummaryMarketName = "ciLabel_tradeOrderSummaryTextView_marketName";
        public const string TradeOrderSummaryDetails = "ciLabel_tradeOrderSummaryTextView_details";
        /// <summary>
        /// "Settings" and "SettingsTableView" are separate strings and match separate elements.
        /// </summary>
        public const string Settings = "Settings";
        public const string CiTextInputBaseTitle = "CiTextInputBaseTitle";
        /// <summary>
        /// A banner cell whose image, title, message and close button can each be found on their
        /// own.
        /// </summary>
        public const string ObsaToOneBannerCell = "ObsaToOneBannerCell";
        public const string ObsaToOneBannerImageView = "ObsaToOneBannerImageView";
        public const string ObsaToOneBannerTitle = "ObsaToOneBannerTitle";
        public const string ObsaToOneBannerMessage = "ObsaToOneBannerMessage";
        public const string ObsaToOneBannerCloseButton = "ObsaToOneBannerCloseButton";
        public const string CorporateActionButton = "CorporateActionButton";
        public const string MarketNameValue = "MarketNameValue";
        public const string DetailsLabel = "DetailsLabel";
        public const string CreatedDateValue = "CreatedDateValue";
        public const string OrderStatusValue = "OrderStatusValue";
        public const string ClosedOrderCellContentView = "ClosedOrderCellContentView";
        /// <summary>
        /// The cost breakdown pairs a caption with a value for FX conversion, commission, taxes and
        /// total. Value of shares has only a value identifier.
        /// </summary>
        public const string FxConversionValueLabel = "FxConversionValueLabel";
        public const string FxConversionLabel = "FxConversionLabel";
        public const string ValueOfSharesValueLabel = "ValueOfSharesValueLabel";
        public const string CommissionValueLabel = "CommissionValueLabel";
        public const string CommissionLabel = "CommissionLabel";
        public const string TaxesValueLabel = "TaxesValueLabel";
        public const string TaxesLabel = "TaxesLabel";
        public const string TotalLabel = "TotalLabel";
        public const string TotalValueLabel = "TotalValueLabel";
        public const string TradeTicketTabsCollectionView = "TradeTicketTabsCollectionView";
        public const string WorkingHoursLabel = "WorkingHoursLabel";
        public const string ClosedMarketLabel = "ClosedMarketLabel";
        public const string ClosedIcon = "ClosedIcon";
        public const string OpenInLabel = "OpenInLabel";
        /// <summary>
        /// These update and delete buttons are separate from the order swipe menu items above.
        /// </summary>
        public const string V2OrderUpdateButton = "V2OrderUpdateButton";
        public const string V2OrderDeleteButton = "V2OrderDeleteButton";
        public const string StatusDescriptionLabel = "StatusDescriptionLabel";
        public const string StatusTitleLabel = "StatusTitleLabel";
        public const string StatusImageIcon = "StatusImageIcon";
        /// <summary>
        /// A two-column stack row: the item view, then its first and second column.
        /// </summary>
        public const string CiTwoColumnStackItemView = "CiTwoColumnStackItemView";
        public const string CiTwoColumnStackFirstColumn = "CiTwoColumnStackFirstColumn";
        public const string CiTwoColumnStackSecondColumn = "CiTwoColumnStackSecondColumn";
        public const string PageTitleWithOptionsViewTitle = "PageTitleWithOptionsViewTitle";
        /// <summary>
        /// The first login view exposes seven elements: disclaimer, logo, title, subtitle, login
        /// button, sign-up button and app version.
        /// </summary>
        public const string InitialLoginViewDisclaimerLabel = "InitialLoginViewDisclaimerLabel";
        public const string InitialLoginViewLogoImage = "InitialLoginViewLogoImage";
        public const string InitialLoginViewTitleLabel = "InitialLoginViewTitleLabel";
        public const string InitialLoginViewSubtitleLabel = "InitialLoginViewSubtitleLabel";
        public const string InitialLoginViewLoginButton = "InitialLoginViewLoginButton";
        public const string InitialLoginViewSignUpButton = "InitialLoginViewSignUpButton";
        public const string InitialLoginViewAppVersionLabel = "InitialLoginViewAppVersionLabel";
        /// <summary>
        /// AccountOption and AccountType are separate families, each with its own name and
        /// description labels. AccountTypes (plural) identifiers belong to the list screen that
        /// holds the AccountTypeCell rows.
        /// </summary>
        public const string AccountOptionCell = "AccountOptionCell";
        public const string AccountOptionAccountNameLabel = "AccountOptionAccountNameLabel";
        public const string AccountOptionAccountDescriptionLabel = "AccountOptionAccountDescriptionLabel";
        public const string AccountOptionApplyButton = "AccountOptionApplyButton";
        public const string AccountTypesTableView = "AccountTypesTableView";
        public const string AccountTypesGeneralDescriptionLabel = "AccountTypesGeneralDescriptionLabel";
        public const string AccountTypesSelectAccountLabel = "AccountTypesSelectAccountLabel";
        public const string AccountTypesStartApplicationButton = "AccountTypesStartApplicationButton";
        public const string AccountTypeCell = "AccountTypeCell";
        public const string AccountTypeAccountNameLabel = "AccountTypeAccountNameLabel";
        public const string AccountTypeAccountDescriptionLabel = "AccountTypeAccountDescriptionLabel";
        public const string AccountTypeSelectionImage = "AccountTypeSelectionImage";
        /// <summary>
        /// The login screen has two modes, chosen with the segment buttons below: username with
        /// PasswordInput, or phone number with PhoneNumberPasswordInput. The two password fields
        /// have different identifiers.
        /// </summary>
        public const string LoginButton = "LoginButton";
        /// <summary>
        /// ForgottenUsernameOrPasswordLink and ForgottenUsernameButton at the end are distinct
        /// strings.
        /// </summary>
        public const string ForgottenUsernameOrPasswordLink = "ForgottenUsernameOrPasswordLink";
        public const string LoginPage_BottomDisclaimer = "LoginPage_BottomDisclaimer";
        public const string UsernameInput = "UsernameInput";
        public const string PasswordInput = "PasswordInput";
        public const string RememberMeSwitch = "RememberMeSwitch";
        public const string RememberMeSwitchText = "RememberMeSwitchText";
        public const string LoginPhoneNumberView = "LoginPhoneNumberView";
        public const string LoginCountryCodeLabel = "LoginCountryCodeLabel";
        public const string LoginPhoneNumberText = "LoginPhoneNumberText";
        /// <summary>
        /// The country picker row: a cell holding the country name with its dialing code, and an
        /// icon on the selected country.
        /// </summary>
        public const string CountryDetailsViewCell = "CountryDetailsViewCell";
        public const string CountryNameAndDialingCodeLabel = "CountryNameAndDialingCodeLabel";
        public const string CountrySelectedIcon = "CountrySelectedIcon";
        public const string LoginScreenUserNameSegmentButton = "LoginScreenUserNameSegmentButton";
        public const string LoginScreenPhoneNumberSegmentButton = "LoginScreenPhoneNumberSegmentButton";
        public const string PhoneNumberPasswordInput = "PhoneNumberPasswordInput";
        public const string ForgottenUsernameButton = "ForgottenUsernameButton";
    }
}
