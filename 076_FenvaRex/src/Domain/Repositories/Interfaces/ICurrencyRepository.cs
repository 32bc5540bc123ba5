/*
 * Currency lookups by ISO code, numeric id, the account, or a market's profit-and-loss currency.
 */
using FenvaRex.Domain.Models.Interfaces;

namespace FenvaRex.Domain.Repositories.Interfaces;

public interface ICurrencyRepository
{
    ICurrency FindAccountCurrency();
    ICurrency FindProfitAndLossCurrency(IMarket market);
    ICurrency Find(string currencyCode);
    ICurrency Find(int currencyId);
}
