/*
 * Presents one order as a bindable item. The constructor derives the display values from the
 * IOrder. Setters raise change notifications only when the value differs. Subscribe attaches to
 * the price stream of the order's market, and each tick updates the market, the current price text
 * and the distance text in place. UpdateItem copies state from a newer item, dropping the
 * subscription first and restoring it only if one existed before. Changing Order or TriggerPrice
 * also notifies TransactionDetails and OrderDescription, which are rebuilt on every read.
 */
using System;
using MvvmCross.Commands;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Factories;
using SOLRIRO.Markets.Contracts.Services;
using FenvaRex.Mobile.Core.Enums.UILibrary.Styles;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Other;
using FenvaRex.Mobile.Core.Factories.Other.Interfaces;
using FenvaRex.Mobile.Core.Models.FormattedText;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using FenvaRex.Mobile.Core.PresentationObjects.Abstraction;
using FenvaRex.Mobile.Core.PresentationObjects.Base;
using SOLRIRO.Shared.Abstractions.Factories;

namespace FenvaRex.Mobile.Core.PresentationObjects
{
    public class OrderPO : TransactionPOBase, IOrderPO
    {
        private readonly IOrderDetailsFormattedTextFactory _orderDetailsFormattedTextFactory;
        private readonly IMarketPriceObserver _marketPriceObserver;
        private readonly string _distanceLabel;
        private IDisposable _marketPriceSubscription;

        private FormattedText _remainingQuantity;
        private DistanceFormattedText _distance;
        private IFormattedDecimal _triggerPrice;

        private IMvxCommand<IOrder> _cancelOrderCommand;
        private IMvxCommand<IMarket> _openMoreMenuCommand;
        private IMvxCommand<IPOBase> _editOrderCommand;
        private IMvxCommand _swipeStartedCommand;

        private IOrder _order;

        public OrderPO(IOrder order,
                       IFormattedTextFactory formattedTextFactory,
                       IOrderDetailsFormattedTextFactory orderDetailsFormattedTextFactory,
                       IUserRoles userRoles,
                       IMarketPriceObserver marketPriceObserver)
            : base(order, formattedTextFactory, userRoles)
        {
            _orderDetailsFormattedTextFactory = orderDetailsFormattedTextFactory;
            _marketPriceObserver = marketPriceObserver;

            Order = order;

            MarketName = Order.Market.Name;
            // The original quantity is preferred, so a partly filled order still shows its full
            // size; the current quantity is the fallback when no original is known.
            Quantity = Order.OriginalQuantity ?? Order.Quantity;
            // Only an order on a DMA market that also implements IDMAOrder shows its client order
            // id; every other order shows OrderId as text.
            DisplayOrderId = Order.Market.IsDMA && Order is IDMAOrder dmaOrder ? dmaOrder.ClientOrderId : OrderId.ToString();
            TriggerPrice = Order.TriggerPrice;

            _distanceLabel = Market.IsForexMarket()
                            ? LocalizationProvider.GetText("FxMarketAway")
                            : LocalizationProvider.GetText("NonFxMarketAway");

            // Before the first price tick, both the placeholder and the distance value hold the
            // localized waiting text; OnMarketPriceChanged later replaces the value.
            Distance = DistanceFormattedText.CreateWithDistanceLabel(waitingForDistance: WaitingForDistance,
                                                                                 distanceLabel: _distanceLabel,
                                                                                 distance: WaitingForDistance,
                                                                                 labelStyle: LabelStyle.DistanceFromMarket);

            // Fixed at construction from the user's roles, so a later role change does not affect
            // an existing item.
            IsDistanceVisible = !userRoles.IsCashEquityUser;
            RemainingQuantity = GetRemainingQuantity(order);
        }


