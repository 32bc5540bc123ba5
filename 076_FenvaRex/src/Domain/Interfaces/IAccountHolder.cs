/*
 * An account holder, identified by legal party id and name.
 */
namespace FenvaRex.Domain.Interfaces;

public interface IAccountHolder
{
    int LegalPartyId { get; }
    string Name { get; }
}
