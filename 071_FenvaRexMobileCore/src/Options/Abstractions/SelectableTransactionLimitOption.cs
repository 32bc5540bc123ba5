/*
 * Holds the state of one selectable transaction limit on a trade ticket. The limit can be entered
 * three ways: as a price, as a distance in points, or as a profit/loss amount. The option also
 * keeps the position's direction, quantity, order id and latest market price. Each setter of the
 * three values stores the value and then notifies the orchestrator, which the constructor creates
 * from a factory with this option as its subject. PropertyChanged is raised only when the matching
 * input is not selected, and then the option-changed event fires. SetInitialValues records the
 * baseline price, selection and order id. ToBeRemoved, ToBeCanceled and IsDirty are judged against
 * that baseline. Validate runs the assigned Validator against this object and stores the message
 * for SourceOfError in Error.
 */
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FluentValidation;
using System;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Options.Abstractions
{
    public abstract class SelectableTransactionLimitOption : SelectableTransactionOption, ISelectableTransactionLimitOption
    {
        /// <summary>
        /// Created once per option in the constructor; the price, points and profit/loss setters,
        /// Refresh, Subscribe and Unsubscribe all forward to it.
        /// </summary>
        protected readonly ITransactionLimitOptionOrchestrator Orchestrator;
        protected readonly IUserRepository UserRepository;
        /// <summary>
        /// Resolved once in the constructor from the market passed in; CurrencySymbol and
        /// PnLDecimalPlaces both read it.
        /// </summary>
        private readonly ICurrency _pnlCurrency;
        /// <summary>
        /// Baseline price written by SetInitialValues and cleared by ResetInitialValues; protected
        /// so subclasses can compare against it.
        /// </summary>
        protected decimal? InitialPriceValue;
        private decimal? _pointsValue;
        private decimal? _priceValue;
        private decimal? _profitLossValue;
        private IMarket _market;
        private Direction _direction;
        private Direction _actualDirection;
        private decimal? _quantity;
        private int? _orderId;
        private bool _guaranteed;
        private string _error;
        private decimal? _openPrice;
        private decimal? _underlyingOpenPrice;
        private decimal? _orderPrice;
        private decimal? _knockoutLevel;
        private bool _isPriceSelected;
        private bool _isPointsSelected;
        private bool _isProfitLossSelected;
        private IValidator _validator;

        public OrderApplicability OrderApplicability { get; } = OrderApplicability.OnlyPosition;

        /// <summary>
        /// Starts as MarketPrice.Uninitialized() until UpdateMarketPrice supplies a quote;
        /// KnockoutUpDownCurrentPrice reads from it.
        /// </summary>
        private MarketPrice _price = MarketPrice.Uninitialized();

        protected SelectableTransactionLimitOption(
            IMarket market,
            ICurrencyRepository currencyRepository,
            ITransactionLimitService transactionLimitService,
            ITransactionLimitOptionOrchestratorFactory orchestratorFactory,
            IAssociatedPositionsCalculator associatedPositionsCalculator,
            IUserRepository userRepository,
            IOpenPositionsPool openPositionsPool,
            IMarketPriceObserver marketPriceObserver,
            TransactionMode mode,
            string titleKey)
            : base(titleKey)
        {
            UserRepository = userRepository;

            // Assigned through the property setter, so PropertyChanged for Market and
            // MarketPrecision is raised during construction.
            Market = market;
            Mode = mode;
            _pnlCurrency = currencyRepository.FindProfitAndLossCurrency(market);

            // The orchestrator is created last, with this option as its subject, once Market, Mode
            // and the P&L currency are in place.
            Orchestrator = orchestratorFactory.Create(
                this,
                transactionLimitService,
                associatedPositionsCalculator,
                userRepository,
                openPositionsPool,
                marketPriceObserver);
        }

        public string CurrencySymbol
        {
            get { return _pnlCurrency.Symbol; }
        }

        public IMarket Market
        {
            get { return _market; }
            set
            {
                if (Equals(_market, value))
                    return;

                _market = value;
                // MarketPrecision is derived from Market, so it is re-announced whenever the
                // market changes.
                RaisePropertyChanged(() => MarketPrecision);
                RaisePropertyChanged(() => Market);
            }
        }

        public Direction Direction
        {
            get { return _direction; }
            set
            {
                if (_direction == value)
                {
                    return;
                }

                _direction = value;
                // KnockoutUpDownCurrentPrice picks the buy or sell side by Direction, so it must
                // be re-announced here.
                RaisePropertyChanged(() => KnockoutUpDownCurrentPrice);
                RaisePropertyChanged(() => Direction);
            }
        }

        public Direction ActualDirection
        {
            get { return _actualDirection; }
            set
            {
                if (_actualDirection == value)
                {
                    return;
                }

                _actualDirection = value;
                RaisePropertyChanged(() => ActualDirection);
            }
        }

        /// <summary>
        /// Unlike the other setters, there is no equality check, so assigning the same quantity
        /// still raises PropertyChanged.
        /// </summary>
        [DecimalForceSetValue]
        public decimal? Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                RaisePropertyChanged(() => Quantity);
            }
        }

        public int? OrderId
        {
            get { return _orderId; }
            set
            {
                if (_orderId == value)
                {
                    return;
                }

                _orderId = value;
                // ToBeRemoved and ToBeCanceled both test OrderId, so they are re-announced with
                // it.
                RaisePropertyChanged(() => ToBeRemoved);
                RaisePropertyChanged(() => ToBeCanceled);
                RaisePropertyChanged(() => OrderId);
            }
        }

        /// <summary>
        /// An unselected option is never filled in properly. A selected option with no price
        /// returns false without running validation. Otherwise the result comes from Validate,
        /// which also updates Error as a side effect.
        /// </summary>
        public virtual bool IsFilledInProperly
        {
            get
            {
                if (!Selected)
                    return false;

                return PriceValue.HasValue && Validate();
            }
        }

        public DateTime? ExpiryDateTime { get; }

        public bool Guaranteed
        {
            get { return _guaranteed; }
            protected set
            {
                if (_guaranteed == value)
                {
                    return;
                }

                _guaranteed = value;
                RaisePropertyChanged(() => Guaranteed);
            }
        }

        public string Error
        {
            get { return _error; }
            private set
            {
                // The ordinal comparison means only a real change in the text raises
                // PropertyChanged; null to null is treated as no change.
                if (string.Equals(_error, value, StringComparison.Ordinal))
                    return;

                _error = value;
                RaisePropertyChanged(() => Error);
            }
        }

        public TransactionMode Mode { get; }

        public int PipPointDecimalPlaces => 1;

        public int PnLDecimalPlaces => _pnlCurrency.DecimalDigits;

        public decimal? PriceValue
        {
            get { return _priceValue; }
            set
            {
                if (_priceValue == value)
                    return;

                // The order matters: the value is stored first, then the orchestrator is notified
                // even while the input has focus, then PropertyChanged (focus permitting), and
                // finally the option-changed event.
                _priceValue = value;
                Orchestrator.RaiseSubjectOnPropertyChanged(nameof(PriceValue));

                //NOTE: refresh the Alterable input only by the field does not have focus
                if (!IsPriceSelected)
                {
                    RaisePropertyChanged(() => PriceValue);
                }

                TriggerOptionChanged(nameof(PriceValue));
            }
        }

        public decimal? PointsValue
        {
            get { return _pointsValue; }
            set
            {
                if (_pointsValue == value)
                    return;

                // Follows the same sequence as PriceValue, with PropertyChanged held back while
                // IsPointsSelected is true.
                _pointsValue = value;
                Orchestrator.RaiseSubjectOnPropertyChanged(nameof(PointsValue));

                //NOTE: refresh the Alterable input only by the field does not have focus
                if (!IsPointsSelected)
                {
                    RaisePropertyChanged(() => PointsValue);
                }

                TriggerOptionChanged(nameof(PointsValue));
            }
        }

        /// <summary>
        /// Virtual so subclasses can change how the profit/loss value is stored; the base version
        /// follows the PriceValue sequence, gated by IsProfitLossSelected.
        /// </summary>
        public virtual decimal? ProfitLossValue
        {
            get { return _profitLossValue; }
            set
            {
                if (_profitLossValue == value)
                    return;

                _profitLossValue = value;
                Orchestrator.RaiseSubjectOnPropertyChanged(nameof(ProfitLossValue));

                //NOTE: refresh the Alterable input only by the field does not have focus
                if (!IsProfitLossSelected)
                {
                    RaisePropertyChanged(() => ProfitLossValue);
                }

                TriggerOptionChanged(nameof(ProfitLossValue));
            }
        }

        /// <summary>
        /// A knockout market always gives 1. Otherwise an ISpreadMarket gives its
        /// PriceDecimalPlaces, for example 2 gives 2, and any other market gives 0. Reading this
        /// with a null Market throws.
        /// </summary>
        public int MarketPrecision => Market.IsKnockout ? 1 : (Market as ISpreadMarket)?.PriceDecimalPlaces ?? 0;

        public decimal? OpenPrice
        {
            get { return _openPrice; }
            set
            {
                if (_openPrice == value)
                {
                    return;
                }

                _openPrice = value;
                RaisePropertyChanged(() => OpenPrice);
            }
        }

        public decimal? UnderlyingOpenPrice
        {
            get { return _underlyingOpenPrice; }
            set
            {
                if (_underlyingOpenPrice == value)
                {
                    return;
                }

                _underlyingOpenPrice = value;
                RaisePropertyChanged(() => UnderlyingOpenPrice);
            }
        }

        /// <summary>
        /// Buy reads the buy side of MarketPrice; any other direction reads the sell side. It is
        /// re-announced when Direction or MarketPrice changes.
        /// </summary>
        public decimal? KnockoutUpDownCurrentPrice => Direction == Direction.Buy ? MarketPrice.GetBuyPrice() : MarketPrice.GetSellPrice();

        public decimal? OrderPrice
        {
            get { return _orderPrice; }
            set
            {
                if (_orderPrice == value)
                {
                    return;
                }

                _orderPrice = value;
                RaisePropertyChanged(() => OrderPrice);
            }
        }

        public decimal? KnockoutLevel
        {
            get { return _knockoutLevel; }
            set
            {
                if (_knockoutLevel == value)
                {
                    return;
                }

                _knockoutLevel = value;
                RaisePropertyChanged(() => KnockoutLevel);
            }
        }

        /// <summary>
        /// While true, changes to PriceValue skip raising PropertyChanged for PriceValue; the two
        /// Selected flags below do the same for points and profit/loss.
        /// </summary>
        public bool IsPriceSelected
        {
            get { return _isPriceSelected; }
            set
            {
                if (_isPriceSelected == value)
                {
                    return;
                }

                _isPriceSelected = value;
                RaisePropertyChanged(() => IsPriceSelected);
            }
        }

        public bool IsPointsSelected
        {
            get { return _isPointsSelected; }
            set
            {
                if (_isPointsSelected == value)
                {
                    return;
                }

                _isPointsSelected = value;
                RaisePropertyChanged(() => IsPointsSelected);
            }
        }

        public bool IsProfitLossSelected
        {
            get { return _isProfitLossSelected; }
            set
            {
                if (_isProfitLossSelected == value)
                {
                    return;
                }

                _isProfitLossSelected = value;
                RaisePropertyChanged(() => IsProfitLossSelected);
            }
        }

        /// <summary>
        /// True only when the option started selected, is now deselected and has an existing order
        /// id, and the user is not an NFA user. Example: initially selected, OrderId 5, now
        /// unselected, non-NFA user gives true here and false for ToBeCanceled. The two are never
        /// true together, and each read fetches the user again.
        /// </summary>
        public bool ToBeRemoved => InitialIsSelectedValue && !Selected && OrderId != null && !UserRepository.GetUser().IsNfaUser;

        public bool ToBeCanceled => InitialIsSelectedValue && !Selected && OrderId != null && UserRepository.GetUser().IsNfaUser;

        /// <summary>
        /// Reports the orchestrator's own subscription state; this class keeps no flag of its own.
        /// </summary>
        public bool Subscribed => Orchestrator.Subscribed;

        protected IValidator Validator
        {
            get { return _validator; }
            set
            {
                if (Equals(_validator, value))
                    return;

                _validator = value;
                // IsFilledInProperly depends on the validator, so it is re-announced when the
                // validator changes.
                RaisePropertyChanged(() => IsFilledInProperly);
                RaisePropertyChanged(() => Validator);
            }
        }

        /// <summary>
        /// Names the property whose validation messages end up in Error; subclasses override it to
        /// report a different input.
        /// </summary>
        protected virtual string SourceOfError => nameof(PriceValue);

        protected MarketPrice MarketPrice
        {
            get { return _price; }
            private set
            {
                if (Equals(_price, value))
                    return;

                _price = value;
                RaisePropertyChanged(() => KnockoutUpDownCurrentPrice);
                RaisePropertyChanged(() => MarketPrice);
            }
        }

        /// <summary>
        /// With no validator the option counts as valid and Error is left unchanged. Otherwise the
        /// returned result reflects every rule in the validator, while Error keeps only the message
        /// GetMessage picks for SourceOfError.
        /// </summary>
        public bool Validate()
        {
            if (Validator == null)
                return true;

            var context = new ValidationContext<SelectableTransactionLimitOption>(this);
            var result = Validator.Validate(context);
            Error = result.Errors.GetMessage(SourceOfError);
            return result.IsValid;
        }

        /// <summary>
        /// The three values are cleared through their setters, so the orchestrator is notified and
        /// the option-changed event fires for each one. base.ClearValues then also deselects the
        /// option.
        /// </summary>
        public override void ClearValues()
        {
            PriceValue = null;
            PointsValue = null;
            ProfitLossValue = null;
            Error = null;

            base.ClearValues();
        }

        /// <summary>
        /// Notifies the orchestrator about PriceValue without changing it, so it can recompute from
        /// the current values.
        /// </summary>
        public void Refresh()
        {
            Orchestrator.RaiseSubjectOnPropertyChanged(nameof(PriceValue));
        }

        /// <summary>
        /// Clearing OrderId makes ToBeRemoved and ToBeCanceled false; InitialIsSelectedValue is
        /// left as it was.
        /// </summary>
        public void ResetInitialValues()
        {
            InitialPriceValue = null;
            OrderId = null;
        }

        public void UpdateMarketPrice(MarketPrice marketPrice)
        {
            MarketPrice = marketPrice;
        }

        public void Subscribe()
        {
            Orchestrator.Subscribe();
        }

        public void Unsubscribe()
        {
            Orchestrator.Unsubscribe();
        }

        /// <summary>
        /// In the chained assignments, the right-hand baseline is assigned before the visible
        /// property. So InitialIsSelectedValue already matches when Selected changes, and IsDirty
        /// ends up false after the call.
        /// </summary>
        public void SetInitialValues(Direction direction, int? orderId, decimal? price, decimal? quantity, bool isSelected)
        {
            Direction = direction;
            OrderId = orderId;
            Quantity = quantity;
            PriceValue = InitialPriceValue = price;
            Selected = InitialIsSelectedValue = isSelected;
        }

        #region IStopLimitProperties

        /// <summary>
        /// Exposes the base ShouldValidate, which the Selected setter keeps equal to Selected,
        /// through the IStopLimitProperties interface.
        /// </summary>
        bool FenvaRex.Domain.Interfaces.Validators.IStopLimitProperties.ShouldValidate => base.ShouldValidate;

        #endregion IStopLimitProperties
    }
}