        public string OrderStopLimitTypeLabel
        {
            get
            {
                // Only Stop and Limit get a label; any other type yields null, and that null is
                // passed on into TransactionDetails.
                switch (OrderType)
                {
                    case OrderV2Type.Stop:
                        return LocalizationProvider["Stop"];
                    case OrderV2Type.Limit:
                        return LocalizationProvider["Limit"];

                    default:
                        return null;
                }
            }
        }

        public FormattedText RemainingQuantity
        {
            get => _remainingQuantity;
            private set
            {
                // Equality guard so bindings are not notified when the same value is assigned
                // again.
                if (Equals(_remainingQuantity, value))
                {
                    return;
                }

                _remainingQuantity = value;

                RaisePropertyChanged(() => RemainingQuantity);
            }
        }

        public DistanceFormattedText Distance
        {
            get => _distance;
            set
            {
                if (Equals(_distance, value))
                {
                    return;
                }

                _distance = value;
                
                RaisePropertyChanged(() => Distance);
            }
        }

        public bool IsDistanceVisible { get; }

        public IFormattedDecimal TriggerPrice
        {
            get => _triggerPrice;
            private set
            {
                if (Equals(_triggerPrice, value))
                    return;
                
                _triggerPrice = value;
               
                // TransactionDetails and OrderDescription are computed from TriggerPrice, so their
                // bindings must refresh with it.
                RaisePropertyChanged(() => TransactionDetails);
                RaisePropertyChanged(() => OrderDescription);
                RaisePropertyChanged(() => TriggerPrice);
            }
        }

        /// <summary>
        /// Built anew on every read from the current order, trigger price and type label;
        /// OrderDescription in turn formats this result.
        /// </summary>
        public override ITransactionDetails TransactionDetails => CreateTransactionDetails(Order.OriginalQuantity ?? Quantity, TriggerPrice, OrderStopLimitTypeLabel);

        public IMvxCommand<IOrder> CancelOrderCommand
        {
            get => _cancelOrderCommand;
            set
            {
                if (Equals(_cancelOrderCommand, value))
                {
                    return;
                }

                _cancelOrderCommand = value;
                RaisePropertyChanged(() => CancelOrderCommand);
            }
        }

        public IMvxCommand<IMarket> OpenMoreMenuCommand
        {
            get => _openMoreMenuCommand;
            set
            {
                if (Equals(_openMoreMenuCommand, value))
                {
                    return;
                }

                _openMoreMenuCommand = value;
                RaisePropertyChanged(() => OpenMoreMenuCommand);
            }
        }

        public IMvxCommand<IPOBase> EditOrderCommand
        {
            get => _editOrderCommand;
            set
            {
                if (Equals(_editOrderCommand, value))
                {
                    return;
                }

                _editOrderCommand = value;
                RaisePropertyChanged(() => EditOrderCommand);
            }
        }

        public IMvxCommand SwipeStartedCommand
        {
            get => _swipeStartedCommand;
            set
            {
                if (Equals(_swipeStartedCommand, value))
                {
                    return;
                }

                _swipeStartedCommand = value;
                RaisePropertyChanged(() => SwipeStartedCommand);
            }
        }

        public override string StopShortText => LocalizationProvider["StopLossShortLabel"];
         
        public override string LimitShortText => LocalizationProvider["TakeProfitShortLabel"];

        public FormattedText OrderDescription => _orderDetailsFormattedTextFactory.GetOrderDescription(TransactionDetails, OrderType);

        /// <summary>
        /// Hidden for DMA markets, crypto markets and cash equity users; all three conditions must
        /// fail for it to show.
        /// </summary>
        public bool IsTakeProfitAndStopLossVisible => !Market.IsDMA && !Market.IsCryptoMarket() && !UserRoles.IsCashEquityUser;

        private string WaitingForDistance => LocalizationProvider["Waiting"];

        public IOrder Order
        {
            get => _order;
            private set
            {
                if (Equals(_order, value))
                    return;

                _order = value;

                RaisePropertyChanged(() => TransactionDetails);
                RaisePropertyChanged(() => OrderDescription);
                RaisePropertyChanged(() => Order);
            }
        }

