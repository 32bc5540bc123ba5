/*
 * Builds trade-simulation results for the UI, either from a server simulation response or locally
 * for knockout trades. Both paths share ValueOf, which turns a points amount into money through
 * the PnL currency converter, so results are in the account currency when a rate exists. Each
 * result carries a success flag, an adjust value, the margin required and the money value of a
 * one-point move for the given quantity.
 */
using FenvaRex.Domain.Calculators.Abstractions;
using FenvaRex.Domain.Calculators.Interfaces;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Repositories.Interfaces;
using FenvaRex.Domain.Utilities.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace FenvaRex.Domain.Calculators
{
    public class TradeSimulationCalculator : MarketCalculatorBase, ITradeSimulationCalculator
    {
        /// <summary>
        /// Simulation status value that counts as accepted; any other status is reported as
        /// unsuccessful.
        /// </summary>
        private const int AcceptedStatus = 1;

        private readonly ICurrencyRepository _currencyRepository;
        private readonly IPnLCurrencyConverter _pnlCurrencyConverter;

        public TradeSimulationCalculator(ICurrencyRepository currencyRepository, IPnLCurrencyConverter pnlCurrencyConverter)
        {
            _currencyRepository = currencyRepository;
            _pnlCurrencyConverter = pnlCurrencyConverter;
        }

        /// <summary>
        /// Returns TradeSimulation.Empty when either the response or the market is missing.
        /// </summary>
        public ITradeSimulation Calculate(decimal? quantity, Direction direction, IMarket market, ApiSimulateTradeOrderResponseDTO simulation)
        {
            if (simulation == null || market == null)
            {
                return TradeSimulation.Empty;
            }

            // The second TradeSimulation flag is always the negation of this one.
            var isSuccessful = simulation.Status == AcceptedStatus;
            // Margin is the increase the trade would cause: the simulated total minus the actual
            // total, in the response's currency. For example, 1500 - 1200 gives 300.
            var marginRequired = new Money(simulation.SimulatedTotalMarginRequirement - simulation.ActualTotalMarginRequirement,
                _currencyRepository.Find(simulation.CurrencyId));

            // A null quantity is valued as 0, so the per-point value becomes zero money.
            return new TradeSimulation(isSuccessful, !isSuccessful, simulation.Adjust, marginRequired, ValueOf(1m, quantity ?? 0m, direction, market));
        }

        /// <summary>
        /// Computes the knockout result locally without a server call, always reporting success
        /// with a zero adjust.
        /// </summary>
        public ITradeSimulation CalculateForKnockoutTrade(decimal? quantity, decimal knockoutPrice, IMarket market, Direction direction,
            decimal? multiplier = null)
        {
            // The pattern rejects a null, zero or negative quantity.
            if (market == null || quantity is not > 0m)
            {
                return TradeSimulation.Empty;
            }

            // The knockout price is converted to points with the market's point factor divisor,
            // scaled by the multiplier (1 when none is given), then valued like any points amount.
            var marginRequired = ValueOf(ConvertToPoint(knockoutPrice, market.PointFactorDivisor) * (multiplier ?? 1m), quantity.Value, direction, market);

            return new TradeSimulation(true, false, 0m, marginRequired, ValueOf(1m, quantity.Value, direction, market));
        }

        /// <summary>
        /// Money for a points amount: points × quantity / (BetPer × QuantityConversionFactor). For
        /// example, 1 point × 10 / (1 × 1) = 10 in market currency before conversion.
        /// </summary>
        private Money ValueOf(decimal points, decimal quantity, Direction direction, IMarket market) =>
            _pnlCurrencyConverter.Convert(points * quantity / (market.BetPer * market.QuantityConversionFactor), new CalculationInput
            {
                Market = market,
                Direction = direction,
                Quantity = quantity,
                PointFactorDivisor = market.PointFactorDivisor,
                QuantityConversionFactor = market.QuantityConversionFactor,
                BetPer = market.BetPer,
            });
    }
}
