using FenvaRex.Domain.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.ActionsParameters.Interfaces;

/// <summary>
/// Cash Equity OrderV2 Confirmation Params Model.
/// </summary>
public interface ICreateCashEquityOrderSummaryV2ActionParameter
{
    /// <summary>
    /// Gets the FX conversion amount.
    /// </summary>
    decimal? FxConversion { get; }

    /// <summary>
    /// Gets the commission cost.
    /// </summary>
    decimal? Commission { get; }

    /// <summary>
    /// Gets the tax.
    /// </summary>
    decimal? Tax { get; }

    /// <summary>
    /// Gets the order value.
    /// </summary>
    decimal? OrderValue { get; }

    /// <summary>
    /// Gets the total value.
    /// </summary>
    decimal? TotalValue { get; }

    /// <summary>
    /// Gets the market.
    /// </summary>
    IMarket Market { get; }

    /// <summary>
    /// Gets the direction.
    /// </summary>
    Direction Direction { get; }
}
