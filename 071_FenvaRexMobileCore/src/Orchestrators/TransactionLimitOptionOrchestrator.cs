/*
 * Keeps a transaction limit's three linked values (price, points and profit/loss) consistent.
 * Whichever one the user selected is held constant, and the other two are recomputed from it
 * against a trade price and quantity. Recalculation starts from three sources: the subject's
 * PropertyChanged events, market price ticks (turned into a synthetic "OnPriceChanged" property)
 * and open-position pool updates. Subscribe must be called before any of these reach it. For NFA
 * users, open positions in the same market are loaded asynchronously. When such a position exists,
 * the trade price becomes a weighted opening price and the quantity becomes the associated
 * quantity across those positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FenvaRex.Mobile.Core.Enums;
using FenvaRex.Mobile.Core.Extensions.TaskExtensions;
using FenvaRex.Mobile.Core.Models;
using FenvaRex.Mobile.Core.Options.Interfaces;
using FenvaRex.Mobile.Core.Orchestrators.Abstractions;
using FenvaRex.Mobile.Core.Orchestrators.Interfaces;
using FenvaRex.Mobile.Core.Services.Interfaces;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Extensions;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Pools.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Services;
using FenvaRex.Domain.Interfaces.Validators;
using FenvaRex.Mobile.Core.PresentationObjects.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Base;
using SOLRIRO.Shared.Abstractions.Pools.Interfaces;
using FenvaRex.Mobile.Utilities;

namespace FenvaRex.Mobile.Core.Orchestrators
{
    public class TransactionLimitOptionOrchestrator : OrchestratorBase<ISelectableTransactionLimitOption>, ITransactionLimitOptionOrchestrator
    {
        private readonly ITransactionLimitService _transactionLimitService;
        private readonly IAssociatedPositionsCalculator _associatedPositionsCalculator;
        private readonly IUserRepository _userRepository;
        private readonly IOpenPositionsPool _openPositionsPool;
        private readonly IMarketPriceObserver _marketPriceObserver;

        /// <summary>
        /// Property names whose change only re-chooses which value is held constant; they never
        /// trigger a calculation themselves.
        /// </summary>
        private readonly string[] _constantProperties = { "IsPointsSelected", "IsPriceSelected", "IsProfitLossSelected" };
        /// <summary>
        /// Property names that trigger a recalculation. "OnPriceChanged" is not a real subject
        /// property; it is raised internally on each market price tick.
        /// </summary>
        private readonly string[] _triggerProperties =
        {
            "Quantity", "ActualDirection", "Direction", "PriceValue", "PointsValue", "ProfitLossValue", "OrderPrice",
            "OnPriceChanged"
        };

        /// <summary>
        /// Starts as Price, the enum's first member, until a selection flag change runs
        /// SetConstantProperty.
        /// </summary>
        private ConstantProperty _constantProperty;
        private List<IPosition> _positionsForCurrentMarket;
        /// <summary>
        /// First open position in this market. Its presence switches quantity and trade price over
        /// to the position-based calculations, and its direction is compared with the trading
        /// direction.
        /// </summary>
        private IPosition _position;
        private IDisposable _marketPriceSubscription;

        public TransactionLimitOptionOrchestrator(
            ISelectableTransactionLimitOption subject,
            ITransactionLimitService transactionLimitService,
            IAssociatedPositionsCalculator associatedPositionsCalculator,
            IUserRepository userRepository,
            IOpenPositionsPool openPositionsPool,
            IMarketPriceObserver marketPriceObserver)
            : base(subject)
        {
            _transactionLimitService = transactionLimitService;
            _associatedPositionsCalculator = associatedPositionsCalculator;
            _userRepository = userRepository;
            _openPositionsPool = openPositionsPool;
            _marketPriceObserver = marketPriceObserver;

            // Fire-and-forget: the constructor returns before positions are loaded, and for
            // non-NFA users nothing is loaded at all.
            TryLoadPositionsAndCalculate();
        }

        public bool Subscribed { get; private set; }

        /// <summary>
        /// Knockout markets are always calculated as Buy, whatever direction the subject holds.
        /// </summary>
        private Direction Direction => Subject.Market.IsKnockout ? Direction.Buy : Subject.Direction;

        public void Subscribe()
        {
            // Guards against attaching handlers and a price subscription twice. Unsubscribe has no
            // matching check.
            if (Subscribed)
            {
                return;
            }

            Subscribed = true;
            Subject.PropertyChanged += SubjectOnPropertyChanged;
            _marketPriceSubscription = _marketPriceObserver.GetMarketPriceObservable(Subject.Market.Id).Subscribe(OnPriceChanged);

            _openPositionsPool.ItemsUpdated += OpenPositionsPoolOnPositionsUpdated;
        }

        public void Unsubscribe()
        {
            Subscribed = false;
            Subject.PropertyChanged -= SubjectOnPropertyChanged;
            _marketPriceSubscription?.Dispose();

            _openPositionsPool.ItemsUpdated -= OpenPositionsPoolOnPositionsUpdated;
        }

        /// <summary>
        /// With CallerMemberName, a property getter can call this without arguments. For example,
        /// the PriceValue getter gets true only while Price is the constant value.
        /// </summary>
        public bool IsConstantProperty([CallerMemberName]string propertyName = null)
        {
            switch (_constantProperty)
            {
                case ConstantProperty.Price when propertyName == "PriceValue":
                    return true;
                case ConstantProperty.Points when propertyName == "PointsValue":
                    return true;
                case ConstantProperty.ProfitAndLoss when propertyName == "ProfitLossValue":
                    return true;
            }

            return false;
        }

        public void RaiseSubjectOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Routes a name through the same handler as real subject changes, so a synthetic name
            // in the trigger list causes a calculation.
            SubjectOnPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private void TryLoadPositionsAndCalculate()
        {
            // Only NFA users get positions loaded. For everyone else _position stays null, so the
            // plain price and the subject quantity are used.
            if (_userRepository.GetUser().IsNfaUser)
                LoadPositionsThenCalculate()
                    .FireAndForget();
        }

        private async Task LoadPositionsThenCalculate()
        {
            // Positions must be in place before Calculate, because they decide which quantity and
            // trade price are used.
            await LoadPositions();
            Calculate();
        }

        private async Task LoadPositions()
        {
            var openPositions = await _openPositionsPool.GetOpenPositions();
            _positionsForCurrentMarket = openPositions
                .Where(x => x.Market.Id == Subject.Market.Id)
                .ToList();
            _position = _positionsForCurrentMarket?.FirstOrDefault();
        }

        private void OpenPositionsPoolOnPositionsUpdated(object sender, EventArgs e)
        {
          TryLoadPositionsAndCalculate();
        }

        private void OnPriceChanged(MarketPrice marketPrice)
        {
            RaiseSubjectOnPropertyChanged("OnPriceChanged");
        }

        private void SubjectOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var propertyNameChanged = e.PropertyName;

            // A selection change only updates the constant choice and returns early; the values
            // are recalculated on the next trigger.
            if (_constantProperties.Contains(propertyNameChanged))
            {
                SetConstantProperty();
                return;
            }

            if (_triggerProperties.Contains(propertyNameChanged))
            {
                Calculate(propertyNameChanged);
            }
        }

        /// <summary>
        /// When called without an argument, propertyName becomes the caller's name (for example
        /// "LoadPositionsThenCalculate"). That matches none of the excluded names, so the branch
        /// for the current constant runs.
        /// </summary>
        private void Calculate([CallerMemberName] string propertyName = null)
        {
            var quantity = TryGetQuantity();
            var tradePrice = TryGetTradePrice();

            // Without a trade price nothing can be derived, so the two non-constant values are
            // cleared and validation is skipped.
            if (!tradePrice.HasValue || !tradePrice.HasValue)
            {
                ClearCalculatedValues();
                return;
            }

            // Each guard skips recalculation when the changed property is one of the two values
            // this branch itself writes. Writing a derived value therefore does not start another
            // pass. Validation still runs afterwards.
            switch (_constantProperty)
            {
                case ConstantProperty.Price when propertyName != "PointsValue" && propertyName != "ProfitLossValue":
                    CalculateFromPrice(quantity, tradePrice.Value);
                    break;

                case ConstantProperty.Points when propertyName != "PriceValue" && propertyName != "ProfitLossValue":
                    CalculateFromPoints(quantity, tradePrice.Value);
                    break;

                case ConstantProperty.ProfitAndLoss when propertyName != "PriceValue" && propertyName != "PointsValue":
                    CalculateFromProfitAndLoss(quantity, tradePrice.Value);
                    break;
            }
            Subject.Validate();
            
        }

        private void CalculateFromProfitAndLoss(decimal? quantity, decimal tradePrice)
        {
            // Unlike the other two paths, a missing quantity returns here without clearing, so the
            // previous derived values stay in place.
            if (!quantity.HasValue)
            {
                return;
            }

            if (Subject.ProfitLossValue.TryGetValue(out var pnl))
            {
                // Points are derived first, and the price is then derived from those points. A
                // null points result gives a null price too.
                var points = CalculatePointsFromPnL(pnl, quantity.Value);
                Subject.PointsValue = points;
                Subject.PriceValue = CalculatePriceFromPoints(tradePrice, points);
                return;
            }

            ClearCalculatedValues();
        }

        private void CalculateFromPoints(decimal? quantity, decimal tradePrice)
        {
            if (Subject.PointsValue.TryGetValue(out var points))
            {
                // Profit/loss is derived from the computed price and becomes null when the
                // quantity or price is missing.
                var price = CalculatePriceFromPoints(tradePrice, points);
                Subject.PriceValue = price;
                Subject.ProfitLossValue = CalculatePnLFromPrice(price, tradePrice, quantity);
                return;
            }

            ClearCalculatedValues();
        }

        private void CalculateFromPrice(decimal? quantity, decimal tradePrice)
        {
            if (Subject.PriceValue.TryGetValue(out var price))
            {
                Subject.PointsValue = CalculatePointsFromPrice(price, tradePrice);
                Subject.ProfitLossValue = CalculatePnLFromPrice(price, tradePrice, quantity);
                return;
            }
            ClearCalculatedValues();
        }

        private decimal CalculatePointsFromPrice(decimal price, decimal tradePrice)
        {
            // Math.Round here uses the default banker's rounding. For example, 2.345 with 2 places
            // gives 2.34, while 12.3456 gives 12.35.
            return Math.Round(
                _transactionLimitService.CalculatePointsFromPrice(
                    Direction,
                    price,
                    tradePrice,
                    Subject.Market),
                Subject.PipPointDecimalPlaces);
        }
        private decimal? CalculatePointsFromPnL(decimal profitAndLoss, decimal quantity)
        {
            var pnLCalculationInput = new PnLCalculationInput(Subject.Market, Direction);

            var points = _transactionLimitService.CalculatePointsFromPnL(profitAndLoss, quantity, Subject.Market, pnLCalculationInput);

            // The service may return no points for the given profit/loss. Passing null through
            // lets the price derived from it become null as well.
            if (!points.HasValue)
            {
                return null;
            }

            return Math.Round(points.Value, Subject.PipPointDecimalPlaces);
        }

        private decimal? CalculatePriceFromPoints(decimal tradePrice, decimal? points)
        {
            if (!points.HasValue)
            {
                return null;
            }

            // The price is rounded to the market precision, whereas points use the pip-point
            // places and profit/loss uses the PnL places.
            return  Math.Round(
                _transactionLimitService.CalculatePriceFromPoints(
                    Direction,
                    tradePrice,
                    points.Value,
                    Subject.Market),
                Subject.MarketPrecision);
        }

        private decimal? CalculatePnLFromPrice(decimal? price, decimal tradePrice, decimal? quantity)
        {
            // Either a missing price or a missing quantity yields null, which clears the displayed
            // profit/loss instead of computing it.
            if (!price.HasValue || !quantity.HasValue)
            {
                return null;
            }

            var pnLCalculationInput = new PnLCalculationInput(Subject.Market, Direction);

            var money = _transactionLimitService.CalculatePnLFromPrice(
                Direction,
                price.Value,
                tradePrice,
                quantity.Value,
                Subject.Market,
                pnLCalculationInput);

            return Math.Round(money.Value, Subject.PnLDecimalPlaces);
        }

        private decimal? TryGetQuantity()
        {
            // With a position, Trade and TradeAmend use the associated quantity across this
            // market's positions. Other modes, or no position, use the quantity typed in the
            // subject.
            if (_position != null &&
                (Subject.Mode == TransactionMode.Trade || Subject.Mode == TransactionMode.TradeAmend))
            {
                return GetAssociatedQuantity(out var _);
            }

            return Subject.Quantity;
        }

        private decimal? TryGetTradePrice()
        {
            // Any position in the market switches every mode to the weighted path. In Amend and
            // OneClick that path still returns the order price.
            if (_position != null)
                return TryGetWeightedPrice();

            return TryGetPrice();
        }

        private decimal? TryGetPrice()
        {
            // Amend and OneClick use the order price. Trade uses the live price for the direction
            // and knockout level, but only after the market has received at least one price
            // update. TradeAmend uses the open price. Anything else yields null, which clears the
            // derived values.
            switch (Subject.Mode)
            {
                case TransactionMode.Amend when Subject.OrderPrice.HasValue:
                    return Subject.OrderPrice.Value;
                case TransactionMode.OneClick when Subject.OrderPrice.HasValue:
                    return Subject.OrderPrice.Value;
                case TransactionMode.Trade when Subject.Market.MarketPriceUpdatedAtLeastOnce:
                    return Subject.Market.GetPriceForDirection(Subject.Direction, Subject.KnockoutLevel);
                case TransactionMode.TradeAmend when Subject.OpenPrice.HasValue:
                    return Subject.OpenPrice.Value;
                default:
                    return null;
            }
        }

        private decimal? TryGetWeightedPrice()
        {
            switch (Subject.Mode)
            {
                case TransactionMode.Amend when Subject.OrderPrice.HasValue:
                    return Subject.OrderPrice.Value;
                case TransactionMode.OneClick when Subject.OrderPrice.HasValue:
                    return Subject.OrderPrice.Value;
                case TransactionMode.Trade:
                case TransactionMode.TradeAmend:
                {
                    // The reversing flag from the quantity calculation is passed on, so both calls
                    // must use the same positions and direction comparison.
                    var quantitySum = GetAssociatedQuantity(out var isReversingPosition);

                    return GetAssociatedWeightedOpeningPrice(quantitySum, isReversingPosition);
                }
                default:
                    return null;
            }
        }

        private decimal GetAssociatedQuantity(out bool isReversingPosition)
        {
            // The comparison uses ActualDirection, not the knockout-adjusted Direction used in the
            // limit calculations.
            var tradeingDirectionSameAsPosition = Subject.ActualDirection == _position.Direction;
            decimal quantitySum;
            if (Subject.Mode == TransactionMode.Trade)
            {
                quantitySum = _associatedPositionsCalculator.CalculateAssociatedQuantity(
                    _positionsForCurrentMarket, Subject.Quantity, tradeingDirectionSameAsPosition, out isReversingPosition);
            }
            else
            {
                // for tradeAmend, the quantity edit field is initialized with the total position quantity,
                // so this value should be ignored in price and weightedPrice calculation
                // That is why the zero is passed as quantity
                quantitySum = _associatedPositionsCalculator.CalculateAssociatedQuantity(
                    _positionsForCurrentMarket, decimal.Zero, tradeingDirectionSameAsPosition, out isReversingPosition);
            }
            return quantitySum;
        }

        private decimal GetAssociatedWeightedOpeningPrice(decimal quantitySum,
            bool isReversingPosition)
        {
            // The current market price for the trading direction is supplied as the price of the
            // new trade in the weighted average.
            var marketPrice = Subject.Market.GetPriceForDirection(Subject.ActualDirection);

            decimal result;
            // As in GetAssociatedQuantity, TradeAmend passes zero quantity, so the quantity and
            // the weighted price stay consistent with each other.
            if (Subject.Mode == TransactionMode.Trade)
            {
                result = _associatedPositionsCalculator.CalculateWeightedPrice(
                    _positionsForCurrentMarket,
                    Subject.Quantity,
                    marketPrice,
                    Subject.ActualDirection,
                    _position.Direction,
                    quantitySum,
                    isReversingPosition);
            }
            else
            {
                result = _associatedPositionsCalculator.CalculateWeightedPrice(
                    _positionsForCurrentMarket,
                    decimal.Zero,
                    marketPrice,
                    Subject.ActualDirection,
                    _position.Direction,
                    quantitySum,
                    isReversingPosition);
            }
            return result;
        }

        private void ClearCalculatedValues()
        {
            // Only the two derived values are cleared; the value the user holds constant keeps its
            // input.
            switch (_constantProperty)
            {
                case ConstantProperty.Price:
                    Subject.ProfitLossValue = null;
                    Subject.PointsValue = null;
                    return;

                case ConstantProperty.Points:
                    Subject.PriceValue = null;
                    Subject.ProfitLossValue = null;
                    return;

                case ConstantProperty.ProfitAndLoss:
                    Subject.PriceValue = null;
                    Subject.PointsValue = null;
                    return;
            }
        }

        private void SetConstantProperty()
        {
            // Checked in the order points, price, profit/loss, so points win if several flags are
            // set. With none set, the previous choice is kept.
            if (Subject.IsPointsSelected)
            {
                _constantProperty = ConstantProperty.Points;
                return;
            }

            if (Subject.IsPriceSelected)
            {
                _constantProperty = ConstantProperty.Price;
                return;
            }

            if (Subject.IsProfitLossSelected)
            {
                _constantProperty = ConstantProperty.ProfitAndLoss;
            }
        }

        private enum ConstantProperty
        {
            Price,
            Points,
            ProfitAndLoss
        }
    }
}
