using System.Threading.Tasks;
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Domain.Values;

namespace SOLRIRO.Watchlists.Application.Services;

/// <summary>Simulates a quick trade on the server to learn the adjustment to the quoted price.</summary>
public interface ITradeSimulationService
{
    Task<QuickTradeSimulationResult> ExecuteSimulation(IMarket market, MarketPrice marketPrice, decimal quantity, Direction direction, bool hedgeIsEnabled);
}
