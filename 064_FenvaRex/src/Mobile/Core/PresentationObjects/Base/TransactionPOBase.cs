/*
 * Base presentation object for an order row. The constructor copies its values from an
 * ITransactionResultBase. Each settable property raises a change notification only when its value
 * really changes, and also notifies any computed properties that read it. Limit and Stop drive
 * LimitState, StopState, FormattedLimit and FormattedStop, and the two formatted texts are rebuilt
 * on every read. UpdateItem copies values from a newer item through the same setters. Subclasses
 * supply the details, the short texts and the subscription behaviour.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Enums.UILibrary.States;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Models.FormattedText;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.Positions.Interfaces;
using MvvmCross.ViewModels.Attributes;
using System;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Models;
using SOLRIRO.Markets.Contracts.PresentationObjects;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.PresentationObjects.Base
{
    [MvxViewModelGeneration]
    public abstract class TransactionPOBase : POBase, ITransactionPO, IMarketStatusHolder, ITransactionOptionsFormatted
    {
        /// <summary>
        /// Builds the market-name text and the guaranteed-stop wrapper.
        /// </summary>
        private readonly IFormattedTextFactory _formattedTextFactory;
        private string _displayOrderId;
        private Direction _orderDirection;
        private OrderV2Type _orderType;
        /// <summary>
        /// Starts as the empty decimal, so Quantity is not null before its first assignment.
        /// </summary>
        private IFormattedDecimal _quantity = FormattedDecimalFactory.EmptyDecimal;
        private IMarket _market;
        private string _marketName;
        private MarketStatusSummary _marketStatusSummary;
        private FormattedText _currentPriceFormatted;
        private string _orderTypeLabel;
        private DateTime _createdAt;
        private IOrder _limit;
        private IOrder _stop;
        private bool _subscribed;

        protected TransactionPOBase(
            ITransactionResultBase transactionResult,
            IFormattedTextFactory formattedTextFactory,
            IUserRoles userRoles)
        {
            // Assigned before any setter runs, because notifications raised during construction
            // may read FormattedTextMarketName, which uses this factory.
            _formattedTextFactory = formattedTextFactory;
            UserRoles = userRoles;

            Limit = transactionResult.LimitOrder;
            Stop = transactionResult.StopOrder;

            Market = transactionResult.Market;
            // transactionResult.Market is dereferenced here, so a result without a market cannot
            // be constructed.
            MarketStatusSummary = transactionResult.Market.MarketStatusSummary;
            MarketId = transactionResult.Market.Id;
            OrderId = transactionResult.OrderId;

            OrderType = transactionResult.Type;
            OrderDirection = transactionResult.Direction;
            // The direction enum's name is used as the localization key. This depends on
            // OrderDirection having been set on the line above.
            OrderTypeLabel = LocalizationProvider[OrderDirection.ToString()];
            CreatedAt = transactionResult.CreatedAt;
        }

        /// <summary>
        /// OrderId and MarketId are fixed at construction, and UpdateItem does not change them.
        /// </summary>
        public long OrderId { get; }

        public string DisplayOrderId
        {
            get => _displayOrderId;
            set
            {
                // Ordinal comparison, so only an exact character change raises a notification.
                if (string.Equals(_displayOrderId, value, StringComparison.Ordinal))
                    return;

                _displayOrderId = value;
                RaisePropertyChanged(nameof(DisplayOrderId));
            }
        }

        public Direction OrderDirection
        {
            get => _orderDirection;
            private set
            {
                if (_orderDirection == value)
                    return;

                _orderDirection = value;
                RaisePropertyChanged(nameof(OrderDirection));
            }
        }

        public OrderV2Type OrderType
        {
            get => _orderType;
            private set
            {
                if (_orderType == value)
                    return;

                _orderType = value;
                RaisePropertyChanged(nameof(OrderType));
            }
        }

        /// <summary>
        /// Changing the market also notifies FormattedTextMarketName, because that text reads
        /// Market.IsKnockout.
        /// </summary>
        protected IMarket Market
        {
            get => _market;
            set
            {
                if (Equals(_market, value))
                    return;

                _market = value;
                RaisePropertyChanged(nameof(FormattedTextMarketName));
                RaisePropertyChanged(nameof(Market));
            }
        }

        /// <summary>
        /// Not set by this constructor, so it stays null until a subclass or UpdateItem assigns it.
        /// A change also notifies FormattedTextMarketName.
        /// </summary>
        public string MarketName
        {
            get => _marketName;
            protected set
            {
                if (string.Equals(_marketName, value, StringComparison.Ordinal))
                    return;

                _marketName = value;
                RaisePropertyChanged(nameof(FormattedTextMarketName));
                RaisePropertyChanged(nameof(MarketName));
            }
        }

        public MarketId MarketId { get; }

        public MarketStatusSummary MarketStatusSummary
        {
            get => _marketStatusSummary;
            protected set
            {
                if (_marketStatusSummary == value)
                    return;

                _marketStatusSummary = value;
                RaisePropertyChanged(nameof(MarketStatusSummary));
            }
        }

        /// <summary>
        /// A new text is built on each read from the current MarketName and the knockout flag of
        /// the current Market.
        /// </summary>
        public FormattedText FormattedTextMarketName 
            => _formattedTextFactory.CreateMarketName(MarketName, Market.IsKnockout);

        public IFormattedDecimal Quantity
        {
            get => _quantity;
            protected set
            {
                if (Equals(_quantity, value))
                    return;

                _quantity = value;
                RaisePropertyChanged(nameof(Quantity));
            }
        }

        public abstract ITransactionDetails TransactionDetails { get; }

        public FormattedText CurrentPriceFormatted
        {
            get => _currentPriceFormatted;
            protected set
            {
                if (Equals(_currentPriceFormatted, value))
                    return;

                _currentPriceFormatted = value;
                RaisePropertyChanged(nameof(CurrentPriceFormatted));
            }
        }

        public string OrderTypeLabel
        {
            get => _orderTypeLabel;
            private set
            {
                if (string.Equals(_orderTypeLabel, value, StringComparison.Ordinal))
                    return;

                _orderTypeLabel = value;
                RaisePropertyChanged(nameof(OrderTypeLabel));
            }
        }

        public DateTime CreatedAt
        {
            get => _createdAt;
            protected set
            {
                if (DateTime.Equals(_createdAt, value))
                    return;

                _createdAt = value;
                RaisePropertyChanged(nameof(CreatedAt));
            }
        }

        /// <summary>
        /// Setting Limit also notifies LimitState and FormattedLimit, because both are computed
        /// from it.
        /// </summary>
        public IOrder Limit
        {
            get => _limit;
            private set
            {
                if (Equals(_limit, value))
                    return;

                _limit = value;
                RaisePropertyChanged(nameof(LimitState));
                RaisePropertyChanged(nameof(FormattedLimit));
                RaisePropertyChanged(nameof(Limit));
            }
        }

        /// <summary>
        /// Setting Stop also notifies StopState and FormattedStop for the same reason.
        /// </summary>
        public IOrder Stop
        {
            get => _stop;
            private set
            {
                if (Equals(_stop, value))
                    return;

                _stop = value;
                RaisePropertyChanged(nameof(StopState));
                RaisePropertyChanged(nameof(FormattedStop));
                RaisePropertyChanged(nameof(Stop));
            }
        }

        /// <summary>
        /// Enabled only when Limit, its TriggerPrice and that price's FormattedValue are all
        /// non-null. For example, a Limit whose TriggerPrice is null counts as Disabled.
        /// </summary>
        public LimitStopState LimitState => Limit?.TriggerPrice?.FormattedValue != null
            ? LimitStopState.Enabled
            : LimitStopState.Disabled;

        public LimitStopState StopState => Stop?.TriggerPrice?.FormattedValue != null
            ? LimitStopState.Enabled
            : LimitStopState.Disabled;

        public abstract string LimitShortText { get; }

        public abstract string StopShortText { get; }

        public FormattedText FormattedLimit => GetTakeProfitFormattedText();

        public FormattedText FormattedStop => GetStopLossFormattedText();

        public bool Subscribed
        {
            get => _subscribed;
            protected set
            {
                if (_subscribed == value)
                    return;

                _subscribed = value;
                RaisePropertyChanged(nameof(Subscribed));
            }
        }

        protected IUserRoles UserRoles { get; }

        /// <summary>
        /// Values pass through the setters, so only properties that actually differ raise
        /// notifications. newItem must also implement IMarketProperties and IMarketStatusHolder, or
        /// a cast fails. Market, MarketId, OrderId and CreatedAt are not copied.
        /// </summary>
        public virtual void UpdateItem(ITransactionPO newItem, bool tryResubscribe = true)
        {
            OrderDirection = newItem.OrderDirection;
            MarketName = ((IMarketProperties)newItem).MarketName;
            Quantity = newItem.Quantity;
            DisplayOrderId = newItem.DisplayOrderId;
            OrderType = newItem.OrderType;
            OrderTypeLabel = newItem.OrderTypeLabel;
            Limit = newItem.Limit;
            Stop = newItem.Stop;
            MarketStatusSummary = ((IMarketStatusHolder)newItem).MarketStatusSummary;
        }

        /// <summary>
        /// The details take the current OrderTypeLabel and OrderDirection, together with the
        /// quantity, price and type label supplied by the subclass.
        /// </summary>
        protected ITransactionDetails CreateTransactionDetails(
            IFormattedDecimal quantity,
            IFormattedDecimal price,
            string orderStopLimitTypeLabel) =>
            new TransactionDetails(
                OrderTypeLabel,
                OrderDirection,
                quantity,
                price,
                orderStopLimitTypeLabel);

        public abstract void Subscribe();

        public abstract void Unsubscribe();

        /// <summary>
        /// A disabled limit shows the localized "NotSet" text. The state is passed as an int in
        /// both branches, so the style can tell enabled from disabled.
        /// </summary>
        private FormattedText GetTakeProfitFormattedText()
        {
            if (LimitState == LimitStopState.Disabled)
                return LocalizationProvider["NotSet"].ToFormattedText(
                    LabelStyle.OrderTypeOrDirection,
                    (int)LimitState);

            // TriggerPrice is non-null here because LimitState already checked it.
            return Limit.TriggerPrice
                .GetFormattedTextWithSuperscript(
                    LabelStyle.OrderTypeOrDirection,
                    null, (int)LimitState);
        }

        private FormattedText GetStopLossFormattedText()
        {
            if (StopState == LimitStopState.Disabled)
                return LocalizationProvider["NotSet"].ToFormattedText(
                    LabelStyle.OrderTypeOrDirection,
                    (int)StopState);

            var stop = Stop.TriggerPrice
                .GetFormattedTextWithSuperscript(
                    LabelStyle.OrderTypeOrDirection,
                    null, (int)StopState);

            // A guaranteed stop wraps the price text with the localized guaranteed short label.
            // Any other stop returns the price text alone.
            return Stop.IsGuaranteed
                ? _formattedTextFactory.CreateGuaranteedTakeProfitStopLoss(
                    LocalizationProvider["GuaranteedShortKey"],
                    stop,
                    LabelStyle.OrderTypeOrDirection)
                : stop;
        }
    }
}
