using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;
using FenvaRex.Mobile.Core.PresentationObjects.TradeV2.Interfaces;

namespace SOLRIRO.TradeTicketV2.Application.PresentationObjects.Interfaces;

/// <summary>
/// Cash equity order summary presentation object
/// </summary>
public interface ICashEquityOrderSummaryV2PO : IOrderSummaryV2PO
{
    /// <summary>
    /// Gets FX conversion cost
    /// </summary>
    string FxConversion { get; }

    /// <summary>
    /// Gets value of shares
    /// </summary>
    string ValueOfShares { get; }

    /// <summary>
    /// Gets commission cost
    /// </summary>
    string Commission { get; }

    /// <summary>
    /// Gets taxes
    /// </summary>
    string Taxes { get; }

    /// <summary>
    /// Gets total
    /// </summary>
    string Total { get; }
    
    /// <summary>
    /// Gets a value indicating whether commission is available
    /// </summary>
    bool IsCommissionAvailable { get; }
    
    /// <summary>
    /// Gets a value indicating whether taxes is available
    /// </summary>
    bool IsTaxesAvailable { get; }
    
    /// <summary>
    /// Gets a value indicating whether fx conversion is available
    /// </summary>
    bool IsFxConversionAvailable { get; }
    
    /// <summary>
    /// Gets or sets total title text
    /// </summary>
    string TotalTitleText { get; set; }
    
    /// <summary>
    /// Updates the value.
    /// </summary>
    /// <param name="orderSummary">The order summary.</param>
    /// <param name="forcedToShowFxConversion">The forced to show fx conversion.</param>
    /// <param name="forcedToShowCommission">The forced to show commission.</param>
    void UpdateCosts(ICashEquityOrderSummaryV2 orderSummary, bool forcedToShowFxConversion = true, bool forcedToShowCommission = true);
}
