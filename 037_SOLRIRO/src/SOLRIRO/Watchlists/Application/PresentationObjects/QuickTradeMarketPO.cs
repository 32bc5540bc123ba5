/*
 * A watchlist market row extended with quick trading. Most trade commands and all cancel
 * operations are forwarded to one QuickTradeService. Seven market commands are copied from that
 * service once, at construction. Subscribe and Unsubscribe add and remove a NIGO contract-change
 * handler, which rebinds ShowNIGOMessageCommand. During a quote, or while a transaction request is
 * in flight, OnMarketPriceChanged keeps showing the existing spread texts instead of new prices.
 * UpdateState switches the price subscription off while quoting or after a failed or rejected
 * quote, and reloads Quantity when the row returns to Idle or ConfirmedIdle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extentions;
using FenvaRex.Mobile.Core.Enums.QuickTrade;
using FenvaRex.Mobile.Core.Exceptions;
using FenvaRex.Mobile.Core.Extensions.Base;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.Models.FormattedText.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces;
using FenvaRex.Mobile.Core.Property.Interfaces;
using FenvaRex.Mobile.Core.Services.NIGO.Interface;
using FenvaRex.Mobile.Core.Streaming.SubscriptionRequestBuilders;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Constants.Localization;
using FenvaRex.Mobile.Core.Favourites.Base;
using FenvaRex.Mobile.Core.Language;
using FenvaRex.Mobile.Core.Navigation;
using FenvaRex.Mobile.Core.PresentationObjects.Accounts.Authorization.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market;
using FenvaRex.Mobile.Core.PresentationObjects.Pricing;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Trade.Interfaces;
using FenvaRex.Mobile.Core.Services.Managers.DialogHost.Interfaces;
using FenvaRex.Mobile.Core.Services.Managers.Pricing.Interfaces;
using FenvaRex.Mobile.Core.Services.Pricing.Interfaces;
using FenvaRex.Mobile.Core.Services.Restful.TradingAccounts.Interfaces;
using FenvaRex.Mobile.Core.Services.Router.Common.Interfaces;
using FenvaRex.Mobile.Core.Services.Router.Interfaces;
using FenvaRex.Mobile.Core.Services.Styling.Interfaces;
using SOLRIRO.Charts.Contracts.Restful.Converters.Interfaces;
using FenvaRex.Mobile.Core.ViewModels.Market.Watchlist;
using MvvmCross.Commands;
using SOLRIRO.FenvaRex.Adapter.Providers.Interfaces;
using SOLRIRO.FenvaRex.Domain.Attributes.Base.Messaging.Sender.Interfaces;
using SOLRIRO.Spotlight.Enums;

namespace SOLRIRO.Watchlists.Application.PresentationObjects
{
    public class QuickTradeMarketPO : WatchlistMarketPO,
                                      IQuickTradeMarketPO,
                                      IQuickTradeTransactionSubmitProperties
    {
        #region fields

        /// <summary>
        /// The single service behind the forwarded commands and cancel methods. Every quick-trade
        /// button on this row acts through this instance.
        /// </summary>
        private readonly IQuickTradeService quickTradeService;
        private readonly IApplicationNavigator navigator;

        #endregion

        #region properties

        #region comands

        /// <summary>
        /// Copied once in the constructor. It is replaced by NigoServiceOnContractChanged whenever
        /// the NIGO contract changes.
        /// </summary>
        public IMvxCommand ShowNIGOMessageCommand { get; private set; }

        /// <summary>
        /// This and the following command properties read from the service on every access. If the
        /// service replaces a command, the row exposes the new one, unlike the seven commands
        /// copied in AttachCommands.
        /// </summary>
        public IMvxCommand BuyCommand => quickTradeService.BuyCommand;

        public IMvxCommand SellCommand => quickTradeService.SellCommand;

        public IMvxCommand AbortTransactionCommand => quickTradeService.AbortTransactionCommand;

        public IMvxCommand ConfirmTransactionCommand => quickTradeService.ConfirmTransactionCommand;

        public IMvxCommand QuickTradeAgainCommand => quickTradeService.QuickTradeAgainCommand;

        public IMvxCommand QuotingQuoteNowCommand => quickTradeService.QuotingQuoteNowCommand;

        public IMvxCommand AwaitingFillAbortTransactionCommand => quickTradeService.AwaitingFillAbortTransactionCommand;

        public IMvxCommand AwaitingFillStopAndLimitsCommand => quickTradeService.AwaitingFillStopAndLimitsCommand;

        public IMvxCommand ConfirmedIdleChartingCommand => quickTradeService.ConfirmedIdleChartingCommand;

        public IMvxCommand ConfirmedIdleReviewStopLimitCommand => quickTradeService.ConfirmedIdleReviewStopLimitCommand;

        public IMvxCommand QuickTradeErrorDetailsCommand => quickTradeService.QuickTradeErrorDetailsCommand;

        #endregion

        #region properties

        public FormattedText ConfirmationDirectionAndName { get; set; }

        public FormattedText ConfirmationQuantityAndPrice { get; set; }

        public FormattedText ResultDetailsText { get; set; }

        public FormattedText QuoteDirectionQuantityAndPrice { get; set; }

        public string TransactionResultTitle { get; set; }

        public bool IsTransactionInProgress { get; set; }

        public ITradeErrorPO TradeError { get; set; }

        /// <summary>
        /// Part of the condition in OnMarketPriceChanged. UpdateState compares against it to ignore
        /// a repeated state but does not assign it itself.
        /// </summary>
        public QuickTransactionState TransactionState { get; set; }

        public bool IsQuickTradingEnabled { get; set; }

        public Direction SelectedDirection { get; set; }

        /// <summary>
        /// Reloaded from the service's PrepareParms when UpdateState moves to Idle or
        /// ConfirmedIdle.
        /// </summary>
        public decimal Quantity { get; set; }

        public QuoteChange Quote { get; set; }

        public string QuoteExpirationTime { get; set; }

        public bool IsQuotingInProgress { get; set; }

        /// <summary>
        /// Together with TransactionState, this decides whether price updates are frozen and
        /// whether ConfirmedIdle refreshes the price label styles.
        /// </summary>
        public bool IsRequestSent { get; set; }

        /// <summary>
        /// Helpers for quote ui logic
        /// </summary>
        public QuoteStatus QuoteCurrentStatus { get; set; }

        #endregion

        #endregion

        #region constructor

        /// <summary>
        /// Every dependency except quickTradeService is passed to the base. The navigator is also
        /// kept locally for the error dialog in Subscribe.
        /// </summary>
        public QuickTradeMarketPO(IStyleProvider rapidStyleProvider,
                                  ISpecialsService specialsService,
                                  QuickTradeSubscriptionRequestBuilder subsRequestBuilder,
                                  ITradingAccountDto tradingAccountDto,
                                  IAuthStateHolder authState,
                                  IMarketPricingManager pricingManager,
                                  IMarketFavouritesInfo favouritesInfo,
                                  IIntermediateMarketDataConverter intermediateMarketDataConverter,
                                  ILanguageService languageService,
                                  IStyleProvider badgeStyleProvider,
                                  IStyleProvider nigoBadgeStyleProvider,
                                  ITimeSeriesConverter timeSeriesConverter,
                                  IPriceLabelFormatter priceLabelFormatter,
                                  IAccountInformation accountInformation,
                                  IApplicationNavigator navigator,
                                  QuickTradeService quickTradeService,
                                  IMarketFavouriteByIdProvider assetLookupAccessor,
                                  INigoMessageService nigoMessageService)
            : base(rapidStyleProvider,
                   specialsService,
                   subsRequestBuilder,
                   tradingAccountDto,
                   authState,
                   pricingManager,
                   favouritesInfo,
                   intermediateMarketDataConverter,
                   languageService,
                   badgeStyleProvider,
                   nigoBadgeStyleProvider,
                   timeSeriesConverter,
                   priceLabelFormatter,
                   accountInformation,
                   navigator,
                   assetLookupAccessor,
                   nigoMessageService)
        {
            this.navigator = navigator;
            this.quickTradeService = quickTradeService;

            // This takes the current command once. Later contract changes are picked up only while
            // subscribed, through the ContractChanged handler.
            ShowNIGOMessageCommand = nigoService.ShowNIGOMessageCommand;

            // A null quickTradeService makes this throw, so construction fails instead of leaving
            // the commands unset.
            AttachCommands(quickTradeService);
        }

        #endregion

        #region methods

        #region public

        public void CancelOtherRequests()
        {
            quickTradeService.CancelOtherRequests();
        }

        public void CancelFailedTransaction()
        {
            quickTradeService.CancelFailedTransaction();
        }

        public void CancelQuote()
        {
            quickTradeService.CancelQuote();
        }

        /// <summary>
        /// The handler added here must be matched by Unsubscribe. Subscribing twice without
        /// unsubscribing attaches it twice, so each contract change rebinds twice.
        /// </summary>
        public override void Subscribe()
        {
            base.Subscribe();

            nigoService.ContractChanged += NigoServiceOnContractChanged;

            try
            {
                // The special price label is added for non-tradable markets and for stock types
                // equal to the OTC trade code, ignoring case. A null StockType throws here, and
                // the catch block turns that into a non-critical dialog.
                if (MarketStatus == MarketStatus.NotTradable || StockType.Equals(MarketStock.OTCTrade.Code, StringComparison.InvariantCultureIgnoreCase))
                {
                    AddPriceLabel(MarketDetailStyledText);
                }
            }
            catch (Exception exception)
            {
                // A failure in the label step is shown to the user but does not stop the preview
                // update below.
                navigator.PushNonCriticalErrorDialog(exception);
            }

            // The returned task is discarded, so Subscribe returns without waiting for the preview
            // to finish.
            _ = quickTradeService.UpdatePreviewInfo();
        }

        /// <summary>
        /// The base is unsubscribed before the handler is detached, reversing the order used in
        /// Subscribe.
        /// </summary>
        public override void Unsubscribe()
        {
            base.Unsubscribe();

            nigoService.ContractChanged -= NigoServiceOnContractChanged;
        }

        #endregion

        #region overriden protected

        /// <summary>
        /// Empty price changes are dropped. The displayed prices are frozen while quoting, or while
        /// the state is neither None nor ConfirmedIdle and either a request has been sent or the
        /// service is dealing from a static price. A null PrepareParms counts as not dealing from a
        /// static price. For example, Idle with IsRequestSent false updates normally, while Idle
        /// with IsRequestSent true keeps the current spread.
        /// </summary>
        protected override void OnMarketPriceChanged(MarketPrice change)
        {
            if (change.IsEmpty)
                return;

            if (IsQuotingInProgress 
                || (TransactionState != QuickTransactionState.None && TransactionState != QuickTransactionState.ConfirmedIdle && IsRequestSent)
                || (TransactionState != QuickTransactionState.None && TransactionState != QuickTransactionState.ConfirmedIdle && quickTradeService.PrepareParms?.IamDealingFromStaticPrice == true))
            {
                // Bids and Offers are re-set from the existing spread texts instead of being
                // recomputed from the incoming change.
                Bids = SellSpreadStyledText;
                Offers = BuySpreadStyledText;
            }
            else
            {
                base.OnMarketPriceChanged(change);
            }
        }

        #endregion

        #region private

        /// <summary>
        /// Builds the label from the trading account's market specials and appends it through
        /// AddRangeIfNotEmpty.
        /// </summary>
        private void AddPriceLabel(List<IStyledTextBase> styledTexts)
        {
            var specialLabelStyledText = priceLabelFormatter.CreateLabelStyledText(TradingAccount.MarketSpecials);
            styledTexts.AddRangeIfNotEmpty(specialLabelStyledText);
        }

        /// <summary>
        /// Only these seven commands are copied as a one-time snapshot from the holder. Changes the
        /// holder makes to them later are not seen by this row.
        /// </summary>
        private void AttachCommands(IQuickTradeMarketCommandsHolder commandsHolder)
        {
            if (commandsHolder == null)
            {
                throw CommonExceptions.ParameterNull(nameof(commandsHolder));
            }

            QuickTradeCommand = commandsHolder.QuickTradeCommand;
            FavoriteCommand = commandsHolder.FavoriteCommand;
            WatchlistCommand = commandsHolder.WatchlistCommand;
            MarketDetailsCommand = commandsHolder.MarketDetailsCommand;
            ViewOrderCommand = commandsHolder.ViewOrderCommand;
            BuyAndTradeCommand = commandsHolder.BuyAndTradeCommand;
            SellAndTradeCommand = commandsHolder.SellAndTradeCommand;
        }

        /// <summary>
        /// A repeated state returns at once. Quoting, QuoteFailed and QuoteRejected turn the price
        /// subscription off, and every other state turns it on. When the subscription is turned on
        /// and a Quote is held, that quote is replayed through OnMarketPriceChanged. Because
        /// TransactionState has not been changed at that point, the freeze check sees the previous
        /// state, not the new one.
        /// </summary>
        private void UpdateState(QuickTransactionState state)
        {
            if (state == TransactionState)
            {
                return;
            }

            if (state != QuickTransactionState.Quoting)
            {
                if (state == QuickTransactionState.QuoteFailed
                    || state == QuickTransactionState.QuoteRejected)
                {
                    PriceSubscriber.IsSubscribed = false;
                }
                else
                {
                    PriceSubscriber.IsSubscribed = true;
                    if (Quote != null)
                    {
                        OnMarketPriceChanged(Quote);
                    }
                }
            }
            else
            {
                PriceSubscriber.IsSubscribed = false;
            }

            // The label styles are refreshed on ConfirmedIdle only when no request has been sent.
            if ((state == QuickTransactionState.ConfirmedIdle)
                 && !IsRequestSent)
            {
                UpdatePriceLabelStyles();
            }
            // On Idle and ConfirmedIdle, the quantity is reset from the service, which needs
            // PrepareParms to be set. If it is null, this line throws.
            if (state == QuickTransactionState.Idle
                || state == QuickTransactionState.ConfirmedIdle)
            {
                Quantity = quickTradeService.PrepareParms.Quantity;
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Rebinds the row's command to the current service command after each contract change.
        /// </summary>
        private void NigoServiceOnContractChanged(object sender, ContractChange e)
        {
            this.Bind(() => ShowNIGOMessageCommand, nigoService.ShowNIGOMessageCommand);
        }

        #endregion

        #endregion
    }
}
