/*
 * Maps a domain position onto a ChartPosition. It copies the identity, market, quantity,
 * direction, price, creation time and KO level, and reads the market name from the position's
 * dealer instruction.
 */
using FenvaRex.Mobile.Core.Models.Chart;
using SOLRIRO.Charts.Contracts.Models;
using FenvaRex.Mobile.Core.Models.Chart.Interfaces;
using SOLRIRO.Charts.Contracts.Models.Interfaces;
using SOLRIRO.FenvaRex.Endpoints.TradesAndOrders.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Mobile.Core.Extensions.Chart
{
  public static class PositionExtensions
  {
      public static IChartPosition ConvertToChartPosition(
        this IPosition position)
    {
      // Unrealized starts at 0 rather than null, and the ChartPosition setter lets it be replaced
      // later.
      return new ChartPosition(
        position.Id,
        position.MarketId,
        position.DealerInstruction.InstrumentInfo.MarketName,
        position.Quantity,
        position.Direction,
        0,
        position.Price,
        position.CreatedAt,
        position.KoLevel);
    }
  }
}
