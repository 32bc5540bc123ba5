using FenvaRex.Domain.Models.Enums;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Calculators.Interfaces;

/// <summary>
/// A calculator for generating summary for crypto order
/// </summary>
public interface ICryptoOrderSummaryV2Calculator
{
    /// <summary>
    /// Calculate summary data from quantity
    /// </summary>
    /// <param name="quantity">Quantity</param>
    /// <param name="price">Price</param>
    /// <param name="fees">Fees</param>
    /// <returns>Calculated summary data</returns>
    ICryptoOrderSummaryV2 CalculateFromQuantity(decimal quantity, decimal price, decimal fees);

    /// <summary>
    /// Calculate summary data from estimated value
    /// </summary>
    /// <param name="estimatedValue">Estimated value</param>
    /// <param name="price">Price</param>
    /// <param name="fees">Fees</param>
    /// <returns>Calculated summary data</returns>
    ICryptoOrderSummaryV2 CalculateFromNotionalValue(decimal estimatedValue, decimal price, decimal fees);

    /// <summary>
    /// Get an empty order summary data
    /// </summary>
    /// <param name="quantityType">Quantity type</param>
    /// <returns>Empty order summary data</returns>
    ICryptoOrderSummaryV2 GetEmptyOrderSummary(MarketOrderQuantityType quantityType = MarketOrderQuantityType.Value);
}
