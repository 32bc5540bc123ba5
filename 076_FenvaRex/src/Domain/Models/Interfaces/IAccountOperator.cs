/*
 * Settings for each account operator, keyed by AccountOperatorId: 2FA, NFA, FIFO and DMA flags,
 * plus demo expiry days.
 */
namespace FenvaRex.Domain.Models.Interfaces;

public interface IAccountOperator
{
    int AccountOperatorId { get; }
    bool Is2FAEnabledAo { get; }
    bool IsNFAEnabledClient { get; }
    bool IsFifo { get; }
    long DaysUntilExpiryForDemo { get; }
    bool IsDMAClient { get; }
}
