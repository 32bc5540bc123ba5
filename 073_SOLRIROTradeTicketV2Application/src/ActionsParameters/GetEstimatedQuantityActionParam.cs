/*
 * Bundles a nullable notional value with a market and a direction as the input for estimating an
 * order quantity; all three are read-only after construction.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class GetEstimatedQuantityActionParam
{
    public GetEstimatedQuantityActionParam(decimal? notionalValue, IMarket market, Direction direction) {
        NotionalValue = notionalValue;
        Market = market;
        Direction = direction;
    }
    public decimal? NotionalValue { get; }
    public IMarket Market { get; }
    public Direction Direction { get; }
}
