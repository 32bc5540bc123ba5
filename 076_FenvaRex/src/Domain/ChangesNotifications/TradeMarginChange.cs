/*
 * Per-order margin update: order and market ids plus MarginRequirementConverted and OTEConverted
 * amounts.
 */
namespace FenvaRex.Domain.ChangesNotifications;

public class TradeMarginChange
{
    public long OrderId { get; set; }
    public int MarketId { get; set; }
    public decimal MarginRequirementConverted { get; set; }
    public decimal OTEConverted { get; set; }
}
