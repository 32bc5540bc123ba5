/*
 * Holds the figures for building a cash equity order summary (FX conversion, commission, tax,
 * order value and total value) together with the market and trade direction. Every figure is a
 * nullable decimal, so any of them may be absent, and all values are fixed at construction and
 * exposed read-only.
 */
using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;
using SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters;

public class CreateCashEquityOrderSummaryV2ActionParameter : ICreateCashEquityOrderSummaryV2ActionParameter
{
    public CreateCashEquityOrderSummaryV2ActionParameter(
        decimal? fxConversion,
        decimal? commission,
        decimal? tax,
        decimal? orderValue,
        decimal? totalValue,
        IMarket market,
        Direction direction)
    {
        FxConversion = fxConversion;
        Commission = commission;
        Tax = tax;
        OrderValue = orderValue;
        TotalValue = totalValue;
        Market = market;
        Direction = direction;
    }

    public decimal? FxConversion { get; }
    public decimal? Commission { get; }
    public decimal? Tax { get; }
    public decimal? OrderValue { get; }
    public decimal? TotalValue { get; }
    public IMarket Market { get; }
    public Direction Direction { get; }
}
