using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Crypto order summary presentation object
/// </summary>
public interface ICryptoOrderSummaryV2PO : IOrderSummaryV2PO
{
    /// <summary>
    /// Gets estimated value
    /// </summary>
    string EstimatedValue { get; }

    /// <summary>
    /// Gets estimated value label
    /// </summary>
    string EstimatedValueLabel { get; }

    /// <summary>
    /// Gets fees
    /// </summary>
    Money Fees { get; }

    /// <summary>
    /// Gets fees value
    /// </summary>
    string FeesValue { get; }

    /// <summary>
    /// Gets fees value label
    /// </summary>
    string FeesValueLabel { get; }

    /// <summary>
    /// Gets total value
    /// </summary>
    string TotalValue { get; }

    /// <summary>
    /// Gets total value label
    /// </summary>
    string TotalValueLabel { get; }
    
    /// <summary>
    /// Updates the value.
    /// </summary>
    /// <param name="orderSummary">The order summary.</param>
    /// <param name="decimalPlaces">The decimal places.</param>
    void UpdateValue(ICryptoOrderSummaryV2 orderSummary, int decimalPlaces = 0);
}
