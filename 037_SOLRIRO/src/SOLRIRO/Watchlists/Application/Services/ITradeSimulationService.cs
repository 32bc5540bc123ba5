/*
 * Contract for simulating a trade on a market at a given price, quantity and direction, with
 * hedging on or off, returning the outcome asynchronously.
 */
using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Watchlists.Application.Services
{
    public interface ITradeSimulationService
    {
        Task<QuickTradeSimulationResult> ExecuteSimulation(IMarket market, MarketPrice marketPrice, decimal quantity, Direction direction, bool hedgeIsEnabled);
    }
}
