/*
 * Search filter kinds. Each has a differently cased or plural alias that shares its value.
 */
namespace FenvaRex.Domain.Enums
{
    public enum SearchFilters
    {
        CFDS = 0,
        Spread = 1,
        Options = 2,
        Cfds = CFDS,
        Spreads = Spread,
        OptionsMarket = Options,
    }
}
