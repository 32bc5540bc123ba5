/*
 * Pairs a client account id with its token string.
 */
namespace FenvaRex.Domain.Models.Interfaces;

public interface IClientAccountToken
{
    int ClientAccountId { get; }
    string Token { get; }
}
