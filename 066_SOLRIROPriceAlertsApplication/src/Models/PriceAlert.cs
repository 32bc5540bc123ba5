/*
 * Models one live price alert that tracks its market's price and reports each property change
 * through PropertyChanged. Attaching the first handler subscribes to price changes for the market
 * and to changes for the alert id, and removing the last handler disposes both subscriptions. Each
 * incoming price takes the offer for buy alerts and the bid otherwise. From that price it sets the
 * current price, the distance to the fill rate and the direction in which both moved. Editable
 * fields come from the constructor or from an AlertStateChange, and every setter skips
 * notification when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.ChangesNotifications;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Interfaces;
using FenvaRex.Domain.Interfaces.Observers;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Calculators;
using FenvaRex.Domain.Models;
using SOLRIRO.PriceAlerts.Application.Enums;
using SOLRIRO.Shared.Abstractions.Factories;
using SOLRIRO.PriceAlerts.Application.Models.Interfaces;

namespace SOLRIRO.PriceAlerts.Application.Models
{
    public class PriceAlert : IPriceAlert
    {
        /// <summary>
        /// Used only to hold a subscription for this alert's id while handlers are attached; its
        /// updates are ignored.
        /// </summary>
        private readonly IChangesObserver<PriceAlertChange> _changesObserver;
        private readonly IChangesObserver<PriceChange> _priceChangeObserver;
        private readonly IFormattedDecimalFactory _formattedDecimalFactory;
        private readonly IDistanceAwayCalculator _distanceAwayCalculator;
        private readonly IValueDirectionCalculator _valueDirectionCalculator;

        private string _emailAddress;
        /// <summary>
        /// Holds the previous raw distance so DistanceMoved can be worked out. It starts at zero,
        /// so the first price update compares against zero.
        /// </summary>
        private decimal _currentDistance;
        private IFormattedDecimal _distance;
        private DateTime? _expiryDate;
        private Direction _direction;
        private ValueMoved _priceMoved;
        private ValueMoved _distanceMoved;
        private AlertExpiry _expiry;
        private AlertCriterion _criterion;
        private IFormattedDecimal _fillRate;
        private IFormattedDecimal _currentPrice;
        private IFormattedDecimal _marketBuyPrice;
        private IFormattedDecimal _marketSellPrice;
        private AlertNotificationMethod? _notificationMethod;
        /// <summary>
        /// Backing delegate for the custom PropertyChanged accessors; whether it is null decides
        /// whether the alert keeps its subscriptions.
        /// </summary>
        private PropertyChangedEventHandler _explicitPropertyChanged;

        /// <summary>
        /// Both subscriptions are set together in ListenForChanges and cleared together in
        /// StopListening; null means the alert is not listening.
        /// </summary>
        private IDisposable _marketChangesSubscription;
        private IDisposable _alertChangesSubscription;

        public PriceAlert(
            IChangesObserver<PriceAlertChange> changesObserver,
            IChangesObserver<PriceChange> priceChangeObserver,
            int alertId,
            IMarket market,
            Direction direction,
            AlertCriterion criterion,
            IFormattedDecimal fillRate,
            AlertExpiry expiry,
            DateTime? expiryDate,
            string emailAddress,
            AlertNotificationMethod? notificationMethod,
            IFormattedDecimalFactory formattedDecimalFactory,
            IDistanceAwayCalculator distanceAwayCalculator)
        {
            _changesObserver = changesObserver;
            _priceChangeObserver = priceChangeObserver;
            _formattedDecimalFactory = formattedDecimalFactory;
            _distanceAwayCalculator = distanceAwayCalculator;

            AlertId = alertId;
            Market = market;
            Direction = direction;
            Criterion = criterion;
            FillRate = fillRate;
            Expiry = expiry;
            ExpiryDate = expiryDate;
            EmailAddress = emailAddress;
            NotificationMethod = notificationMethod;
            // Distance starts empty and is only filled in below, when the market can give an
            // initial price for this direction.
            Distance = FormattedDecimal.Empty;

            _valueDirectionCalculator = new ValueDirectionCalculator();

            // CalculateDistanceValue reads FillRate.Value, so this relies on the fill rate
            // assigned above.
            if (Market.TryGetInitialPrice(Direction, out var price))
            {
                Distance = CalculateDistanceValue(price);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Only the first handler opens subscriptions and later handlers reuse them, so the
                // market is subscribed once per alert however many listeners there are.
                _explicitPropertyChanged += value;
                if (_marketChangesSubscription == null)
                    ListenForChanges();
            }
            remove
            {
                // Once the last handler is gone, both subscriptions are disposed and the alert
                // stops receiving market prices; adding a handler again resubscribes.
                _explicitPropertyChanged -= value;
                if (_explicitPropertyChanged == null)
                    StopListening();
            }
        }

        public int AlertId { get; }
        public IMarket Market { get; }

        public Direction Direction
        {
            get => _direction; 
            set
            {
                if (_direction == value)
                {
                    return;
                }
                
                _direction = value;
                OnPropertyChanged();
            }
        }

        public AlertCriterion Criterion
        {
            get => _criterion;
            set
            {
                if (_criterion == value)
                {
                    return;
                }

                _criterion = value;
                OnPropertyChanged();
            }
        }

        public IFormattedDecimal FillRate
        {
            get => _fillRate;
            set
            {
                // Compared by reference, so a new instance with the same value still counts as a
                // change and recomputes Distance.
                if (ReferenceEquals(_fillRate, value))

                {
                    return;
                }

                _fillRate = value;
                // Distance follows the fill rate. With no fill rate or no current price yet, it
                // becomes empty. Otherwise it is recomputed from the current price; for example, a
                // new fill rate of 1.2100 with a current price of 1.2050 gives the calculator's
                // distance between those two values.
                Distance = _fillRate is null || CurrentPrice is null ? FormattedDecimal.Empty : CalculateDistanceValue(CurrentPrice.Value);
                OnPropertyChanged();
            }
        }

        public AlertExpiry Expiry
        {
            get => _expiry;
            set
            {
                if (_expiry == value)
                {
                    return;
                }

                _expiry = value;
                OnPropertyChanged();
            }
        }

        public DateTime? ExpiryDate
        {
            get => _expiryDate;
            set
            {
                if (_expiryDate == value)
                {
                    return;
                }

                _expiryDate = value;
                OnPropertyChanged();
            }
        }

        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                // Ordinal comparison, so a change only in letter case counts as a new address and
                // is notified.
                if (string.Equals(_emailAddress, value, StringComparison.Ordinal))
                {
                    return;
                }

                _emailAddress = value;
                OnPropertyChanged();
            }
        }

        public IFormattedDecimal CurrentPrice
        {
            get => _currentPrice;
            set
            {
                // Uses object.Equals, so the result depends on the formatted decimal's own
                // equality; going from null to null is not a change.
                if (Equals(_currentPrice, value))
                {
                    return;
                }

                _currentPrice = value;
                OnPropertyChanged();
            }
        }

        public IFormattedDecimal MarketBuyPrice
        {
            get => _marketBuyPrice;
            // Private, so only the price stream in UpdateState sets the buy price.
            private set
            {
                if (Equals(_marketBuyPrice, value))
                {
                    return;
                }

                _marketBuyPrice = value;
                OnPropertyChanged();
            }
        }

        public IFormattedDecimal MarketSellPrice
        {
            get => _marketSellPrice;
            set
            {
                if (Equals(_marketSellPrice, value))
                {
                    return;
                }

                _marketSellPrice = value;
                OnPropertyChanged();
            }
        }

        public ValueMoved PriceMoved
        {
            get => _priceMoved;
            set
            {
                if (_priceMoved == value)
                {
                    return;
                }

                _priceMoved = value;
                OnPropertyChanged();
            }
        }

        public IFormattedDecimal Distance
        {
            get => _distance;
            set
            {
                if (Equals(_distance, value))
                {
                    return;
                }

                _distance = value;
                OnPropertyChanged();
            }
        }

        public ValueMoved DistanceMoved
        {
            get => _distanceMoved;
            set
            {
                if (_distanceMoved == value)
                {
                    return;
                }

                _distanceMoved = value;
                OnPropertyChanged();
            }
        }

        public AlertNotificationMethod? NotificationMethod
        {
            get => _notificationMethod;
            set
            {
                if (_notificationMethod == value)
                {
                    return;
                }

                _notificationMethod = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Copies the identity, market and editable fields into a new alert that shares the same
        /// observers and services. Live price state is not copied, but the constructor recomputes
        /// Distance when the market has an initial price. The copy subscribes only once a handler
        /// is attached to it.
        /// </summary>
        public IPriceAlert Clone()
        {
            return new PriceAlert(_changesObserver, _priceChangeObserver, AlertId, Market, Direction, Criterion, FillRate,
                Expiry, ExpiryDate, EmailAddress, NotificationMethod, _formattedDecimalFactory, _distanceAwayCalculator);
        }

        /// <summary>
        /// Applies an alert state change field by field; each setter notifies only when its value
        /// differs.
        /// </summary>
        public void UpdateState(AlertStateChange change)
        {
            Direction = change.Direction;
            Criterion = change.Criterion;
            // The fill rate arrives as a raw decimal and is formatted with the market's price
            // precision and fractional pip position. Assigning it recomputes Distance from the
            // current price.
            FillRate = _formattedDecimalFactory.CreatePrice(change.FillRate, Market.GetPricePrecision(),
                Market.FractionalPipSuperscriptIndex);
            Expiry = change.Expiry;
            ExpiryDate = change.ExpiryDate;
            EmailAddress = change.EmailAddress;
            NotificationMethod = change.NotificationMethod;
        }

        /// <summary>
        /// Raises the event only to handlers attached through the custom event; CallerMemberName
        /// supplies the name of the property whose setter called it.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            _explicitPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ListenForChanges()
        {
            // The price observer is subscribed with the market id converted to int.
            _marketChangesSubscription =
                _priceChangeObserver.SubscribeFor((int)Market.Id, OnMarketPriceChanged);

            // This subscription exists only to hold on to this alert id; EmptyHandler ignores
            // every update.
            _alertChangesSubscription = 
                _changesObserver.SubscribeFor(AlertId, EmptyHandler);
        }

        private void StopListening()
        {
            // Each subscription is disposed and then set to null, so the next first handler opens
            // fresh ones.
            _marketChangesSubscription?.Dispose();
            _marketChangesSubscription = null;

            _alertChangesSubscription?.Dispose();
            _alertChangesSubscription = null;
        }

        private void OnMarketPriceChanged(PriceChange priceChange)
        {
            UpdateState(priceChange);
        }

        private void UpdateState(PriceChange priceChange)
        {
            // Buy alerts follow the offer and any other direction follows the bid. For example,
            // Offer 1.2050 and Bid 1.2048 give 1.2050 for a buy alert.
            var actualValue = Direction == Direction.Buy ? priceChange.Offer : priceChange.Bid;
            var actualDistance = CalculateDistanceValue(actualValue);
            // This is computed before CurrentPrice is overwritten below, so the move compares the
            // new price with the previous one, for example 1.2050 against 1.2040. With no previous
            // price, it compares against zero.
            var priceMoved = _valueDirectionCalculator.GetValueDirection(actualValue, CurrentPrice?.Value ?? decimal.Zero);
            var distanceMoved = _valueDirectionCalculator.GetValueDirection(actualDistance.Value, _currentDistance);

            // Updated only after DistanceMoved has been computed from the old value.
            _currentDistance = actualDistance.Value;

            // Each assignment below raises its own PropertyChanged, in this order, for a single
            // price update.
            CurrentPrice = _formattedDecimalFactory.Create(actualValue, Market.GetPricePrecision(), false);
            Distance = actualDistance;
            PriceMoved = priceMoved;
            DistanceMoved = distanceMoved;
            MarketBuyPrice = _formattedDecimalFactory.Create(priceChange.Offer, Market.GetPricePrecision(), false);
            MarketSellPrice = _formattedDecimalFactory.Create(priceChange.Bid, Market.GetPricePrecision(), false);
        }

        private IFormattedDecimal CalculateDistanceValue(decimal price)
        {
            // Measures from the given price to the fill rate in points or pips, as the distance
            // calculator defines them.
            return _distanceAwayCalculator.CalculateDistanceAwayInPointsOrPips(price, FillRate.Value);
        }

        private void EmptyHandler(PriceAlertChange e)
        {
            // To keep change notifications alive
        }
    }
}
