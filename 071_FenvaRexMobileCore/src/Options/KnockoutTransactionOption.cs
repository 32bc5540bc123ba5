/*
 * Holds the values of a knockout order for binding. Most of its settable values raise a change
 * notification only when the new value differs from the old one. Several members are fixed:
 * applicability is GoodTillCancelled, the trigger calculation type is KnockoutLevel, Guaranteed
 * and IsDirty are both true, and TriggerPrice and ExpiryDateTime are never assigned, so they stay
 * null. SetInitialValues is the only path that fills the values with private setters.
 */
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Options.Abstractions;
using FenvaRex.Mobile.Core.Options.Interfaces;
using MvvmCross;
using System;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;

namespace FenvaRex.Mobile.Core.Options
{
    public class KnockoutTransactionOption : TransactionOption, IKnockoutTransactionOption, IStopLimitProperties
    {
        #region Fields

        private decimal? _triggerLevelCalculationValue;
        private int? _orderId;
        private decimal? _priceValue;
        private Direction _direction;
        private decimal? _knockoutLevel;
        private decimal? _quantity;
        private IMarket _market;
        private decimal? _orderPrice;

        #endregion

        #region Public Properties

        public OrderApplicability OrderApplicability { get; } = OrderApplicability.GoodTillCancelled;

        /// <summary>
        /// The base receives the "KnockoutLevel" key and null as its second argument, the same slot
        /// where the hedging option passes a description key.
        /// </summary>
        public KnockoutTransactionOption() : base("KnockoutLevel", null)
        {
            
        }

        public TriggerLevelCalculationType TriggerLevelCalculationType
            => TriggerLevelCalculationType.KnockoutLevel;

        public bool Guaranteed => true;

        public decimal? TriggerLevelCalculationValue
        {
            get => _triggerLevelCalculationValue;
            // This setter is private, so only SetInitialValues writes the value from outside the
            // property.
            private set
            {
                if (_triggerLevelCalculationValue == value)
                {
                    return;
                }

                _triggerLevelCalculationValue = value;
                this.RaisePropertyChanged("TriggerLevelCalculationValue");
            }
        }

        public decimal? TriggerPrice { get; }

        public int? OrderId
        {
            get => _orderId;
            // The setter is private and is written only by SetInitialValues, which fills the order
            // identifier when the option describes an existing order.
            private set
            {
                if (_orderId == value)
                {
                    return;
                }

                _orderId = value;
                this.RaisePropertyChanged("OrderId");
            }
        }

        public decimal? PriceValue
        {
            get => _priceValue;
            set
            {
                if (_priceValue == value)
                {
                    return;
                }

                _priceValue = value;
                this.RaisePropertyChanged("PriceValue");
            }
        }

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
                this.RaisePropertyChanged(() => Direction);
            }
        }

        public DateTime? ExpiryDateTime { get; }

        public decimal? KnockoutLevel
        {
            get => _knockoutLevel;
            set
            {
                if (_knockoutLevel == value)
                {
                    return;
                }

                _knockoutLevel = value;
                this.RaisePropertyChanged("KnockoutLevel");
            }
        }

        /// <summary>
        /// Unlike the other setters, this one has no equality check, so every assignment raises a
        /// notification, even when the value is the same.
        /// </summary>
        [DecimalForceSetValue]
        public decimal? Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                this.RaisePropertyChanged(() => Quantity);
            }
        }

        /// <summary>
        /// Always reports changes, so consumers comparing dirtiness treat this option as modified
        /// no matter what its values are.
        /// </summary>
        public bool IsDirty => true;

        public IMarket Market
        {
            get => _market;
            set
            {
                // Equals is used here instead of ==, so any equality the market type defines
                // decides whether the notification is skipped.
                if (Equals(_market, value))
                {
                    return;
                }

                _market = value;
                this.RaisePropertyChanged(() => Market);
            }
        }

        public decimal? OrderPrice
        {
            get => _orderPrice;
            set
            {
                if (_orderPrice == value)
                {
                    return;
                }

                _orderPrice = value;
                this.RaisePropertyChanged("OrderPrice");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each property is assigned through its setter, so each value that changes raises its own
        /// notification in the order shown, and Market is notified last.
        /// </summary>
        public void SetInitialValues(IMarket market, Direction direction, int? orderId, decimal? quantity,
            decimal? triggerLevelCalculationValue)
        {
            TriggerLevelCalculationValue = triggerLevelCalculationValue;
            Direction = direction;
            Quantity = quantity;
            OrderId = orderId;
            Market = market;
        }

        /// <summary>
        /// The explicit interface member exposes the protected base flag through
        /// IStopLossProperties without adding a public member.
        /// </summary>
        bool IStopLimitProperties.ShouldValidate => base.ShouldValidate;

        #endregion
    }
}
