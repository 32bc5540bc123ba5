/*
 * Extends the position summary with a total value string that is recalculated whenever a market
 * price update arrives. The constructor passes its calculator and aggregate through NotNull, then
 * captures the market and the first position's direction. Each UpdateMarketPrice runs the base
 * update first, then asks the injected calculator for a total from that market, direction and the
 * current quantity. Subclasses supply TotalValueTitle and the concrete calculator.
 */
using System;
using System.Linq;
using SOLRIRO.FenvaRex.Common.Extensions.CiExceptionExtensions;
using FenvaRex.Mobile.Core.PresentationObjects.Portfolio.Interfaces;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Models.Interfaces.Aggregates;
using FenvaRex.Domain.Values;
using SOLRIRO.Markets.Contracts.Factories;

namespace FenvaRex.Mobile.Core.PresentationObjects.Portfolio
{
    public abstract class PositionDetailsV2SummaryPO : PositionDetailsSummaryPO, IPositionDetailsV2SummaryPO
    {
        private readonly ITotalValueCalculator _totalValueCalculator;
        private readonly IMarket _market;
        private readonly Domain.Enums.Direction _direction;
        private string _totalValueFormatted;

        public abstract string TotalValueTitle { get; }

        /// <summary>
        /// The summary is always tagged with the OpenOrders origin, whatever the caller's context.
        /// </summary>
        protected PositionDetailsV2SummaryPO(
            ITotalValueCalculator totalValueCalculator,
            IPositionsAggregate positionsAggregate,
            IFormattedTextFactory formattedTextFactory,
            bool showCreatedAtInfo,
            bool use12HourFormat) : base(Enums.Portfolio.OrderInfoOrigin.OpenOrders, positionsAggregate, formattedTextFactory, showCreatedAtInfo, use12HourFormat)
        {
            _totalValueCalculator = totalValueCalculator.NotNull(nameof(totalValueCalculator));
            positionsAggregate.NotNull(nameof(positionsAggregate));
            _market = positionsAggregate.Market;
            // Direction is fixed from the first position at construction, while quantity is read
            // fresh on every recalculation.
            _direction = positionsAggregate.Positions.First().Direction;
        }

        public string TotalValueFormatted
        {
            get => _totalValueFormatted;
            private set
            {
                // Notification is raised only when the text changes under ordinal comparison, so
                // an identical total on a new price tick notifies no bindings.
                if (string.Equals(_totalValueFormatted, value, StringComparison.Ordinal))
                {
                    return;
                }

                _totalValueFormatted = value;
                RaisePropertyChanged(() => TotalValueFormatted);
            }
        }

        public override void UpdateMarketPrice(MarketPrice marketPrice)
        {
            // The base update runs first so that any state it refreshes is in place before the
            // total is recalculated.
            base.UpdateMarketPrice(marketPrice);
            CalculateTotalValue();
        }

        private void CalculateTotalValue()
        {
            var quantity = Quantity.Value;
            var totalValue = _totalValueCalculator.CalculateTotalValue(_market, _direction, quantity);
            TotalValueFormatted = totalValue.FormattedWithCurrencySymbol;
        }
    }
}
