/*
 * Creates Money from a value with either a currency object or a nullable currency id. It also
 * creates zero amounts, with or without a currency id.
 */
using FenvaRex.Domain.Models;
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Factories.Interfaces
{
    public interface IMoneyFactory
    {
        Money Create(decimal value, ICurrency currency);
        Money Create(decimal value, int? currencyId);
        Money CreateZero();
        Money CreateZero(int? currencyId);
    }
}
