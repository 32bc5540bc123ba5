/*
 * Stop-loss option on top of the shared limit option. It adds a choice among normal, trailing and
 * guaranteed stop types and works out a trailing stop price from a point distance. The constructor
 * builds the set of available types from the market, the user and the mode, then resolves the
 * starting type against that set and stores the result as the default that IsDirty compares with.
 * Later changes of type, trailing points or sign-forced profit and loss raise notifications and
 * call TriggerOptionChanged, so the orchestrator and validator see the new state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaRex.Mobile.Core.Attributes;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions;
using FenvaRex.Mobile.Core.Factories.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Factories.Validators.Interfaces;
using FenvaRex.Mobile.Core.Options.Abstractions;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using MvvmCross;
using MvvmCross.Commands;
using FenvaRex.Domain.Adapter.Extensions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions.EnumExtensions;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using SOLRIRO.Markets.Contracts.Services;

namespace FenvaRex.Mobile.Core.Options
{
    public class StopLossSelectableTransactionOption 
        : SelectableTransactionLimitOption, IStopLossSelectableTransactionOption, IStopLossProperties
    {
        #region Fields

        private readonly IInterestingItemsRepository _interestingItemsRepository;
        private readonly ITransactionStopLossService _transactionStopLossService;
        /// <summary>
        /// Decided once in the constructor and read by IsGuaranteedTypeVisible when the type list
        /// is built.
        /// </summary>
        private readonly bool _isGuaranteedStopAvailable;
        private decimal? _trailingPointsValue;
        private bool _isTypeSelectionActive = true;
        /// <summary>
        /// Holds the constructor argument at first, then the type actually chosen, so IsDirty
        /// measures change from what was really applied.
        /// </summary>
        private StopLossType? _defaultStopType;
        private StopLossType _stopLossType;
        /// <summary>
        /// The trailing points value given to SetInitialValues, used both for dirtiness and to
        /// decide whether the stored price can stand in for a recalculation.
        /// </summary>
        private decimal? _initialPointsForTrailingValue;
        private Dictionary<Enum, string> _stopLossTypes;

        #endregion

        public StopLossSelectableTransactionOption(
            IMarket market, ICurrencyRepository currencyRepository,
            IInterestingItemsRepository interestingItemsRepository,
            IStopLossValidatorFactory validatorFactory,
            ITransactionStopLossService transactionStopLossService,
            ITransactionLimitOptionOrchestratorFactory orchestratorFactory,
            IAssociatedPositionsCalculator associatedPositionsCalculator, IUserRepository userRepository,
            IOpenPositionsPool openPositionsPool, IMarketPriceObserver marketPriceObserver,
            TransactionMode mode, string titleKey, StopLossType? defaultStopType)
            : base(
                market, currencyRepository, transactionStopLossService, orchestratorFactory, associatedPositionsCalculator,
                userRepository, openPositionsPool, marketPriceObserver, mode, titleKey)
        {
            // The validator gets a lambda instead of the instance, so it reads the option's live
            // state each time it validates.
            Validator = validatorFactory.Create(mode, () => this);
            _interestingItemsRepository = interestingItemsRepository;
            _transactionStopLossService = transactionStopLossService;
            this._defaultStopType = defaultStopType;
            // && binds tighter than ||, so this reads as (not an MT5 user and Trade mode) or Close
            // mode. For example, an MT5 user in Trade mode gets false, and any user in Close mode
            // gets true.
            _isGuaranteedStopAvailable = !userRepository.IsMT5UserLoggedIn() && mode == TransactionMode.Trade ||
                                          mode == TransactionMode.Close;
            // This must run before SetInitialStopType, which reads StopLossTypes.Keys, and after
            // the fields above, because AllowTrailingStop and IsGuaranteedTypeVisible read them.
            SetStopLossTypes();
            SetInitialStopType(defaultStopType);
            // The default is overwritten with the resolved type. If Guaranteed was requested but
            // is not offered, StopLossType falls back to Normal and the default becomes Normal
            // too.
            _defaultStopType = StopLossType;
        }

        #region Public Properties

        public Dictionary<Enum, string> StopLossTypes
        {
            get => _stopLossTypes;
            private set
            {
                // SetStopLossTypes always assigns a new dictionary, so this reference check lets
                // the notification through each time.
                if (Equals(_stopLossTypes, value))
                {
                    return;
                }

                _stopLossTypes = value;
                RaisePropertyChanged(() => StopLossTypes);
            }
        }

        public StopLossType StopLossType
        {
            get => _stopLossType;
            set
            {
                if (_stopLossType == value)
                    return;

                _stopLossType = value;
                this.RaisePropertyChanged(() => IsTrailingStop);
                this.RaisePropertyChanged(() => IsFilledInProperly);
                this.RaisePropertyChanged(() => SourceOfError);
                this.RaisePropertyChanged(() => IsDirty);
                this.RaisePropertyChanged(() => StopLossType);
                // Guaranteed follows the type, so choosing Guaranteed sets it true and choosing
                // any other type clears it.
                Guaranteed = value == StopLossType.Guaranteed;
                TriggerOptionChanged(nameof(StopLossType));
            }
        }

        /// <summary>
        /// A new command is built on every read. Its CanExecute reads IsTypeSelectionActive, which
        /// is why that property also raises a change notification for this command.
        /// </summary>
        public IMvxCommand<StopLossType> SwitchStopLossTypeCommand
            => new MvxCommand<StopLossType>(
                s =>
                {
                    StopLossType = s;
                    Guaranteed = s == StopLossType.Guaranteed;
                },
                s => IsTypeSelectionActive);

        public bool IsGuaranteedTypeVisible => Market.AllowGuaranteedOrders && _isGuaranteedStopAvailable;

        public bool IsTrailingStop => StopLossType == StopLossType.Trailing;

        /// <summary>
        /// Returns 1 whatever Market.IsKnockout is.
        /// </summary>
        public int DefaultPrecisionForTrailingStop => !Market.IsKnockout ? 1 : 1;

        /// <summary>
        /// A trailing stop counts as filled only when points are present, the option is selected
        /// and validation passes. Other types defer to the base rules.
        /// </summary>
        public override bool IsFilledInProperly
            => IsTrailingStop
                ? PointsForTrailingValue.HasValue && Selected && Validate()
                : base.IsFilledInProperly;

        public bool AllowTrailingStop
            => _interestingItemsRepository?.GetItemAsBool("Allow_Trailing_Stop") == true && !Market.IsKnockout;

        public bool IsTypeSelectionActive
        {
            get => _isTypeSelectionActive;
            set
            {
                if (_isTypeSelectionActive == value)
                {
                    return;
                }

                _isTypeSelectionActive = value;
                this.RaisePropertyChanged(() => SwitchStopLossTypeCommand);
                this.RaisePropertyChanged(() => IsTypeSelectionActive);
            }
        }

        public decimal? PointsForTrailingValue
        {
            get => _trailingPointsValue;
            set
            {
                // Compares through the property getter, which returns the same field, so assigning
                // the current value raises nothing.
                if (PointsForTrailingValue == value)
                {
                    return;
                }

                _trailingPointsValue = value;
                this.TriggerOptionChanged(nameof(PointsForTrailingValue));
                this.RaisePropertyChanged(() => IsFilledInProperly);
                this.RaisePropertyChanged(() => IsDirty);
                this.RaisePropertyChanged(() => TrailingStopPrice);
                this.RaisePropertyChanged(() => PointsForTrailingValue);
            }
        }

        public override decimal? ProfitLossValue
        {
            get => base.ProfitLossValue;
            set
            {
                // When the orchestrator treats profit and loss as constant in Add or Trade mode, a
                // positive entry is stored negated, so 25 becomes -25, and the notification makes
                // the UI show the flipped sign. Null and non-positive values pass straight
                // through.
                if (Orchestrator.IsConstantProperty(nameof(ProfitLossValue)) &&
                    Mode.IsOneOf(TransactionMode.Add, TransactionMode.Trade) && value > 0)
                {
                    base.ProfitLossValue = value * (-1);
                    RaisePropertyChanged("ProfitLossValue");
                }
                else
                {
                    base.ProfitLossValue = value;
                }
            }
        }

        public override bool IsDirty
            => base.IsDirty ||
               InitialPriceValue != (Selected ? PriceValue : null) ||
               _initialPointsForTrailingValue != PointsForTrailingValue ||
               _stopLossType != _defaultStopType;

        public decimal TrailingStopPrice => GetPriceForTrailingStop();

        #endregion

        #region Methods

        /// <summary>
        /// Errors for a trailing stop are attributed to the points field, because that is the value
        /// the user edits for that type.
        /// </summary>
        protected override string SourceOfError => IsTrailingStop ? nameof(PointsForTrailingValue) : base.SourceOfError;

        public override void ClearValues()
        {
            // The stop type goes back to the resolved default, so a type that is no longer offered
            // still falls back to Normal.
            SetInitialStopType(_defaultStopType);
            PointsForTrailingValue = null;
            base.ClearValues();
        }

        /// <summary>
        /// Each value is set to null and then notified explicitly. A null ProfitLossValue takes the
        /// pass-through branch of its setter.
        /// </summary>
        public void ClearPriceValues()
        {
            PriceValue = null;
            RaisePropertyChanged(nameof(PriceValue));
            PointsValue = null;
            RaisePropertyChanged(nameof(PointsValue));
            ProfitLossValue = null;
            RaisePropertyChanged(nameof(ProfitLossValue));
        }

        public void SetInitialValues(Direction direction, int? orderId, decimal? price, decimal? quantity,
            bool isSelected, StopLossType stopLossType, decimal? pointsForTrailingValue, bool isTypeSelectionActive)
        {
            Direction = direction;
            OrderId = orderId;
            Quantity = quantity;
            // The chained assignment sets the baseline and the current price to the same value, so
            // the price comparison in IsDirty starts out false.
            PriceValue = InitialPriceValue = price;
            Selected = InitialIsSelectedValue = isSelected;
            // The type is applied only if it is among the offered types; otherwise the type
            // resolved in the constructor stays.
            SetStopType(stopLossType);
            // The default is re-based after the type is applied, so loading existing values does
            // not make the type look changed.
            _defaultStopType = StopLossType;
            // The field is assigned before the property, so when the setter raises IsDirty and
            // TrailingStopPrice, the baseline already equals the new points.
            PointsForTrailingValue = _initialPointsForTrailingValue = pointsForTrailingValue;
            IsTypeSelectionActive = isTypeSelectionActive;
        }

        private void SetStopType(StopLossType newStopType)
        {
            // Types outside the offered set are ignored silently, and the current type is kept.
            if (StopLossTypes.Keys.Cast<StopLossType>().Contains(newStopType))
            {
                StopLossType = newStopType;
            }
        }

        private void SetInitialStopType(StopLossType? defaultStopType)
        {
            if (defaultStopType == null)
            {
                StopLossType = StopLossType.Normal;
                return;
            }

            var availableStopLossTypes = StopLossTypes.Keys.Cast<StopLossType>();
            StopLossType = availableStopLossTypes.Contains(defaultStopType.Value) ? defaultStopType.Value : StopLossType.Normal;
        }

        private decimal GetPriceForTrailingStop()
        {
            // In Edit or Close mode with unchanged trailing points, the stored price is returned
            // as it is, so an existing order's price is not recalculated.
            if (Mode.IsOneOf(TransactionMode.Edit, TransactionMode.Close)
                && _initialPointsForTrailingValue == PointsForTrailingValue
                && PriceValue != null)
            {
                return PriceValue.Value;
            }

            if (!PointsForTrailingValue.HasValue)
            {
                // With no points entered, the price is zero instead of a calculation.
                return decimal.Zero;
            }

            // The service derives the price from the direction, the reference price chosen below,
            // the points distance and the market.
            return _transactionStopLossService.CalculatePriceFromPoints(Direction,
                GetPriceForTrailingStopCalculation(), PointsForTrailingValue.Value, Market);
        }

        private decimal GetPriceForTrailingStopCalculation()
        {
            if (Mode.IsOneOf(TransactionMode.Edit, TransactionMode.Add))
            {
                // Edit and Add use the order price first, then the open price, then zero.
                return OrderPrice ?? OpenPrice ?? decimal.Zero;
            }
            
            if (Mode == TransactionMode.Close)
            {
                return OpenPrice.GetValueOrDefault();
            }

            // In other modes, such as Trade, the reference is the opposite side of the current
            // quote: the sell price for a buy and the buy price for a sell.
            return Direction == Direction.Buy ? MarketPrice.GetSellPrice() : MarketPrice.GetBuyPrice();
        }

        private void SetStopLossTypes()
        {
            // Normal is always offered and comes first. Trailing and Guaranteed are appended in
            // that order when their conditions hold, and that order is the insertion order of the
            // dictionary.
            var availableSegments = new List<Enum>
            {
                StopLossType.Normal
            };

            if (AllowTrailingStop)
            {
                availableSegments.Add(StopLossType.Trailing);
            }

            if (IsGuaranteedTypeVisible)
            {
                availableSegments.Add(StopLossType.Guaranteed);
            }

            StopLossTypes = new Dictionary<Enum, string>();
            foreach (StopLossType availableSegment in availableSegments)
            {
                StopLossTypes[availableSegment] = GetSegmentTitle(availableSegment);
            }
        }

        private string GetSegmentTitle(StopLossType segment)
        {
            switch (segment)
            {
                case StopLossType.Normal:
                    return LocalizationProvider.GetText("StopLossType_Regular");
                case StopLossType.Trailing:
                    return LocalizationProvider.GetText("StopLossType_Trailing");
                case StopLossType.Guaranteed:
                    return LocalizationProvider.GetText("StopLossType_Guaranteed");
                // A type without a case here gets an empty title.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exposes the protected base flag through IStopLossProperties only.
        /// </summary>
        bool IStopLossProperties.ShouldValidate => base.ShouldValidate;

        #endregion
    }
}
