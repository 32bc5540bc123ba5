/*
 * Presentation object wrapping one IMarket for display in market lists. At construction it copies
 * the market's id and name and builds buy, sell and swipe commands. Each command forwards to the
 * matching command in a shared IMarketPOCommandsHolder, with this object as the argument. Whenever
 * OnMarketPriceChanged receives a MarketPrice, it stores the price and recomputes the buy and sell
 * label texts and price states. It then raises notifications for the prices and, when present, the
 * spread. The watchlist commands are created on first access and publish a message through the
 * messenger. Subscribe and Unsubscribe here only toggle the Subscribed flag.
 */
#region

using System;
using System.Threading.Tasks;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.EventArguments;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Application.UiLibrary.Enums;
using FenvaRex.Mobile.Core.Configurations.Resources.ViewModels;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Extensions.Other;
using FenvaRex.Mobile.Core.Factories.Other.Interfaces;
using FenvaRex.Mobile.Core.Localization;
using FenvaRex.Mobile.Core.Models.Common;
using FenvaRex.Mobile.Core.Models.Localization.Base;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction.Holders;
using FenvaRex.Mobile.Core.PresentationObjects.Market.CommandHolders.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Market.Expiries;
using FenvaRex.Mobile.Core.Utilities;
using FenvaRex.Mobile.Core.Utilities.Execution;
using FenvaRex.Mobile.Core.ViewModels.Trade.Parameters;
using FenvaRex.Mobile.Framework.MvvmCreator.DataBinding;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using JetBrains.Annotations;
using PropertyChanged;
using SOLRIRO.Shared.Abstractions.Services;
using FenvaRex.Mobile.Core.Enums.UILibrary.States.Common;
using FenvaRex.Mobile.Core.Extensions.Collections;
using FenvaRex.Mobile.Core.Services.Features.Forex;
using FenvaRex.Mobile.Core.Configurations.Parts;
using FenvaRex.Mobile.Core.ViewModels.Market;
using FenvaRex.Mobile.Core.Models.FormattedText;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Models;

#endregion

namespace FenvaRex.Mobile.Core.PresentationObjects.Market
{
    public class MarketPO : POBase, IMarketPO
    {
        /// <summary>
        /// Used only by AddToWatchlistCommand to publish MarketPOWatchlistMessage with this object.
        /// </summary>
        private readonly IMvxMessenger _messenger;
        /// <summary>
        /// Queried on every price update to pick the price-state mode passed to
        /// DefaultPriceStateLogic.
        /// </summary>
        private readonly IFeatureFlagsService _featureFlagsService;
        private readonly IFormattedTextFactory _formattedTextFactory;
        /// <summary>
        /// Receives every buy and sell command invocation, with this object as the argument.
        /// </summary>
        private readonly IMarketPOCommandsHolder _marketCommands;
        private bool _anyWatchlistAvailable;
        private TaskCompletionSource<bool> _waitForSubscriptionTaskCompletionSource;

        private bool _showSpread;

        private IMvxCommand _addToWatchlistCommand;

        private IMvxCommand _addToWatchlistSwipeMenuCommand;

        private IMvxAsyncCommand _buyButtonCommand;
        
        private IMvxAsyncCommand _buySwipeMenuCommand;
        private IMvxAsyncCommand _buyFullSwipeCommand;
        
        private IMvxAsyncCommand _sellButtonCommand;
        
        private IMvxAsyncCommand _sellSwipeMenuCommand;
        
        private IMvxAsyncCommand _sellFullSwipeCommand;
        
        /// <summary>
        /// Last price handed to OnMarketPriceChanged. UpdateBuy and UpdateSell read its fields, so
        /// they rely on a price having arrived first.
        /// </summary>
        private MarketPrice _marketPrice;

        /// <summary>
        /// Copied once from the market in the constructor; later changes on the market are not
        /// reflected in Id.
        /// </summary>
        private readonly int _id;

        /// <summary>
        /// Copied once from the market in the constructor, like _id.
        /// </summary>
        private readonly string _name;

        public decimal BuyPrice { get; }

        public decimal SellPrice { get; }

        public MarketPrice MarketPrice
        {
            get => _marketPrice;
            protected set => _marketPrice = value;
        }

        public IFormattedDecimal AdjustedSellPrice { get; }

        public IFormattedDecimal AdjustedBuyPrice { get; }

        public int Id => _id;

        public string Name => _name;

        /// <summary>
        /// [DoNotNotify] keeps the PropertyChanged weaver from raising an event when UpdateBuy
        /// assigns it.
        /// </summary>
        [DoNotNotify]
        public PriceState BuyPriceState { get; private set; } = PriceState.Default;
        [DoNotNotify]
        public PriceState SellPriceState { get; private set; } = PriceState.Default;

