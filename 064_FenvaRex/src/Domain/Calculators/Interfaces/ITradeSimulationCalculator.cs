/*
 * Builds a trade simulation in one of two ways. It either uses a simulate-order API response for a
 * quantity and direction, or models a knockout trade at a given knockout price with an optional
 * multiplier.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.DTO.Response;

namespace FenvaRex.Domain.Calculators.Interfaces
{
    public interface ITradeSimulationCalculator
    {
        ITradeSimulation Calculate(decimal? quantity, Direction direction, IMarket market, ApiSimulateTradeOrderResponseDTO simulation);

        ITradeSimulation CalculateForKnockoutTrade(decimal? quantity, decimal knockoutPrice, IMarket market, Direction direction,
            decimal? multiplier = null);
    }
}
