/*
 * Quote update holding bid and offer adjustments and a quote status.
 */
using FenvaRex.Domain.Enums;

namespace FenvaRex.Domain.ChangesNotifications;

public class QuoteChange
{
    public decimal BidAdjust { get; set; }
    public decimal OfferAdjust { get; set; }
    public QuoteStatus StatusId { get; set; }
}