        /// <summary>
        /// Set and announced only in ForceUpdateMarketPrice, and only when the incoming spread is
        /// non-empty. Otherwise it keeps its previous value.
        /// </summary>
        [CanBeNull]
        [DoNotNotify]
        public string SpreadFormatted { get; protected set; }

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes.
        /// </summary>
        public bool ShowSpread
        {
            get => _showSpread;
            set
            {
                if (_showSpread != value)
                {
                    _showSpread = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Replaced on every price update by UpdateSell; [DoNotNotify] suppresses the woven change
        /// event.
        /// </summary>
        [DoNotNotify]
        public MarketPriceFormattedText SellLabelFormattedText { get; private set; }

        [DoNotNotify]
        public MarketPriceFormattedText BuyLabelFormattedText { get; private set; }

        public bool Subscribed { get; private set; }
        public MarketStatusSummary MarketStatusSummary { get; }

        /// <summary>
        /// Write-only from outside; notifies only when the assigned value differs.
        /// </summary>
        public Origin Origin
        {
            set
            {
                if (_origin != value)
                {
                    _origin = value;
                    RaisePropertyChanged();
                }
            }
        }

        public decimal DailyPriceChange { get; }
        public string DailyPointsChange { get; }
        public bool ShowChange { get; }
        public bool ShowChangeDirection { get; }

        #region Commands

        /// <summary>
        ///     Called when buy area with price is clicked
        /// </summary>
        public IMvxAsyncCommand BuyButtonCommand => _buyButtonCommand;

        /// <summary>
        ///     Called when buy Swipe button is clicked
        /// </summary>
        public IMvxAsyncCommand BuySwipeMenuCommand => _buySwipeMenuCommand;

        /// <summary>
        ///     Called when buy Swipe through is completed
        /// </summary>
        public IMvxAsyncCommand BuyFullSwipeCommand => _buyFullSwipeCommand;

        /// <summary>
        ///     Called when sell area with price is clicked
        /// </summary>
        public IMvxAsyncCommand SellButtonCommand => _sellButtonCommand;

        /// <summary>
        ///     Called when sell Swipe button is clicked
        /// </summary>
        public IMvxAsyncCommand SellSwipeMenuCommand => _sellSwipeMenuCommand;

        /// <summary>
        ///     Called when sell Swipe through is completed
        /// </summary>
        public IMvxAsyncCommand SellFullSwipeCommand => _sellFullSwipeCommand;

        public IMvxCommand SwipeStartedCommand { get; private set; }

        /// <summary>
        /// Raises PropertyChanged only on an actual change of watchlist membership.
        /// </summary>
        public bool OnWatchlist
        {
            get => _onWatchlist;
            set
            {
                if (_onWatchlist != value)
                {
                    _onWatchlist = value;
                    RaisePropertyChanged();
                }
            }
        }

        /// <summary>
        /// Created on first read with ??= and then reused. Each execution publishes a new
        /// MarketPOWatchlistMessage carrying this object.
        /// </summary>
        public IMvxCommand AddToWatchlistCommand => _addToWatchlistCommand ??= new MvxCommand(
            () => _messenger.Publish(new MarketPOWatchlistMessage(this)));

        /// <summary>
        ///     Called when "Add to watchlist" Swipe button is clicked
        /// </summary>
        public IMvxCommand AddToWatchlistSwipeMenuCommand => _addToWatchlistSwipeMenuCommand ??= new MvxCommand(AddToWatchlistCommand.Execute);

        public IMvxCommand<IMarketHolder> OpenMoreMenuCommand { get; }

        /// <summary>
        /// Notifies only when availability flips.
        /// </summary>
        public bool AnyWatchlistAvailable
        {
            get => _anyWatchlistAvailable;
            set
            {
                if (_anyWatchlistAvailable != value)
                {
                    _anyWatchlistAvailable = value;
                    RaisePropertyChanged();
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Same instance as _market, set in the constructor.
        /// </summary>
        [Obsolete("Consider to validate the your logic. Maybe do you could avoid usage of this property?")]
        public IMarket Market { get; }

        /// <summary>
        /// Has no value in this class; subclasses can override it to supply text.
        /// </summary>
        public virtual string AdditionalInfoText { get; }

        private bool _onWatchlist;

        private Origin _origin;

        private IMvxCommand _swipeStartedCommand;

        private bool _initialized;

        private readonly IMarket _market;
        private readonly string _screenName;

        /// <summary>
        /// The market must be non-null, since its Id and Name are read here. The commands built by
        /// InitializeCommands read _marketCommands when executed, not when created.
        /// </summary>
        public MarketPO(
            IMarket market,
            IMvxMessenger messenger,
            IFormattedTextFactory formattedTextFactory,
            IMarketPOCommandsHolder marketCommands,
            IFeatureFlagsService featureFlagsService)
        {
            _market = market;
            Market = market;
            _id = market.Id;
            _name = market.Name;
            _messenger = messenger;
            _featureFlagsService = featureFlagsService;
            _formattedTextFactory = formattedTextFactory;
            _marketCommands = marketCommands;
            InitializeCommands();
        }

        /// <summary>
        /// Unpacks the event arguments and routes the price message into OnMarketPriceChanged.
        /// </summary>
        private void Market_PriceChanged(object sender, MarketPriceEventArgs marketPriceEventArgs)
        {
            OnMarketPriceChanged(marketPriceEventArgs.MarketPriceMessage);
        }

        /// <summary>
        /// Subscribed has a private setter, so an override that skips base.Subscribe leaves the
        /// flag false.
        /// </summary>
        public virtual void Subscribe()
        {
            Subscribed = true;
        }

        /// <summary>
        /// Likewise, an override must call base to clear Subscribed.
        /// </summary>
        public virtual void Unsubscribe()
        {
            Subscribed = false;
        }

        /// <summary>
        /// The body is empty, so calling it changes nothing.
        /// </summary>
        [Obsolete][PublicAPI]
        public void SetAdjustmentsToPricing(decimal offerAdjustment, decimal bidAdjustment)
        {
        }

        /// <summary>
        ///     Will be called upon market price update
        /// </summary>
        protected virtual void OnMarketPriceChanged(MarketPrice marketPrice)
        {
            // Stored before the refresh because UpdateBuy, UpdateSell and the spread check all
            // read the MarketPrice property.
            MarketPrice = marketPrice;
            ForceUpdateMarketPrice();
        }

        /// <summary>
        /// Builds the sell label text without spread formatting and derives the sell price state.
        /// The last argument is true unless both the TradingDashboardV1 flag and
        /// CoreSettings.TradingDashboardV1Enabled are on. For example, with the flag on and the
        /// setting off, it passes true.
        /// </summary>
        private void UpdateSell()
        {
            var formattedText = _formattedTextFactory.CreateWithoutSpreadFormatting(MarketPrice, MarketNodeType.SellPrice);

            SellPriceState = DefaultPriceStateLogic.SellPriceState(
                Market.MarketStatus,
                MarketPrice.ShowPrice,
                MarketPrice.TradesEnabled,
                Market.Type,
                !(_featureFlagsService.FeatureIsEnabled(FeatureFlag.TradingDashboardV1) && CoreSettings.TradingDashboardV1Enabled));

            SellLabelFormattedText = formattedText;
        }

        /// <summary>
        /// Buy-side counterpart of UpdateSell: same inputs, with the buy node type and
        /// BuyPriceState.
        /// </summary>
        private void UpdateBuy()
        {
            var formattedText = _formattedTextFactory.CreateWithoutSpreadFormatting(MarketPrice, MarketNodeType.BuyPrice);

            BuyPriceState = DefaultPriceStateLogic.BuyPriceState(
                Market.MarketStatus,
                MarketPrice.ShowPrice,
                MarketPrice.TradesEnabled,
                Market.Type,
                !(_featureFlagsService.FeatureIsEnabled(FeatureFlag.TradingDashboardV1) && CoreSettings.TradingDashboardV1Enabled));

            BuyLabelFormattedText = formattedText;
        }

        /// <summary>
        /// Wraps each holder command in a local MvxAsyncCommand that passes this object. Bindings
        /// get per-market commands, while the holder's logic is shared.
        /// </summary>
        private void InitializeCommands()
        {
            _buyButtonCommand = new MvxAsyncCommand(() => _marketCommands.BuyButtonCommand.ExecuteAsync(this));
            _sellButtonCommand = new MvxAsyncCommand(() => _marketCommands.SellButtonCommand.ExecuteAsync(this));

            _buySwipeMenuCommand = new MvxAsyncCommand(() => _marketCommands.BuySwipeMenuCommand.ExecuteAsync(this));
            _buyFullSwipeCommand = new MvxAsyncCommand(() => _marketCommands.BuyFullSwipeCommand.ExecuteAsync(this));
            
            _sellSwipeMenuCommand = new MvxAsyncCommand(() => _marketCommands.SellSwipeMenuCommand.ExecuteAsync(this));
            _sellFullSwipeCommand = new MvxAsyncCommand(() => _marketCommands.SellFullSwipeCommand.ExecuteAsync(this));
        }

        /// <summary>
        /// Refreshes buy then sell state and text, then raises events for BuyPrice and SellPrice.
        /// The label texts and price states carry [DoNotNotify], so these events, plus the spread
        /// one, are the only notifications raised.
        /// </summary>
        private void ForceUpdateMarketPrice()
        {
            UpdateBuy();
            UpdateSell();
            RaisePropertyChanged(() => BuyPrice);
            RaisePropertyChanged(() => SellPrice);

            // Reads the property once into a local for the spread check and assignment.
            var price = MarketPrice;

            // A null or empty spread leaves SpreadFormatted unchanged and raises no event for it.
            if (!string.IsNullOrEmpty(price.Spread))
            {
                SpreadFormatted = price.Spread;
                RaisePropertyChanged(() => SpreadFormatted);
            }
        }
    }
}
