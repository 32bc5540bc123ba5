using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Enums;

namespace FenvaRex.Domain.Models.Interfaces;

/// <inheritdoc />
public interface ICryptoOrderSummaryV2 : IOrderSummaryV2
{
    /// <summary>
    /// Gets estimated value
    /// </summary>
    Money? EstimatedValue { get; }

    /// <summary>
    /// Gets fees
    /// </summary>
    Money? Fees { get; }

    /// <summary>
    /// Gets total value
    /// </summary>
    Money? TotalValue { get; }
    
    /// <summary>
    /// Gets estimated quantity
    /// </summary>
    decimal EstimatedQuantity { get; }

    /// <summary>
    /// Gets or sets quantity type.
    /// </summary>
    MarketOrderQuantityType QuantityType { get; set; }
}