        public override void UpdateItem(ITransactionPO newItem, bool tryResubscribe = true)
        {
            if (!(newItem is IOrderPO order))
                return;

            // Captured before Unsubscribe resets Subscribed, otherwise the resubscribe decision
            // below would always be false.
            var wasSubscribed = Subscribed;
            // Detaches from the price stream so no tick updates this item while its order and
            // values are being replaced.
            Unsubscribe();
            Order = order.Order;
            TriggerPrice = order.TriggerPrice;
            Distance = order.Distance;
            Quantity = order.Order.OriginalQuantity ?? order.Order.Quantity;
            RemainingQuantity = order.RemainingQuantity;
            base.UpdateItem(newItem);

            // Resubscribes only if the item was subscribed before and the caller allows it; for
            // example wasSubscribed true with tryResubscribe false leaves it unsubscribed.
            if (wasSubscribed & tryResubscribe)
                Subscribe();

            // Final blanket notification after all fields and the base state have been replaced.
            RaiseAllPropertiesChanged();
        }

        public override void Subscribe()
        {
            // The Subscribed flag stops a second subscription from stacking on the first; with no
            // order nothing is attached.
            if (Order != null && !Subscribed)
            {
                Subscribed = true;
                _marketPriceSubscription = _marketPriceObserver.GetMarketPriceObservable(Market.Id).Subscribe(OnMarketPriceChanged);
            }
        }

        public override void Unsubscribe()
        {
            if (Order != null)
            {
                // The null check covers the case where Subscribe never ran; with a null Order the
                // Subscribed flag is left unchanged.
                _marketPriceSubscription?.Dispose();
                Subscribed = false;
            }
        }

        /// <summary>
        /// Runs on each price tick for this market; it refreshes the shared market object, the
        /// status summary, the current price text and the distance.
        /// </summary>
        private void OnMarketPriceChanged(MarketPrice marketPrice)
        {
            Market.UpdateMarketPrice(marketPrice);
            MarketStatusSummary = marketPrice.MarketStatusSummary;       
            CurrentPriceFormatted = Order.GetCurrentPrice(marketPrice).GetFormattedTextWithSuperscript(LabelStyle.OrderPriceCurrent, marketStatusSummary: MarketStatusSummary);
            var distance = Order.CalculateDistance(marketPrice);
            // The reference comparison treats the shared empty value as "no distance yet" and
            // keeps the waiting text instead of formatting it.
            var distanceFormattedText = !ReferenceEquals(distance, FormattedDecimalFactory.EmptyDecimal) ? distance.FormattedValue : WaitingForDistance;

            // Distance is changed in place, so the property setter's equality guard would never
            // fire; the notification is therefore raised explicitly afterwards.
            Distance.UpdateDistance(formattedDistance: distanceFormattedText, distanceLabel: _distanceLabel);
            RaisePropertyChanged(nameof(Distance));
        }

        private FormattedText GetRemainingQuantity(IOrder order)
        {
            // Shown only for a partial fill: with Quantity 40 and OriginalQuantity 100 the line
            // reads the localized label followed by 40. A quantity of zero, one at or above the
            // original, or any missing value makes a lifted comparison false and returns null.
            if (order.Quantity?.Value > 0 &&
               order.Quantity?.Value < order.OriginalQuantity?.Value)
            {
                return new FormattedText(StyledTextFactory.Create(LocalizationProvider["RemainingQuantity"], LabelStyle.RemainingQuantityTitle),
                                         StyledTextFactory.Space,
                                         StyledTextFactory.Create(order.Quantity?.FormattedValue, LabelStyle.RemainingQuantityValues));
            }

            return null;
        }

        /// <summary>
        /// Explicit interface member that exposes the base class's FormattedTextMarketName through
        /// IOrderPO.
        /// </summary>
        FormattedText IOrderPO.FormattedTextMarketName => FormattedTextMarketName;
    }
}
