using FenvaRex.Domain.Models;

namespace FenvaRex.Domain.Models.Interfaces;

/// <inheritdoc />
public interface ICashEquityOrderSummaryV2 : IOrderSummaryV2
{
    /// <summary>
    /// Gets FX conversion cost
    /// </summary>
    Money? FxConversion { get; }

    /// <summary>
    /// Gets value of shares
    /// </summary>
    Money? ValueOfShares { get; }

    /// <summary>
    /// Gets commission cost.
    /// </summary>
    Money? Commission { get; }

    /// <summary>
    /// Gets tax.
    /// </summary>
    Money? Tax { get; }

    /// <summary>
    /// Gets total value.
    /// </summary>
    Money? TotalValue { get; }
}
