/*
 * Exposes a numeric culture id; CulturesRepository reads it from the user.
 */
namespace FenvaRex.Domain.Repositories.Interfaces;

public interface ICulturesRepository
{
    int CultureId { get; }
}
