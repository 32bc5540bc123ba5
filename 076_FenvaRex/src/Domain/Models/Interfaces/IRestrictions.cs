/*
 * Per-client-account flag for whether new business is accepted.
 */
namespace FenvaRex.Domain.Models.Interfaces;

public interface IRestrictions
{
    long ClientAccountId { get; }
    bool AcceptNewBusiness { get; }
}
